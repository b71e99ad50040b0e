/*
 * Starts a SQL Server process for the tests and gives each test its own database on it. The
 * constructor walks up to the folder holding stubs, takes the newest built SqlServer.dll, picks a
 * free loopback port, and starts the dll under dotnet. It then blocks until the server's first
 * output line. Test classes in the SqlServer collection share one instance, and NewDatabase gives
 * each a unique catalog. Dispose stops the server and deletes its data folder. Parallel test runs
 * are turned off for the whole assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBManager.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in from stubs/SqlServer on a free port of 127.0.0.1, with its
    /// data in a new temporary folder.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public const string User = "sa", Password = "Escola123";
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "dbmanager-tests-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Process _Server;

        public SqlServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // With several builds present, the most recently written SqlServer.dll is used.
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            // Port 0 lets the system choose a free port, and the listener stops at once so the
            // server can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _Server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" \"{DataFolder}\" {User} {Password} {Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The stand-in prints one line once it listens.
            _Server.StandardOutput.ReadLine();
        }

        /// <summary>
        /// A connection string to a new database of its own.
        /// </summary>
        public string NewDatabase()
        {
            return $"Data Source=127.0.0.1,{Port};Initial Catalog=db{Guid.NewGuid():N};User ID={User};Password={Password}";
        }

        public void Dispose()
        {
            // The process is stopped and awaited before its data folder is deleted.
            _Server.Kill();
            _Server.WaitForExit();
            Directory.Delete(DataFolder, true);
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
