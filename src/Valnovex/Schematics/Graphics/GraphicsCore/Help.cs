/*
 * Opens the help file named in ApplicationConfiguration.HelpFileName at a dialog's topic.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;

    /// <summary>
    /// Shows a HelpId's topic in the Windows Forms help viewer, with no owner window.
    /// </summary>
    internal static class Help
    {
        public static void ShowTopic(HelpId helpId)
        {
            string helpFile = GraphicsSingleton.GetInstance().Application.ApplicationConfiguration.HelpFileName;
            // HelpId.None or an unset file name leaves nothing to open, so the call returns
            // without error.
            if (helpId == HelpId.None || string.IsNullOrEmpty(helpFile))
            {
                return;
            }
            // The topic id is the enum's integer value as text; for example, a HelpId of 42 opens
            // topic "42".
            System.Windows.Forms.Help.ShowHelp(null, helpFile, HelpNavigator.TopicId, ((int)helpId).ToString());
        }
    }
}
