/*
 * Exercises SQLManager on a fresh database from the shared SQL Server fixture: GO-separated
 * scripts with parameter placeholders, scalar reads, backup and restore, and the local-server
 * check. Failures come back through ErrorMessage, not exceptions, so every message is gathered in
 * _Errors and asserted on. Query checks results over its own connection, and script files live in
 * a per-test temp folder that Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using DBManager.Classes;
using Xunit;

namespace DBManager.Tests
{
    [Collection("SqlServer")]
    public class SQLManagerTests : IDisposable
    {
        private readonly string _ConnectionString;
        /// <summary>
        /// xUnit builds the class anew for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _Folder = Path.Combine(Path.GetTempPath(), "dbmanager-files-" + Guid.NewGuid().ToString("N"));
        private readonly SQLManager _DB;
        private readonly List<string> _Errors = new List<string>();

        public SQLManagerTests(SqlServerFixture server)
        {
            _ConnectionString = server.NewDatabase();
            Directory.CreateDirectory(_Folder);
            _DB = new SQLManager(_ConnectionString);
            _DB.ErrorMessage += (date, message) => _Errors.Add(message);
        }

        public void Dispose()
        {
            Directory.Delete(_Folder, true);
        }

        /// <summary>
        /// Returns the first column of the first row, or null for no row, read outside the manager
        /// under test.
        /// </summary>
        internal static object Query(string connectionString, string sql)
        {
            using (SqlConnection con = new SqlConnection(connectionString))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        private string Script(string text)
        {
            string path = Path.Combine(_Folder, Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ExecuteScript_runs_each_GO_batch_with_the_folder_parameter_and_reports_progress()
        {
            // Three batches; the second separator is lowercase go with spaces round it, and the
            // middle batch holds a Folder parameter whose Question the handler receives.
            string path = Script(
                "CREATE TABLE Config (Chave text, Valor text)\r\nGO\r\n" +
                "INSERT INTO Config VALUES ('Pasta', '<@ParametroMicroIO@>Name=Pasta;ParameterType=Folder;Question=Pasta dos documentos</@ParametroMicroIO@>');\r\n" +
                "  go  \r\nINSERT INTO Config VALUES ('Fim', 'x')\r\n");
            List<string> questions = new List<string>();
            List<int> progress = new List<int>();
            _DB.ParameterNeeded += par => { questions.Add(par.Question); return "/srv/documentos"; };
            // Percent is batches done over total in integer math: 1/3 gives 33, 2/3 gives 66, 3/3
            // gives 100.
            _DB.Progress += (message, percent) => progress.Add(percent);

            Assert.True(_DB.ExecuteScript(path, true));

            Assert.Equal(new[] { "Pasta dos documentos" }, questions);
            Assert.Equal(new[] { 33, 66, 100 }, progress);
            // The whole placeholder, tags included, is replaced by the answer.
            Assert.Equal("/srv/documentos", Query(_ConnectionString, "SELECT Valor FROM Config WHERE Chave = 'Pasta'"));
            Assert.Equal("2", Query(_ConnectionString, "SELECT count(*) FROM Config"));
            Assert.Empty(_Errors);
        }

        [Fact]
        public void ExecuteScript_stops_at_the_first_failure_or_an_unanswered_parameter()
        {
            // T is created by the first batch and the second fails, so the third never inserts.
            string failing = Script("CREATE TABLE T (a int)\r\nGO\r\nINSERT INTO NaoExiste VALUES (1)\r\nGO\r\nINSERT INTO T VALUES (1)\r\n");
            Assert.False(_DB.ExecuteScript(failing, false));
            Assert.Contains("NaoExiste", Assert.Single(_Errors));
            Assert.Equal("0", Query(_ConnectionString, "SELECT count(*) FROM T"));

            // No folder given: nothing of the script runs.
            string cancelled = Script("INSERT INTO T VALUES (2)\r\nGO\r\nINSERT INTO T VALUES ('<@ParametroMicroIO@>Name=P;ParameterType=Folder</@ParametroMicroIO@>')\r\n");
            // A null answer cancels; as even the first batch's insert is absent, parameters are
            // asked for before any batch runs.
            _DB.ParameterNeeded += par => null;
            Assert.False(_DB.ExecuteScript(cancelled, false));
            Assert.Equal("0", Query(_ConnectionString, "SELECT count(*) FROM T"));
        }

        [Fact]
        public void ExecuteScalar_converts_the_first_value_and_gives_default_for_no_row_or_a_failure()
        {
            Query(_ConnectionString, "CREATE TABLE corVersao (VersaoID integer primary key, Versao text, Revisao int)");
            Query(_ConnectionString, "INSERT INTO corVersao (Versao, Revisao) VALUES ('1.2', 5)");

            Assert.Equal(5, _DB.ExecuteScalar<int>("Select TOP 1 Revisao from corVersao ORDER by VersaoID desc"));
            // No row yields default, null for string, without an error.
            Assert.Null(_DB.ExecuteScalar<string>("Select Versao from corVersao WHERE Revisao = 99"));
            Assert.Empty(_Errors);
            // A failing query yields default(int), 0, and one error message.
            Assert.Equal(0, _DB.ExecuteScalar<int>("Select x from NaoExiste"));
            Assert.Single(_Errors);
        }

        [Fact]
        public void BackUp_then_Restore_brings_back_the_rows_of_the_backup()
        {
            Query(_ConnectionString, "CREATE TABLE Alunos (Nome text)");
            Query(_ConnectionString, "INSERT INTO Alunos VALUES ('Ana')");
            string backup = Path.Combine(_Folder, "escola.bak");

            // The backup holds Ana; the restore undoes the later update.
            Assert.True(_DB.BackUp(backup));
            Query(_ConnectionString, "UPDATE Alunos SET Nome = 'Rui'");
            Assert.True(_DB.Restore(backup));

            Assert.Equal("Ana", Query(_ConnectionString, "SELECT Nome FROM Alunos"));
            Assert.Empty(_Errors);
        }

        [Fact]
        public void BackUp_and_Restore_report_the_server_error()
        {
            // The backup target's directory does not exist and the restore source is a plain
            // script; each message names its path, in call order.
            string missing = Path.Combine(_Folder, "nao-existe", "escola.bak"), script = Script("SELECT 1");
            Assert.False(_DB.BackUp(missing));
            Assert.False(_DB.Restore(script));
            Assert.Equal(2, _Errors.Count);
            Assert.Contains(missing, _Errors[0]);
            Assert.Contains(script, _Errors[1]);
        }

        [Fact]
        public void ContinueOnServerLocal_asks_only_for_a_host_of_another_machine()
        {
            List<string> actions = new List<string>();
            // Dot, (local) with an instance, LOCALHOST, the machine name, IPv4 loopback with a
            // port and IPv6 loopback all count as local: true, and ServerNotLocal is never raised.
            foreach (string host in new[] { ".", "(local)\\SQLEXPRESS", "LOCALHOST", Environment.MachineName, "127.0.0.1,1433", "::1" })
            {
                SQLManager local = new SQLManager("Data Source=" + host);
                local.ServerNotLocal += (message, action) => { actions.Add(action); return false; };
                Assert.True(local.ContinueOnServerLocal("Login"), host);
            }
            Assert.Empty(actions);

            SQLManager remote = new SQLManager("Data Source=servidor-escola,1433;Initial Catalog=Escola");
            // A remote host with no handler gives false; with one, its answer decides, and action
            // names the asking operation.
            Assert.False(remote.ContinueOnServerLocal("Login"));
            bool answer = true;
            remote.ServerNotLocal += (message, action) => { actions.Add(action); return answer; };
            Assert.True(remote.ContinueOnServerLocal("Login"));
            answer = false;
            string backup = Path.Combine(_Folder, "remoto.bak");
            // A refused remote backup gives false and writes no file.
            Assert.False(remote.BackUp(backup));
            Assert.Equal(new[] { "Login", "Backup" }, actions);
            Assert.False(File.Exists(backup));
        }
    }
}
