/*
 * Checks that the about component fills its dialog from a strings file placed beside the assembly.
 * The test writes three numbered entries into a folder, points InitDialog at that folder, and
 * shows the dialog. A timer reads the dialog's name, version and button labels while Show runs,
 * then clicks OK so Show can return, and the folder is removed afterwards.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.RadNetAbout;
using Xunit;

namespace Spel.Tests
{
    public class Part038_RadNetAboutTests
    {
        [Fact]
        public void TheAboutBoxShowsTheApplicationsNameAndVersionFromItsResources()
        {
            SpelHost.ComRuntime.Register();
            // The component's strings lie beside the assembly, where InitDialog looks for them.
            string folder = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(AboutControl).Assembly.CodeBase).LocalPath), "Part038About");
            Directory.CreateDirectory(folder);
            // By the asserts below, key 1299 fills the application name, 1301 the version label
            // and 1305 the OK button's text.
            File.WriteAllText(Path.Combine(folder, "strings.txt"), "1299=Drawing Editor\n1301=Version 10.0\n1305=Close\n");
            string name = null, version = null, ok = null;
            var timer = new Timer { Interval = 300 };
            // Ticks every 300 ms until an about form is open, then stops before clicking OK, so a
            // later tick never acts on the closing form.
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<frmAbout>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                name = form.lblApplicationName.Text;
                version = form.lblVersionNo.Text;
                ok = form.btnOK.Text;
                form.btnOK.PerformClick();
            };
            try
            {
                using (var about = new AboutControl())
                {
                    about.InitDialog("Part038About");
                    timer.Start();
                    about.Show();
                }
            }
            finally
            {
                // Runs even if Show throws, so no folder is left beside the assembly.
                Directory.Delete(folder, true);
            }
            Assert.Equal("Drawing Editor", name);
            Assert.Equal("Version 10.0", version);
            Assert.Equal("Close", ok);
        }
    }
}
