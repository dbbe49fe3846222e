/*
 * Runs the conversion of the active drawing through SldConverterNet with the wait cursor shown. It
 * then fills a resource format string with the drawing's tag and shows it in an information box on
 * success or a warning box on failure.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SpelUtilities;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Commands;


namespace SpelDrawingConverter
{
    public class ConvertSldCommand : BaseCommand
    {
        public override void Run()
        {
            Resource R = Resource.GetResource(ResourcesCompNames.SpelBaseCommandResources);
            SldConverterNet sldConverter = new SldConverterNet();
            ISPELItem currentDrawing = null;
            string message = string.Empty;

            Application.UseWaitCursor = true;
            // The out parameter may still hold a drawing when the call returns false, so the
            // failure branch can name it.
            bool ok = sldConverter.ConvertActiveDrawing(out currentDrawing);

            if (ok)
            {
                message = String.Format(R.GetString(102), currentDrawing.GetItemTag());
                MessageBox.Show(message, R.GetString(103), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {                
                // If no drawing came back, the literal "unknown" fills the format string in place
                // of a tag.
                if (currentDrawing == null)
                {   
                    message = String.Format(R.GetString(101), "unknown");
                }
                else
                {
                    message = String.Format(R.GetString(101), currentDrawing.GetItemTag());
                }
                MessageBox.Show(message, R.GetString(103), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // MessageBox.Show blocks, so the wait cursor stays on until the user closes the
            // dialog.
            Application.UseWaitCursor = false;
        }
    }

}
