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
        private static readonly string Site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants"));

        /// <summary>The service as mono-service runs it, on the port its config names, with a WCF client on this machine.</summary>
        [Fact]
        public void ServiceAnswersAReportRequestWithItsPathAndADocumentListWithItsXml()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string lockFile = Path.Combine(Path.GetTempPath(), "SpelDocService.test.lock");
            File.Delete(lockFile);
            string port = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(folder, "SpelDocService.exe")).AppSettings.Settings["ServicePort"].Value;
            var start = new ProcessStartInfo("mono-service", "--debug -l:" + lockFile + " -d:" + folder + " SpelDocService.exe")
                { UseShellExecute = false, WorkingDirectory = folder };
            using (Process service = Process.Start(start))
            {
                var factory = new ChannelFactory<ISPELWebAgent>(new BasicHttpBinding(), "http://localhost:" + port + "/spelwebagent");
                try
                {
                    ISPELWebAgent agent = factory.CreateChannel();
                    Assert.Equal("V:1.00", Retry(() => agent.TestServer()));
                    string report = agent.GenerateReport(Site, "Plant1", "Motor", "M0001", "R7", "Datasheet");
                    string list = agent.GenerateReport(Site, "Plant1", "Motor", "M0001", "R7", "DocumentList");
                    Assert.False(agent.IsReportReady("no-such-request"));
                    Assert.Equal("", agent.QueryReportPath("no-such-request"));
                    var clock = Stopwatch.StartNew();
                    while (!(agent.IsReportReady(report) && agent.IsReportReady(list)) && clock.Elapsed < TimeSpan.FromSeconds(90)) Thread.Sleep(500);
                    string path = agent.QueryReportPath(report).Trim();
                    Assert.Equal(Path.Combine(Path.GetTempPath(), "SPELWebAgent", "Plant1", "R7"), path);
                    Assert.Contains("ItemTag\tM-101", File.ReadAllText(Path.Combine(path, "Datasheet.txt")));
                    Assert.Equal("<Documents><Document SP_ID=\"D0002\" ItemTag=\"SLD-002\" Name=\"Motor feeders\" /></Documents>", agent.QueryReportPath(list).Trim());
                }
                finally
                {
                    factory.Abort();
                    service.Kill();
                }
            }
        }

        private static T Retry<T>(Func<T> call)
        {
            for (int i = 0; ; i++)
            {
                try { return call(); }
                catch (CommunicationException) when (i < 40) { Thread.Sleep(500); }
            }
        }
    }
}
