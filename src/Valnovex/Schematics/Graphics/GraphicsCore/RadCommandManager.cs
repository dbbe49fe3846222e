/*
 * The command manager of the RAD application: the commands' IDs are the engine's command IDs, so
 * enabling a command and its toggle (checked) mode go to the engine application bound to the
 * graphics application; before Bind, or for an ID that is not a number, nothing is sent.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Globalization;

    public class RadCommandManager : CommandManager
    {
        public override void EnableCommand(string commandID, bool enable)
        {
            int cmdID;
            Valnovex.RAD2D.Application radApp = this.Application.VisualGraphic as Valnovex.RAD2D.Application;
            if (radApp != null && int.TryParse(commandID, NumberStyles.Integer, CultureInfo.InvariantCulture, out cmdID))
            {
                radApp.EnableCommand(cmdID, enable);
            }
        }

        public override void SetCommandToggleMode(string commandID, bool IsChecked)
        {
            int cmdID;
            Valnovex.RAD2D.Application radApp = this.Application.VisualGraphic as Valnovex.RAD2D.Application;
            if (radApp != null && int.TryParse(commandID, NumberStyles.Integer, CultureInfo.InvariantCulture, out cmdID))
            {
                radApp.SetCommandCheck(cmdID, IsChecked);
            }
        }
    }
}
