/*
 * Places the graphic of the point style named on the command line on the active sheet, where it
 * can be edited and then defined again (CDefinePointStyle). On initialize the style's graphic is
 * copied to the sheet and the command ends.
 */
using System;
using System.Windows.Forms;
using Valnovex.RAD2D.MacroControls.CmdCtrl;

namespace Valnovex.RAD2D.Components.LSAddin
{
    /// <summary>
    /// A hidden form that hosts the command control; the command's Initialize does the work.
    /// </summary>
    public class FPlacePointStyleGraphics : Form
    {
        public IgCommand igCommand1;

        public FPlacePointStyleGraphics()
        {
            this.igCommand1 = new IgCommand();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
            this.Controls.Add(this.igCommand1);
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
        }

        /// <summary>
        /// A blank argument or a name the active document doesn't hold places nothing.
        /// </summary>
        private void igCommand1_Initialize(object sender, EventArgs e)
        {
            try
            {
                Application oApp = igCommand1.Application.RADApplication;
                string strPointStyle = igCommand1.CmdLineArgs;
                if (!String.IsNullOrWhiteSpace(strPointStyle))
                {
                    PointStyle oPointStyle = oApp.ActiveDocument.PointStyles[strPointStyle];
                    if (!Object.ReferenceEquals(oPointStyle, null))
                    {
                        oPointStyle.CopyGraphicToSheet(oApp.ActiveDocument.ActiveSheet);
                    }
                }
            }
            catch (Exception ex)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in FPlacePointStyleGraphics.igCommand1_Initialize");
            }
            igCommand1.Done = true;
        }
    }
}
