/*
 * Asks the user to confirm unlinking the selected drawing items from their plant data items.
 * Initialize sets the title, the Yes/No buttons and the icon. Resolve shows a message naming the
 * plant item for a single selection, or a general message for several, and CanBeDissociated
 * returns the answer.
 */
using System.Linq;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterDissociateMessage : ActionParameterMessage
    {
        public DialogResult CanBeDissociated
        {
            get { return DialogResult; }
        }

        public ActionParameterDissociateMessage()
        {
            ParameterID = ParameterNames.DissociateMessageAgainstStandaloneObject;
        }

        public override void Initialize()
        {
            Title = GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle);
            MessageBoxButtons = MessageBoxButtons.YesNo;
            MessageBoxIcon = MessageBoxIcon.Exclamation;
        }

        public override void Resolve()
        {
            var application = GraphicsSingleton.GetInstance().Application;
            var doc = application.ActiveDocument;

            var count = doc.SelectSet.GraphicsCount;
            // When one graphic is selected but it is not linked, no box is shown, and with nothing
            // selected neither branch runs. In both cases DialogResult keeps its earlier value and
            // Done still runs.
            if (count == 1)
            {
                var graphic1 = doc.SelectSet.AssociatedGraphics().Cast<IGraphic>().FirstOrDefault();
                if (graphic1 != null)
                {
                    var message = UpdateMessageWithPlantItemName(GraphicsCoreResourceManager.GetString(ResourceConstants.DissociateSingleGraphic), graphic1.ApplicationItem.Name);
                    DialogResult = MessageBox.Show(message, Title, MessageBoxButtons, MessageBoxIcon);
                }
            }
            else if (count > 1)
            {
                DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(ResourceConstants.DissociateMultipleGraphics), Title, MessageBoxButtons, MessageBoxIcon);
            }
            Done();
        }
    }
}
