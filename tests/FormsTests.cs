/*
 * Drives the login, main and splash forms by calling their private handlers and fields through
 * reflection, against databases from the shared SQL Server fixture. The folder test seeds
 * corVersao at revision 5, then runs DoExecuteFolder on three folders, checking the Executar
 * button, the last report row, the progress bar and the rows each script adds.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DBManager.Classes;
using Xunit;

namespace DBManager.Tests
{
    /// <summary>
    /// The jobs as the forms run them; these need a display (Xvfb).
    /// </summary>
    [Collection("SqlServer")]
    public class FormsTests
    {
        private readonly SqlServerFixture _Server;

        public FormsTests(SqlServerFixture server)
        {
            _Server = server;
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and
        /// GetValue throw.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a handler by name instead of a real click; two args become its sender and e.
        /// </summary>
        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, args);
        }

        [Fact]
        public void Login_Ok_hands_a_SQLManager_for_the_typed_login_to_LoginSuccess()
        {
            SqlConnectionStringBuilder typed = new SqlConnectionStringBuilder(_Server.NewDatabase());
            SQLManager logged = null;
            using (frmLogin login = new frmLogin())
            {
                // logged stays null unless the click raises LoginSuccess.
                login.LoginSuccess += sql => logged = sql;
                Field<TextBox>(login, "txtServidor").Text = typed.DataSource;
                Field<TextBox>(login, "txtBaseDados").Text = typed.InitialCatalog;
                Field<TextBox>(login, "txtUtilizador").Text = typed.UserID;
                Field<TextBox>(login, "txtPassword").Text = typed.Password;
                Call(login, "btnOk_Click", null, EventArgs.Empty);
            }

            Assert.NotNull(logged);
            // The fixture server counts as local, so this returns true with no ServerNotLocal
            // handler attached.
            Assert.True(logged.ContinueOnServerLocal("Login"));
            Assert.Equal("Escola", logged.ExecuteScalar<string>("SELECT 'Escola'"));
            // Login is expected to leave a file named after the database, with .db added, in the
            // fixture's data folder.
            Assert.True(File.Exists(Path.Combine(_Server.DataFolder, typed.InitialCatalog + ".db")));
        }

        [Fact]
        public void DoExecuteFolder_runs_only_the_scripts_newer_than_corVersao_in_version_order()
        {
            string connectionString = _Server.NewDatabase();
            // Each script adds a row carrying its revision, so the row count shows which scripts
            // ran.
            SQLManagerTests.Query(connectionString, "CREATE TABLE corVersao (VersaoID integer primary key, Versao text, Revisao text)");
            SQLManagerTests.Query(connectionString, "INSERT INTO corVersao (Versao, Revisao) VALUES ('1.2', '5')");
            string folder = Path.Combine(Path.GetTempPath(), "dbmanager-folder-" + Guid.NewGuid().ToString("N"));
            string empty = Path.Combine(folder, "vazia");
            // The vazia subfolder holds only an unversioned script; the first run must not descend
            // into it.
            Directory.CreateDirectory(empty);
            File.WriteAllText(Path.Combine(empty, "notas.sql"), "INSERT INTO corVersao (Versao, Revisao) VALUES ('x', 'x')");
            // Revision 4 is not newer than 5 and is skipped; 6 must run before 10 even though the
            // text 10 sorts first.
            foreach (string revision in new[] { "4", "6", "10" })
                File.WriteAllText(Path.Combine(folder, "3.1.2." + revision + ".sql"),
                    "INSERT INTO corVersao (Versao, Revisao) VALUES ('1.2', '" + revision + "')\r\nGO\r\n");
            // Unversioned, so skipped; had it run, the count below would be 4.
            File.WriteAllText(Path.Combine(folder, "notas.sql"), "INSERT INTO corVersao (Versao, Revisao) VALUES ('x', 'x')");
            string failing = Path.Combine(folder, "falha");
            Directory.CreateDirectory(failing);
            // Revision 11 is newer than 10, so the third run executes it and fails on a table that
            // does not exist.
            File.WriteAllText(Path.Combine(failing, "3.1.2.11.sql"), "INSERT INTO NaoExiste VALUES (1)");
            try
            {
                using (Main main = new Main())
                {
                    // DB is private, so reflection gives the form a manager on the test database.
                    typeof(Main).GetField("DB", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new SQLManager(connectionString));
                    ProgressBar bar = Field<ProgressBar>(main, "mioProgressBar1");
                    // Reading Handle creates the native windows of the form and the bar before any
                    // run.
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    Assert.NotEqual(IntPtr.Zero, bar.Handle);
                    DataGridView report = Field<DataGridView>(main, "dgvReport");
                    Button execute = Field<Button>(main, "btnExecute");

                    // A path typed in part is no folder yet.
                    Field<RadioButton>(main, "chbPasta").Checked = true;
                    // With the folder option checked, a path that does not exist keeps Executar
                    // disabled.
                    Field<TextBox>(main, "txtPath").Text = folder + "-parcial";
                    Call(main, "txtPath_TextChanged", null, EventArgs.Empty);
                    Assert.False(execute.Enabled);
                    Field<TextBox>(main, "txtPath").Text = folder;
                    Call(main, "txtPath_TextChanged", null, EventArgs.Empty);
                    Assert.True(execute.Enabled);

                    // Each end of a run, as btnExecute_Click leaves it, enables Executar again.
                    execute.Enabled = false;
                    main.DoExecuteFolder(folder);
                    Assert.True(execute.Enabled);
                    Assert.Equal("Operação concluída.", report.Rows[report.Rows.Count - 1].Cells[1].Value);
                    Assert.Equal(bar.Maximum, bar.Value);
                    // Rows after the run: the seed, then 6 at VersaoID 2, then 10 last.
                    Assert.Equal("10", SQLManagerTests.Query(connectionString, "Select TOP 1 Revisao from corVersao ORDER by VersaoID desc"));
                    Assert.Equal("3", SQLManagerTests.Query(connectionString, "SELECT count(*) FROM corVersao"));
                    Assert.Equal("6", SQLManagerTests.Query(connectionString, "SELECT Revisao FROM corVersao WHERE VersaoID = 2"));

                    execute.Enabled = false;
                    // Only an unversioned script is there, so nothing runs.
                    main.DoExecuteFolder(empty);
                    Assert.True(execute.Enabled);
                    Assert.Equal("Não existem scripts válidos para executar.", report.Rows[report.Rows.Count - 1].Cells[1].Value);
                    Assert.Equal("3", SQLManagerTests.Query(connectionString, "SELECT count(*) FROM corVersao"));

                    // A failing script ends the run with no completion report.
                    int rows = report.Rows.Count;
                    execute.Enabled = false;
                    main.DoExecuteFolder(failing);
                    Assert.True(execute.Enabled);
                    // Executar is enabled again, yet the report gains no row.
                    Assert.Equal(rows, report.Rows.Count);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Splash_runs_the_app_once_for_any_Ctrl_presses_and_the_timer()
        {
            int runs = 0;
            // OnSplash is static, so count is removed in finally, or splash forms in other tests
            // would raise it.
            frmSplash.DOnSplash count = () => runs++;
            frmSplash.OnSplash += count;
            try
            {
                using (frmSplash splash = new frmSplash())
                {
                    splash.Show();
                    // Two Ctrl presses and then a timer tick must together raise OnSplash just
                    // once.
                    Call(splash, "frmSplash_KeyDown", splash, new KeyEventArgs(Keys.ControlKey));
                    Call(splash, "frmSplash_KeyDown", splash, new KeyEventArgs(Keys.ControlKey));
                    splash.Timer = new Timer();
                    Call(splash, "Timer_Tick", splash, EventArgs.Empty);
                }
            }
            finally
            {
                frmSplash.OnSplash -= count;
            }
            Assert.Equal(1, runs);
        }
    }
}
