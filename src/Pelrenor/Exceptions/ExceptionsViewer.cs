/*
 * Debugger viewer plug-in for SPELBaseException values. The constructor registers the watched
 * type, adds two menu entries tagged "ToString" and "ToXml", and subscribes to the viewer's menu
 * event. When an entry is clicked, the handler dispatches on the tag: it either shows the text
 * dump in a frmExceptionDetails dialog or writes the SOAP XML to a temporary file and opens it
 * with the shell.
 */
using System;
using Pelrenor.Debugging.Controls;
using System.IO;
using System.Diagnostics;

namespace Pelrenor.Exceptions
{
    public class ExceptionsViewer : ObjectsViewer
    {
        public ExceptionsViewer()
            : base()
        {
            //Set the type we can handle. 
            base.WatchType(typeof(Valnovex.Spel.Exceptions.SPELBaseException));

            //Add the menu item
            base.AddMenu("ToString()").Tag = "ToString" ;
            // The click handler compares these tags, not the captions, so renaming one means
            // changing both places.
            base.AddMenu("ToXml()").Tag = "ToXml";

            //Look out for the menu clicking
            base.MenuClicked += new MenuClickedEventHandler(DisplayExceptions_MenuClicked);            
        }

        void DisplayExceptions_MenuClicked(object sender, MenuClickedEventArgs e)
        {
            if (e.ClickedMenu.Tag.ToString() == "ToString")
            {
                //Build the objects string representation
                using (frmExceptionDetails objView = new frmExceptionDetails())
                {
                    objView.Text += " - String";
                    // ToString is virtual; for a SPELBaseException it is the reflection dump of all
                    // properties and inner exceptions.
                    objView.txtExceptionDetails.Text = e.SelectedObject.ToString();
                    // Modal, so the viewer waits here until the details window is closed.
                    objView.ShowDialog();
                }
            }
            else if (e.ClickedMenu.Tag.ToString() == "ToXml")
            {
                //build the xml
                Valnovex.Spel.Exceptions.SPELBaseException objEx = (Valnovex.Spel.Exceptions.SPELBaseException)e.SelectedObject;
                // The direct cast above throws InvalidCastException for any selected object that
                // is not a SPELBaseException.
                string objXml = objEx.ToXml().OuterXml;

                //dump the xml to a file and open it
                string strFile = Environment.GetEnvironmentVariable("temp");                
                // A fixed name under the TEMP directory, so each export overwrites the previous
                // one.
                strFile += @"\ExceptionXml.xml";
                File.WriteAllText(strFile, objXml);
                // Starting a file path opens it with whatever program Windows associates with
                // .xml.
                Process.Start(strFile);
            }
        }

        #region Compnent Design Crap
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DisplayExceptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DisplayExceptions";
            this.Size = new System.Drawing.Size(866, 359);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
