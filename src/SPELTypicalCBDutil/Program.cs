/*
 * Starts the tool: it sets visual styles and text rendering, then runs frmMain on a
 * single-threaded apartment thread, which the form's COM and ActiveX objects require.
 */
namespace SPELTypicalCBDutil
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Represents executable application.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
