using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.LSControl;
using Xunit;
using Application = Valnovex.RAD2D.Application;

namespace Spel.Tests
{
    public class Part110_LSControlTests
    {
        /// <summary>Takes the panel off the application's events, which it stays on until the application exits.</summary>
        internal static void Detach(LSEditControl panel, Application app)
        {
            ApplicationEvents events = app.EventObject;
            foreach (EventInfo e in typeof(ApplicationEvents).GetEvents())
            {
                MethodInfo handler = typeof(LSEditControl).GetMethod("m_oApplicationEvents_" + e.Name.Replace("Resources", "Resource"), BindingFlags.Instance | BindingFlags.NonPublic);
                if (handler != null)
                    e.RemoveEventHandler(events, System.Delegate.CreateDelegate(e.EventHandlerType, panel, handler));
            }
        }

        // The add-in hands the panel the application (040); the panel lists the active document's
        // point styles, linear patterns, linear styles and fill styles under their categories.
        [Fact]
        public void ThePanelListsTheDocumentsStylesByCategory()
        {
            Application app = Rad2dEngineApi.Started.RADApplication;
            Document document = app.Documents.Add();
            var panel = new LSEditControl();
            try
            {
                document.LinearStyles.Add("Dashed", "Normal");

                panel.RADApplication = app;

                TreeNodeCollection categories = panel.LSTreeView.Nodes;
                Assert.Equal(new[] { "FillStyles", "LinearPatterns", "LinearStyles", "PointStyles" }, categories.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
                Assert.Equal(new[] { "Dashed", "Normal" }, categories["LinearStyles"].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
                Assert.Equal(new[] { "Solid" }, categories["LinearPatterns"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Normal" }, categories["FillStyles"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(categories["PointStyles"].Nodes);
            }
            finally
            {
                Detach(panel, app);
                panel.Dispose();
                document.Close(false);
            }
        }

        // Renaming a fill style in the tree (LSEditControl) assigns its Name; a wrapper kept after
        // a rename, as the fill style dialog (frmFSProps) keeps one, still reaches its style.
        [Fact]
        public void AFillStyleWrapperFollowsItsStyleThroughARename()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            try
            {
                FillStyle style = document.FillStyles.Add("Hatched", "Normal");
                style.Name = "Crossed";
                Assert.Equal("Crossed", style.Name);
                Assert.Equal("Normal", style.BaseStyleName);
            }
            finally
            {
                document.Close(false);
            }
        }

        // The linear style dialog (frmLSProps) shows the style that a style was made from, and edits
        // a copy that is disconnected from it.
        [Fact]
        public void ALinearStyleKeepsItsBaseStyleUntilDisconnected()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            try
            {
                LinearStyle style = document.LinearStyles.Add("Dashed", "Normal");
                Assert.Equal("Normal", style.BaseStyle.StyleName);
                style.DisconnectBaseStyle();
                Assert.Null(style.BaseStyle);
            }
            finally
            {
                document.Close(false);
            }
        }
    }
}
