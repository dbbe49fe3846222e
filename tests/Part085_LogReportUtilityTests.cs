using System.Linq;
using System.Windows.Forms;
using LogReportUtility;
using Microsoft.Win32;
using Xunit;

namespace Spel.Tests
{
    public class Part085_LogReportUtilityTests
    {
        private const string Applications = @"SOFTWARE\Pelrenor\Applications\";

        private static object Value(string app, string name)
        {
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + Applications + app + @"\LogService", name, null);
        }

        [Fact]
        public void SilentCommandLineSavesTheSettingsWithoutTheDialog()
        {
            Registry.LocalMachine.CreateSubKey(Applications + "Part085Silent.Application").Close();
            string folder = System.IO.Path.GetTempPath();
            using (var dialog = new LogReportUtilityDialog(new[] { "-a", "Part085Silent", "-r", "Warning", "-p", folder, "-m", "-s" }))
            {
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.False(dialog.Visible);
            }
            Assert.Equal(1, Value("Part085Silent.Application", "ReportLevel"));
            Assert.Equal(folder, Value("Part085Silent.Application", "LogPath"));
            Assert.Equal(0, Value("Part085Silent.Application", "ReportMemory"));
        }

        [Fact]
        public void TheDialogListsTheRegisteredApplicationsAndOkSavesTheChosenOne()
        {
            Registry.LocalMachine.CreateSubKey(Applications + "Part085Dialog.Application").Close();
            string chosen;
            using (var dialog = new LogReportUtilityDialog(new string[0]))
            {
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                var combo = Controls(dialog).OfType<ComboBox>().Single();
                // Mono's registry keeps key names in lower case.
                Assert.Contains("part085dialog.application", combo.Items.Cast<string>().Select(i => i.ToLower()));
                chosen = combo.Text;
                Controls(dialog).OfType<RadioButton>().First(r => r.Text == "E&rror").Checked = true;
                Controls(dialog).OfType<RadioButton>().First(r => r.Text == "&Trace").Checked = true;
                Controls(dialog).OfType<Button>().First(b => b.Text == "&Ok").PerformClick();
            }
            Assert.Equal(3, Value(chosen, "ReportLevel"));
            // The first application listed may be the engine's: its log is switched off again.
            Registry.LocalMachine.DeleteSubKeyTree(Applications + chosen + @"\LogService", false);
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child)) yield return inner;
            }
        }
    }
}
