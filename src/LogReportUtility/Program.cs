/*
 * Creates the dialog; silent, help and empty runs finish inside its constructor by setting
 * DialogResult, so Main runs the window only while DialogResult stays None.
 */
using System.Windows.Forms;

namespace LogReportUtility
{
    static class Program
    {
        [System.STAThread]
    static void Main(string[] args)
    {
        Form tempForm = null;
        
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        tempForm = new LogReportUtilityDialog(args);
        if (tempForm.DialogResult == DialogResult.None)
        {
            Application.Run(tempForm);
        }
        tempForm.Close();
        Application.Exit();
    }
    }
}
