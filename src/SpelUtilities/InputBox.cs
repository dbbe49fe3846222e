/*
 * A small modal dialog that asks for one line of text: a prompt, a text box prefilled with a
 * default value, and OK and Cancel. Show returns which button closed it and the text typed.
 */
using System.Windows.Forms;

namespace SpelUtilities
{
    public class InputBoxResult
    {
        public DialogResult ReturnCode;
        public string Text;
    }

    public static class InputBox
    {
        public static InputBoxResult Show(string sPrompt, string sTitle)
        {
            return Show(sPrompt, sTitle, string.Empty);
        }

        public static InputBoxResult Show(string sPrompt, string sTitle, string sDefault)
        {
            using (Form frm = new Form())
            {
                Label lblPrompt = new Label { Text = sPrompt, Left = 9, Top = 9, Width = 360, Height = 36 };
                TextBox txtValue = new TextBox { Text = sDefault, Left = 9, Top = 48, Width = 360 };
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 213, Top = 78 };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 294, Top = 78 };
                frm.Text = sTitle;
                frm.ClientSize = new System.Drawing.Size(378, 110);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = frm.MaximizeBox = false;
                frm.Controls.AddRange(new Control[] { lblPrompt, txtValue, btnOK, btnCancel });
                frm.AcceptButton = btnOK;
                frm.CancelButton = btnCancel;

                InputBoxResult objResult = new InputBoxResult();
                objResult.ReturnCode = frm.ShowDialog();
                objResult.Text = txtValue.Text;
                return objResult;
            }
        }
    }
}
