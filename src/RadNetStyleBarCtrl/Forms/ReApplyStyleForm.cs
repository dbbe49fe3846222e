/*
 * The style bar's question when the user picks the style already shown while the colour, pattern
 * or width buttons differ from it: redefine the style from the buttons, or re-apply the style as
 * it is. Show() asks modally; FormCanceled() tells whether the user cancelled, ReDefineStyle
 * whether the style is to be redefined.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadNetStyleBarCtrl.Forms
{
    public class ReApplyStyleForm : Form
    {
        public Label lblQuestion;
        public RadioButton optReDefine;
        public RadioButton optReApply;
        public Button btnOK;
        public Button btnCancel;

        public ReApplyStyleForm()
        {
            lblQuestion = new Label { Location = new Point(12, 12), Size = new Size(330, 34) };
            optReDefine = new RadioButton { Location = new Point(24, 52), Size = new Size(318, 22), Checked = true };
            optReApply = new RadioButton { Location = new Point(24, 78), Size = new Size(318, 22) };
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(186, 112), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(267, 112), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { lblQuestion, optReDefine, optReApply, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(354, 149);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Line Style";
        }

        public void StyleName(string name)
        {
            lblQuestion.Text = "The colour, pattern or width differs from style '" + name + "'.";
            optReDefine.Text = "Redefine style '" + name + "' with them";
            optReApply.Text = "Re-apply style '" + name + "' as it is";
        }

        /// <summary>Asks modally: the caller reads the answer right after.</summary>
        public new void Show()
        {
            ShowDialog();
        }

        public bool FormCanceled()
        {
            return DialogResult != DialogResult.OK;
        }

        public bool ReDefineStyle
        {
            get { return optReDefine.Checked; }
        }
    }
}
