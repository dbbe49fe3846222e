/*
 * Shows the save-as and PDF settings dialogs, sets their controls through private fields and
 * invokes their click handlers by reflection. It then reads back the dialog result and the values
 * the dialogs store. Both save-as tests call Application() before Resolve, and the extension that
 * Application() configures appears as the last offered type.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Xunit;

namespace Spel.Tests
{
    // The save-as and PDF settings dialogs, shown under Xvfb and answered through their own
    // handlers, as a click would.
    public class Part011_DialogsTests
    {
        /// <summary>
        /// Offers Doc, Dgn and PDF with Dgn as the default, followed by the application's own
        /// extension, which gives the four items asserted below.
        /// </summary>
        private class SaveAsExtensions : ActionParameterFileExtension
        {
            public override void Resolve()
            {
                DefaultFileExtensionType = SaveAsFileExtensionType.Dgn;
                FileExtensions.AddExtension(SaveAsFileExtensionType.Doc, SaveAsFileExtensionType.Dgn, SaveAsFileExtensionType.PDF);
                FileExtensions.AddApplicationExtension();
            }
        }

        /// <summary>
        /// The dialog types are looked up by full name in the assembly that holds GraphicsServer.
        /// </summary>
        private static readonly Assembly Spel = typeof(GraphicsServer).Assembly;

        private static IApplication Application()
        {
            IGraphicsServer server = new GraphicsServer();
            server.CreateApplication(IApplicationTypes.AppTypeR2D);
            // Setting the extension to spe is what puts spe (*.spe) at the end of the save-as type
            // list.
            server.Application.ApplicationConfiguration.FileExtension = "spe";
            return server.Application;
        }

        private static T Control<T>(Form form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled control name ends here in
            // a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(Form form, string handler)
        {
            // The form is passed as sender with empty event args, as a click would deliver them.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void SaveAsOffersTheExtensionsAndGivesBackTheFolderAndTheChosenOne()
        {
            IApplication application = Application();
            var extensions = new SaveAsExtensions();
            extensions.Resolve();
            string folder = Path.GetTempPath();

            using (var dialog = (Form)Activator.CreateInstance(Spel.GetType("Valnovex.Schematics.Graphics.GraphicsCore.FrmSaveAs"), extensions))
            {
                dialog.Show();
                var types = Control<ComboBox>(dialog, "SaveAsTypeComboBox");
                // The PDF label is built from the enum member's own name, so it matches the text
                // the dialog shows for that type.
                string pdf = SaveAsFileExtensionType.PDF + " (*.pdf)";
                Assert.Equal(new object[] { "Doc (*.doc)", "Dgn (*.dgn)", pdf, "spe (*.spe)" }, new object[] { types.Items[0], types.Items[1], types.Items[2], types.Items[3] });
                Assert.Equal("Dgn (*.dgn)", types.Text);
                Assert.False(Control<Button>(dialog, "PdfSettingsButton").Enabled);

                // Choosing PDF enables the settings button, which stays disabled while Dgn is
                // selected.
                types.Text = pdf;
                Assert.True(Control<Button>(dialog, "PdfSettingsButton").Enabled);
                Control<TextBox>(dialog, "FilePathTextBox").Text = folder;
                Control<CheckBox>(dialog, "SaveAllLayersCheckBox").Checked = true;
                Click(dialog, "OkButton_Click");

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(folder, dialog.GetType().GetProperty("FolderPath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
                Assert.Equal(".pdf", dialog.GetType().GetProperty("SelectedExtension", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
                // The layers checkbox reaches the application's SaveAsParams, not only the dialog.
                Assert.True(application.SaveAsParams.DisplayAllLayers);
            }
        }

        [Fact]
        public void PdfSettingsShowTheSettingsAndOkKeepsTheChoice()
        {
            // DefaultValues resets the static PDF settings, so the dialog opens on 300 DPI, no
            // compression and pure black and white, whatever an earlier test chose.
            PDFParamSettings.DefaultValues();
            using (var dialog = (Form)Activator.CreateInstance(Spel.GetType("Valnovex.Schematics.Graphics.GraphicsCore.FrmPDFSettings")))
            {
                dialog.Show();
                var resolution = Control<ComboBox>(dialog, "ResolutionComboBox");
                Assert.Equal("300 DPI", resolution.Text);
                Assert.Equal("No Compression", Control<ComboBox>(dialog, "CompressionComboBox").Text);
                Assert.True(Control<RadioButton>(dialog, "PureBlackAndWhiteRadioButton").Checked);

                resolution.Text = "600 DPI";
                Control<ComboBox>(dialog, "CompressionComboBox").Text = "Low quality, high compression";
                Control<RadioButton>(dialog, "GrayScaleRadioButton").Checked = true;
                Click(dialog, "OKButton_Click");
            }

            // The statics are read after the dialog is disposed, and the text Low quality, high
            // compression is expected to map to the medium-quality JPEG constant.
            Assert.Equal(PDFResolutionConstants.compress_PDF_600, PDFParamSettings.Resolution);
            Assert.Equal(PDFJpegCompressionConstants.compress_PDF_Medium_Quality_Jpeg, PDFParamSettings.JpegCompression);
            Assert.Equal(PDFColorModeConstants.compress_PDF_Gray, PDFParamSettings.ColorMode);
        }

        /// <summary>A default type that none of the offered types matches leaves none chosen: OK then keeps the dialog open.</summary>
        [Fact]
        public void SaveAsWithNoTypeChosenStaysOpenOnOk()
        {
            // The returned application is not used; the call is made only for the extension
            // setting it leaves behind.
            Application();
            var extensions = new SaveAsExtensions();
            extensions.Resolve();
            extensions.DefaultFileExtensionType = SaveAsFileExtensionType.Dwg;

            using (var dialog = (Form)Activator.CreateInstance(Spel.GetType("Valnovex.Schematics.Graphics.GraphicsCore.FrmSaveAs"), extensions))
            {
                dialog.Show();
                Assert.Equal("", Control<ComboBox>(dialog, "SaveAsTypeComboBox").Text);
                Control<TextBox>(dialog, "FilePathTextBox").Text = Path.GetTempPath();
                Click(dialog, "OkButton_Click");

                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }
    }
}
