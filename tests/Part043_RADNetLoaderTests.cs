using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RADNetLoader413;
using Xunit;

namespace Spel.Tests
{
    // The loaders load extensions of this build (assembly "Spel") by name, as the engine hands them.
    public class Part043_RADNetLoaderTests
    {
        [Fact]
        public void AddInLoaderReadsTheSessionManagerAddInAndUnloadsIt()
        {
            var loader = new RadAddInLoader();
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.RAD2D.Components.SessionManager.CSessionManager"));
            Assert.Equal("Session Manager", loader.Name);
            Assert.True(loader.Hidden);
            Assert.True(loader.IsAutomaticallyInstalledOnStartUp);
            Assert.Equal("CSessionManager", loader.GetManagedServer().GetType().Name);

            loader.UnloadAssembly();
            Assert.Null(loader.GetManagedServer());
            Assert.Null(loader.Name);
        }

        [Fact]
        public void AWrongClassNameShowsItsMessageAndFails()
        {
            string caption = null, message = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "RADNetLoader");
                if (box == null) return;
                timer.Stop();
                caption = box.Text;
                // Mono's message box draws its text itself; it keeps it in this field.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();

            var loader = new RadAddInLoader();
            Assert.False(loader.InitializeAssembly("Spel", "Valnovex.RAD2D.Components.SessionManager.NoSuchAddIn"));
            Assert.Equal("RADNetLoader", caption);
            Assert.StartsWith("Object reference not set", message);
            Assert.Null(loader.GetManagedServer());
        }
    }
}
