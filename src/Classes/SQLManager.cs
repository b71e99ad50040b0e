using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DBManager.Classes
{
    /// <summary>
    /// The work done on the database of one connection string. Each operation opens its own
    /// connection and closes it after.
    /// </summary>
    public class SQLManager
    {
        public delegate void MessageDelegate(DateTime Data, string Message);
        public delegate void ProgressDelegate(string Message, int Percent);
        public delegate string ParameterNeededDelegate(DbParameter par);
        public delegate bool CountinueOnServerNotLocalDelegate(string Message, string Action);

        public event MessageDelegate ReportMessage;
        public event MessageDelegate ErrorMessage;
        public event ProgressDelegate Progress;
        public event ParameterNeededDelegate ParameterNeeded;
        public event CountinueOnServerNotLocalDelegate ServerNotLocal;

        private readonly string _ConnectionString;

        public SQLManager(string connectionString)
        {
            _ConnectionString = connectionString;
        }

        /// <summary>
        /// True when the server is on this machine; otherwise ServerNotLocal answers, and with no
        /// handler the answer is false.
        /// </summary>
        public bool ContinueOnServerLocal(string Action)
        {
            // The host is the data source less ",port" and "\instance".
            string host = new SqlConnectionStringBuilder(_ConnectionString).DataSource.Split(',', '\\')[0].Trim();
            IPAddress address;
            if (host == "." || String.Equals(host, "(local)", StringComparison.OrdinalIgnoreCase)
                || String.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || String.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || (IPAddress.TryParse(host, out address) && IPAddress.IsLoopback(address)))
                return true;
            return ServerNotLocal != null && ServerNotLocal("O servidor de SQL não está na máquina local.", Action);
        }

        /// <summary>
        /// Replaces the parameter placeholders, then runs the script's batches (split at the lines
        /// that hold only GO) in order. False at the first failure, or when a parameter is cancelled.
        /// </summary>
        public bool ExecuteScript(string path, bool showProgress)
        {
            try
            {
                Report("A executar o script " + path);
                List<string> batches = new List<string>();
                StringBuilder batch = new StringBuilder();
                foreach (string text in File.ReadAllLines(path))
                {
                    string line = text;
                    DbParameter par = DbParameter.Parse(line);
                    // Parse gives null also for a placeholder that it can't read.
                    if (par == null && DbParameter.HaveParameters(line))
                        throw new FormatException("Erro nos Parametros");
                    if (par != null)
                    {
                        par.Value = AskValue(par);
                        if (par.Value == null)
                        {
                            Report("Script cancelado.");
                            return false;
                        }
                        line = par.GetLineWithValue();
                    }
                    if (String.Equals(line.Trim(), "GO", StringComparison.OrdinalIgnoreCase))
                    {
                        batches.Add(batch.ToString());
                        batch.Clear();
                    }
                    else
                        batch.AppendLine(line);
                }
                batches.Add(batch.ToString());
                batches.RemoveAll(b => b.Trim() == "");
                using (SqlConnection con = Open(_ConnectionString))
                {
                    for (int i = 0; i < batches.Count; i++)
                    {
                        Report(batches[i].Trim());
                        new SqlCommand(batches[i], con).ExecuteNonQuery();
                        if (showProgress && Progress != null)
                            Progress(path, (i + 1) * 100 / batches.Count);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Error(ex);
                return false;
            }
        }

        /// <summary>
        /// A Folder parameter is asked through ParameterNeeded, any other in frmParametros; null
        /// when it is cancelled.
        /// </summary>
        private string AskValue(DbParameter par)
        {
            if (par.ParameterType == TypeOffParameter.Folder)
                return ParameterNeeded != null ? ParameterNeeded(par) : null;
            using (frmParametros form = new frmParametros(par))
                return form.ShowDialog() == DialogResult.OK ? form.ParameterValue : null;
        }

        /// <summary>
        /// The query's first value converted to T; default(T) for no row, NULL or a failure.
        /// </summary>
        public T ExecuteScalar<T>(string sql)
        {
            try
            {
                using (SqlConnection con = Open(_ConnectionString))
                {
                    object value = new SqlCommand(sql, con).ExecuteScalar();
                    return value == null || value is DBNull ? default(T) : (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch (Exception ex)
            {
                Error(ex);
                return default(T);
            }
        }

        public bool BackUp(string path)
        {
            if (!ContinueOnServerLocal("Backup"))
                return false;
            return Run(_ConnectionString, "BACKUP DATABASE @db TO DISK = @path", path, "Backup concluído: ");
        }

        public bool Restore(string path)
        {
            if (!ContinueOnServerLocal("Restore"))
                return false;
            // Run from master with the pool cleared, so that no connection of the program's own
            // holds the database.
            SqlConnection.ClearAllPools();
            SqlConnectionStringBuilder master = new SqlConnectionStringBuilder(_ConnectionString);
            master.InitialCatalog = "master";
            return Run(master.ConnectionString, "RESTORE DATABASE @db FROM DISK = @path WITH REPLACE", path, "Restore concluído: ");
        }

        /// <summary>
        /// Runs a BACKUP or RESTORE of the login's database with @db and @path.
        /// </summary>
        private bool Run(string connectionString, string sql, string path, string done)
        {
            try
            {
                using (SqlConnection con = Open(connectionString))
                {
                    SqlCommand cmd = new SqlCommand(sql, con);
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@db", new SqlConnectionStringBuilder(_ConnectionString).InitialCatalog);
                    cmd.Parameters.AddWithValue("@path", path);
                    cmd.ExecuteNonQuery();
                }
                Report(done + path);
                return true;
            }
            catch (Exception ex)
            {
                Error(ex);
                return false;
            }
        }

        private static SqlConnection Open(string connectionString)
        {
            SqlConnection con = new SqlConnection(connectionString);
            con.Open();
            return con;
        }

        private void Report(string message)
        {
            if (ReportMessage != null)
                ReportMessage(DateTime.Now, message);
        }

        private void Error(Exception ex)
        {
            if (ErrorMessage != null)
                ErrorMessage(DateTime.Now, ex.Message);
        }
    }
}
