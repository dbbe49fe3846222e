/*
 * Runs the document service as a separate mono-service process and talks to it over
 * BasicHttpBinding on the port named in the service's own config. Every call goes through Retry on
 * a fresh channel. The test sends a Datasheet request and a DocumentList request, polls until both
 * are ready, then checks the report folder and file for the first and the XML returned for the
 * second. The factory is aborted and the process killed in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using SPELWCFAgentCommon;
using Xunit;

namespace Spel.Tests
{
    public class Part069_SPELWCFAgentTests
    {
        /// <summary>
        /// The plants folder is passed to the service as the site, and Plant1 is one of its plants.
        /// </summary>
        private static readonly string Site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants"));

        /// <summary>The service as mono-service runs it, on the port its config names, with a WCF client on this machine.</summary>
        [Fact]
        public void ServiceAnswersAReportRequestWithItsPathAndADocumentListWithItsXml()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string lockFile = Path.Combine(Path.GetTempPath(), "SpelDocService.test.lock");
            // The service is killed at the end with no chance to clean up, so a lock file left by
            // an earlier run is removed before starting.
            File.Delete(lockFile);
            // Reads the port from the service executable's own configuration, so the client and
            // the service agree on the address.
            string port = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(folder, "SpelDocService.exe")).AppSettings.Settings["ServicePort"].Value;
            var start = new ProcessStartInfo("mono-service", "--debug -l:" + lockFile + " -d:" + folder + " SpelDocService.exe")
                { UseShellExecute = false, WorkingDirectory = folder };
            using (Process service = Process.Start(start))
            {
                var factory = new ChannelFactory<ISPELWebAgent>(new BasicHttpBinding(), "http://localhost:" + port + "/spelwebagent");
                try
                {
                    // Mono's WCF client now and then loses an answer: each call gets a fresh channel and is retried.
                    Func<Func<ISPELWebAgent, object>, object> call = c => Retry(() => c(factory.CreateChannel()));
                    Assert.Equal("V:1.00", call(a => a.TestServer()));
                    string report = (string)call(a => a.GenerateReport(Site, "Plant1", "Motor", "M0001", "R7", "Datasheet"));
                    string list = (string)call(a => a.GenerateReport(Site, "Plant1", "Motor", "M0001", "R7", "DocumentList"));
                    // An unknown request ID is reported as not ready and has an empty path.
                    Assert.False((bool)call(a => a.IsReportReady("no-such-request")));
                    Assert.Equal("", call(a => a.QueryReportPath("no-such-request")));
                    var clock = Stopwatch.StartNew();
                    while (!((bool)call(a => a.IsReportReady(report)) && (bool)call(a => a.IsReportReady(list))) && clock.Elapsed < TimeSpan.FromSeconds(90)) Thread.Sleep(500);
                    string path = ((string)call(a => a.QueryReportPath(report))).Trim();
                    Assert.Equal(Path.Combine(Path.GetTempPath(), "SPELWebAgent", "Plant1", "R7"), path);
                    Assert.Contains("ItemTag\tM-101", File.ReadAllText(Path.Combine(path, "Datasheet.txt")));
                    // For a DocumentList request, QueryReportPath returns the list as XML instead
                    // of a folder path.
                    Assert.Equal("<Documents><Document SP_ID=\"D0002\" ItemTag=\"SLD-002\" Name=\"Motor feeders\" /></Documents>", ((string)call(a => a.QueryReportPath(list))).Trim());
                }
                finally
                {
                    // Abort tears the factory down without the graceful close that Close would
                    // try, and Kill ends the service process either way.
                    factory.Abort();
                    service.Kill();
                }
            }
        }

        private static T Retry<T>(Func<T> call)
        {
            // Allows up to 41 attempts about 500 ms apart; the 41st failure (i == 40) and any
            // other exception type pass straight to the caller.
            for (int i = 0; ; i++)
            {
                try { return call(); }
                catch (Exception e) when ((e is CommunicationException || e is System.Net.WebException || e is TimeoutException) && i < 40) { Thread.Sleep(500); }
            }
        }
    }
}
