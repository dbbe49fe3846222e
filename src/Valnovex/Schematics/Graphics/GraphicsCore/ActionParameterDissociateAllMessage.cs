/*
 * Asks the user a localized Yes/No question before dissociating all items and exposes the answer
 * through CanBeDissociated. Initialize sets only the title, the buttons and the question icon. The
 * message text is looked up each time Resolve runs, and Done follows whatever the answer is.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterDissociateAllMessage : ActionParameterMessage
    {
        public DialogResult CanBeDissociated
        {
            get
            {
                return DialogResult;
            }
        }

        public ActionParameterDissociateAllMessage()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterDissociateAllMessage;
        }

        public override void Initialize()
        {
            Title = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message);
            MessageBoxButtons = MessageBoxButtons.YesNo;
            MessageBoxIcon = MessageBoxIcon.Question;
        }

        public override void Resolve()
        {
            DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.DissociateAllMsg), Title, MessageBoxButtons, MessageBoxIcon);
            Done();
        }
    }
}
