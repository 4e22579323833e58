using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Configuration;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>The daily mail of the day's figures, sent through the SMTP server App.config names.</summary>
    [Collection("database")]
    public class MailTests
    {
        private readonly SqlServerFixture server;

        public MailTests(SqlServerFixture server)
        {
            this.server = server;
        }

        /// <summary>Runs the SMTP stand-in (stubs/Smtp) on the port of the tests' mailSettings, writing to the folder given.</summary>
        private static Process StartSmtp(string folder)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            string dll = Path.Combine(root, "stubs", "Smtp", "bin", configuration, "net10.0", "Smtp.dll");
            SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + smtp.Network.Port + " \"" + folder + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process process = Process.Start(start);
            Assert.StartsWith("listening", process.StandardOutput.ReadLine());
            return process;
        }

        [Fact]
        public void TheDailyMailOfTheDaysFiguresArrivesAtTheMailServerOfTheSettings()
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            ReportViewerTests.AddDayOfTrade(DateTime.Today);
            string folder = Path.Combine(Path.GetTempPath(), "quaravex-mail-" + Guid.NewGuid().ToString("N"));
            Process smtp = StartSmtp(folder);
            try
            {
                MainMenu.mailTotalTransactions();

                string[] messages = Directory.GetFiles(folder, "*.eml");
                Assert.Single(messages);
                string message = File.ReadAllText(messages[0]);
                Assert.Contains("Subject: Transaction - " + DateTime.Today.ToString("dd-MMM-yyyy"), message);
                Assert.Contains("To: reports@retail.example", message);
                Assert.Contains("RegPurch   1000.00     10.00     45.00     45.00      0.00      5.00      0.00   1085.00", message);
                Assert.Contains("NonRegis    200.00      0.00      0.00      0.00      0.00      0.00      0.00    200.00", message);
                Assert.Contains("Total      1200.00     10.00     45.00     45.00      0.00      5.00      0.00   1285.00", message);
                Assert.Contains("Credit                 300.00      7.70      7.70      0.00    315.40     -0.40       315", message);
                Assert.Contains(DateTime.Today.ToString().Substring(0, 10) + "    300.00    400.00    100.00   33.33", message);
                // The mail is stamped as sent today, so the next start sends nothing more.
                Assert.Equal(DateTime.Today.ToString("yyyy.MM.dd"),
                             connect.selectQryDt("SELECT CFGVARVALUE FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_TOTALTRANSACTION'").Rows[0][0]);
            }
            finally
            {
                smtp.Kill();
                smtp.WaitForExit();
                Directory.Delete(folder, true);
            }
        }
    }
}
