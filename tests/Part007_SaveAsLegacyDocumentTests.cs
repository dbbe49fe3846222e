/*
 * Runs the legacy save-as command against a drawing the CGF manager has open and answers its
 * dialog from a WinForms timer. The constructor starts the engine and points the template path at
 * a folder holding one template. Each test opens document D0003 and an empty output folder, then
 * checks the file written and the document left open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RADNetLoader413;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.RAD2D;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// 007's legacy save-as as the host runs it: 125's command on the drawing that the drawing
    /// manager (093, through 113's ComFactory) has open, through 093's CgfActions.
    /// </summary>
    public class Part007_SaveAsLegacyDocumentTests : IDisposable
    {
        private readonly ICgfManager _manager;

        public Part007_SaveAsLegacyDocumentTests()
        {
            object engineApplication = Part093_CgfAdapterTests.StartWithGraphicsAddIn();
            _manager = new SpelComFactory.ComFactory().GetCgfManager();
            SynchronizationContext.SetSynchronizationContext(null);
            string templates = Path.Combine(Path.GetTempPath(), "Part007templates");
            Directory.CreateDirectory(templates);
            // This template gives the expected saved content: the output file must hold exactly
            // these three lines.
            File.WriteAllText(Path.Combine(templates, "Single line.spe"), "sheet Sheet1\nline 0 0 1 1\nsheet Sheet2\n");
            _manager.CgfApplication.ApplicationConfiguration.TemplatePath = templates + "\\";
        }

        public void Dispose()
        {
            // The document is closed only when one is active, and the cancel test asserts that one
            // still is.
            if (_manager.StatusValidation.HasActiveDocument())
                _manager.Close(true);
            Factory.Terminate();
        }

        /// <summary>Runs the command, answering the save-as dialog (folder, type, button) as the user would; other windows are closed.</summary>
        private static string[] SaveAs(string folder, string type, string button = "OkButton_Click")
        {
            var seen = new System.Collections.Generic.List<string>();
            // Ticks run only while the command pumps window messages, for example while its dialog
            // is shown, so the dialog is answered from inside the tick handler.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    seen.Add(form.GetType().Name + ": " + form.Text);
                    if (form.GetType().Name == "FrmSaveAs")
                    {
                        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                        ((System.Windows.Forms.TextBox)form.GetType().GetField("FilePathTextBox", flags).GetValue(form)).Text = folder;
                        var types = (ComboBox)form.GetType().GetField("SaveAsTypeComboBox", flags).GetValue(form);
                        // First picks the first item whose text starts with the given type, such
                        // as Dgn matching Dgn (*.dgn), and throws if no item does.
                        types.Text = types.Items.Cast<object>().Select(i => i.ToString()).First(i => i.StartsWith(type));
                        form.GetType().GetMethod(button, flags).Invoke(form, new object[] { form, EventArgs.Empty });
                    }
                    else if (++ticks > 25) form.Close();
                }
            };
            timer.Start();
            try
            {
                using (var command = new CompositeDocumentCommands.LegacyDrawingSaveAs())
                    command.Command_Initialize(null);
            }
            finally
            {
                // The finally stops and disposes the timer even if the command throws, so no tick
                // outlives the call.
                timer.Stop();
                timer.Dispose();
            }
            return seen.Distinct().ToArray();
        }

        private string OpenDrawingAndFolder()
        {
            Assert.True(_manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            _manager.Close(true);
            _manager.Open("D0003", true);
            string folder = Path.Combine(Path.GetTempPath(), "Part007legacy");
            // The folder is emptied first, and the single-file and empty-folder assertions depend
            // on that.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void TheCommandSavesTheOpenDrawingAsALegacyDrawingFile()
        {
            string folder = OpenDrawingAndFolder();

            Assert.Equal(new[] { "FrmSaveAs: Save As" }, SaveAs(folder, "Dgn"));

            // The saved file is named SLD-003.dgn and holds the template's lines unchanged.
            Assert.Equal(new[] { "sheet Sheet1", "line 0 0 1 1", "sheet Sheet2" }, File.ReadAllLines(Path.Combine(folder, "SLD-003.dgn")));
            Assert.Single(Directory.GetFiles(folder));
        }

        /// <summary>Cancelled, the save-as saves nothing and leaves the drawing open.</summary>
        [Fact]
        public void NothingIsSavedWhenTheDialogIsCancelled()
        {
            string folder = OpenDrawingAndFolder();

            SaveAs(folder, "Dgn", "CancelButton_Click");

            Assert.Empty(Directory.GetFiles(folder));
            Assert.True(_manager.StatusValidation.HasActiveDocument());
        }
    }
}
