/*
 * Modal message box for SPELBaseException, created only through the static ShowException. That
 * method puts the message in an auto-sizing label and the full text dump in a hidden details box.
 * Setting the label text resizes the label, and the label's Resize handler then recomputes the
 * form size and repositions the buttons and details box. The >> button later grows the form once
 * to reveal the details.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelrenor.Exceptions
{
    /// <summary>
    /// Shows exception information to the user
    /// </summary>
    public class frmShowException : System.Windows.Forms.Form
    {
        #region Private Members

        private System.Drawing.Size m_objOriginalSize;
        private int m_iWidth;
        private int m_iHeight;

        #endregion

        #region Controls

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDetails;
        private Label lblMessage;
        protected internal System.Windows.Forms.TextBox txtDetails;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmShowException"/> class.
        /// </summary>
        private frmShowException()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Save the size of all the controls we look for when changing their sizes
            m_objOriginalSize = new Size(lblMessage.Size.Width, lblMessage.Size.Height);
            m_iHeight = this.Height;
            m_iWidth = this.Width;
        }

        #endregion

	    #region SPEL DLL Message Box

        public static void ShowException(Valnovex.Spel.Exceptions.SPELBaseException ex, string sTitle)
        {
            // create the form
            frmShowException f = new frmShowException();

            // fill in the pertinent details
            f.Text = sTitle;
            // Assigning the text makes the AutoSize label change size, which runs
            // lblMessage_Resize, so the layout is settled before ShowDialog.
            f.lblMessage.Text = ex.Message;
            // The full reflection dump, including the inner exception chain, kept hidden until >>
            // is pressed.
            f.txtDetails.Text = ex.ToString();

            // show the form
            f.ShowDialog();
            f.Dispose();
        }


	    #endregion

        #region Private Event Handlers

        /// <summary>
        /// Handles <see cref="Form.Load"/> for the form
        /// </summary>
        private void frmShowException_Load(object sender, EventArgs e)
        {
            //Set the icon
            picIcon.Image = Bitmap.FromHicon(System.Drawing.SystemIcons.Exclamation.Handle);
        }

        /// <summary>
        /// Handles <see cref="Label.Resize"/> for lblMessage - for resizing the entire form
        /// </summary>
        /// <remarks>
        /// Aside from just resizing it ensures that the OK button and View Details button remains centered at the bottom of the form.
        /// </remarks>
        private void lblMessage_Resize(object sender, EventArgs e)
        {
            // With the designer sizes (label 35x13 at 58,12; icon 35x37 at 12,12; OK 22 high),
            // this gives 35+35+20+12 = 102 by 12+13+22+60 = 107, which MinimumSize raises to 326
            // by 132. OK then sits at x (326-75)/2 = 125, y 132-22-50 = 60, and >> at x 326-49-15
            // = 262.
            Size = new Size(lblMessage.Size.Width + picIcon.Size.Width + 20 + picIcon.Left,
                lblMessage.Top + lblMessage.Size.Height + btnOK.Height + 60);

            btnOK.Location = new Point((Size.Width - btnOK.Size.Width) / 2, Size.Height - btnOK.Height - 50);
            btnDetails.Location = new Point(Size.Width - btnDetails.Width - 15, btnOK.Location.Y);
            txtDetails.Location = new Point(txtDetails.Location.X, btnOK.Location.Y + 40);
            // The details box spans the form width minus the icon's left margin on both sides,
            // 326-24 = 302 in the example above.
            txtDetails.Size = new Size(Size.Width - picIcon.Location.X * 2, txtDetails.Size.Height);
        }

        /// <summary>
        /// Handles <see cref="Button.Click"/> for btnDetails - for resizing the form to include txtDetails
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            //Resize the form to allow for viewing of the exception details
            Size = new Size(Size.Width, Size.Height + txtDetails.Size.Height + 20);
            txtDetails.Visible = true;

            // Disabling the button stops a second click from growing the form again.
            btnDetails.Enabled = false;
        }

        #endregion
 
        #region Windows Controls Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && picIcon != null && picIcon.Image != null)
            {
                picIcon.Image.Dispose();
            }
            base.Dispose(disposing);
        } 


        /// <summary>
        /// btnOK is both AcceptButton and CancelButton and returns DialogResult.OK, so Enter and
        /// Escape both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtDetails = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(35, 37);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(121, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnDetails
            // 
            this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnDetails.Location = new System.Drawing.Point(255, 66);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(49, 22);
            this.btnDetails.TabIndex = 3;
            this.btnDetails.Text = ">>";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(58, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(35, 13);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "label1";
            this.lblMessage.Resize += new System.EventHandler(this.lblMessage_Resize);
            // 
            // txtDetails
            // 
            this.txtDetails.Location = new System.Drawing.Point(12, 105);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetails.Size = new System.Drawing.Size(292, 310);
            this.txtDetails.TabIndex = 5;
            this.txtDetails.Visible = false;
            this.txtDetails.WordWrap = false;
            // 
            // frmShowException
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(316, 427);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(326, 132);
            this.Name = "frmShowException";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmShowException";
            this.Load += new System.EventHandler(this.frmShowException_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

	    #endregion
    }
}
