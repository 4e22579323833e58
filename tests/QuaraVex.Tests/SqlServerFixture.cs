/*
 * Starts the stub SQL Server from the built SqlServer.dll on a fresh temporary data file and waits
 * for its "listening" line, so the tests of the "database" collection share one server; StartFresh
 * restarts it, and Dispose kills it and deletes its files.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// Runs the SQL Server stand-in (stubs/SqlServer) on the port of the tests' ConnectionString,
    /// over a fresh data file, for the tests of the "database" collection.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private Process server;
        private string dataFile;

        public SqlServerFixture()
        {
            StartFresh();
        }

        /// <summary>Stops the stand-in if it runs and starts it again on an empty data file.</summary>
        public void StartFresh()
        {
            Dispose();
            // Five levels up from a base such as tests/QuaraVex.Tests/bin/Debug/net10.0 is the
            // repository root, and the base's parent name gives Debug.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll");
            string dataSource = new SqlConnectionStringBuilder(ConfigurationManager.AppSettings["ConnectionString"]).DataSource;
            dataFile = Path.Combine(Path.GetTempPath(), "quaravex-tests-" + Guid.NewGuid().ToString("N") + ".db");

            // The data source must hold a port after a comma, as in "localhost,1433"; without the
            // comma the index throws.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + dataSource.Split(',')[1] + " \"" + dataFile + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            string line;
            // A null line means the process closed its output before it reported.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
            {
            }
            Assert.True(line != null, "the SQL Server stand-in did not start");
        }

        public void Dispose()
        {
            if (server == null)
                return;
            // Otherwise pooled connections to the killed server would be reused.
            SqlConnection.ClearAllPools();
            server.Kill();
            server.WaitForExit();
            server = null;
            // Removes the data file and any files whose names begin with its name.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(dataFile), Path.GetFileName(dataFile) + "*"))
                File.Delete(file);
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
