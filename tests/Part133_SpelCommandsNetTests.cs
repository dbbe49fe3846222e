using System;
using System.IO;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Observer;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part133_SpelCommandsNetTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));
        private readonly string _report = Path.GetTempFileName();
        private readonly string _template = Path.Combine(System.Windows.Forms.Application.StartupPath, "Out_of_Date_Report.xltx");
        private readonly bool _copied;

        /// <summary>Plant1 with drawing D0003's template changed and D0003 selected; the Excel stand-in saves to a temp file.</summary>
        public Part133_SpelCommandsNetTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            SubjectFactory.Initialize();
            Factory.Initialize();
            new Mono.Data.Sqlite.SqliteCommand("UPDATE Document SET SP_IsTemplateDirty = 1 WHERE SP_ID = 'D0003'", Plant.Connection).ExecuteNonQuery();
            Factory.GetAppMgr().ShowInPropGridSPID("D0003", "SLDDrawing", false);
            _copied = !File.Exists(_template);
            if (_copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Out_of_Date_Report.xltx"), _template);
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", _report);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", null);
            File.Delete(_report);
            if (_copied) File.Delete(_template);
            Factory.Terminate();
        }

        /// <summary>The host's "out-of-date report" command analyses the selected drawing and writes its report.</summary>
        [Fact]
        public void OutOfDateReportCommandWritesTheSelectedDrawingsReport()
        {
            using (var command = new SpelCommandsNet.CreateOutOfDateReport())
                command.Command_Initialize(null);

            Assert.Contains(File.ReadAllLines(_report), l => l.StartsWith("SLD-003\t") && l.Contains("X"));
        }

        /// <summary>Cancelled from the progress window, the command ends silently without a report, and the progress ends.</summary>
        [Fact]
        public void ACancelledReportEndsSilentlyWithoutAReport()
        {
            var actions = new System.Collections.Generic.List<string>();
            OnNotifyDelegate cancel = n => { actions.Add(n.ActionName); if (n.ActionName == "OperationProgress") n.OutData["Canceled"] = true; };
            ISubject subject = new SubjectFactory().GetSubject();
            foreach (string action in new[] { "OperationProgress", "OperationEnded" })
                subject.Register(action, cancel);
            try
            {
                using (var command = new SpelCommandsNet.CreateOutOfDateReport())
                    command.Command_Initialize(null);
            }
            finally
            {
                foreach (string action in new[] { "OperationProgress", "OperationEnded" })
                    subject.UnRegister(action, cancel);
            }

            Assert.Equal(0, new FileInfo(_report).Length);
            Assert.Equal(new[] { "OperationProgress", "OperationEnded" }, actions);
        }
    }
}
