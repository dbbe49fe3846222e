/*
 * Asks the user to confirm ungrouping the current selection in the active document before the
 * ungroup goes ahead. Resolve checks the selected groups for links to plant items and for labels,
 * and picks a warning text from that. It shows a Yes/No box only when a text was chosen; otherwise
 * it answers Yes. Initialize must run first, because it sets the title, buttons and icon that the
 * box uses.
 */
using System.Linq;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterUngroupConfirmation : ActionParameterMessage
    {
        public DialogResult AllowUngrouping
        {
            get { return DialogResult; }
        }

        public ActionParameterUngroupConfirmation()
        {
            ParameterID = ParameterNames.UngroupConfirmation;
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

            var isAnySelectedGroupAssociated = IsAnySelectedGroupAssociated(doc);
            var isAnySelectedGroupLabelled = IsAnySelectedGroupLabelled(doc);

            string message = string.Empty;
            // Linked groups take priority: when any selected group is linked, the label check
            // result is ignored.
            if (isAnySelectedGroupAssociated)
            {
                // With one selected graphic the text names its plant item, and with several a
                // general text is used. If the single graphic is not among the linked ones, the
                // message stays empty and no question is asked.
                if (doc.SelectSet.GraphicsCount == 1)
                {
                    var firstSelectedGraphics = doc.SelectSet.AssociatedGraphics().Cast<IGraphic>().FirstOrDefault();
                    if (firstSelectedGraphics != null)
                    {
                        message = UpdateMessageWithPlantItemName(GraphicsCoreResourceManager.GetString(ResourceConstants.ConfirmUngroupingLabelledAssociated), firstSelectedGraphics.ApplicationItem.Name);
                    }
                }
                else
                {
                    message = GraphicsCoreResourceManager.GetString(ResourceConstants.ConfirmUngroupingAssociated);
                }
            }
            else if (isAnySelectedGroupLabelled)
            {
                message = GraphicsCoreResourceManager.GetString(ResourceConstants.ConfirmUngroupingLabelled);
            }
            // An empty message means there is nothing to warn about, so the answer is Yes without
            // showing a box; Done runs in either case.
            DialogResult = string.IsNullOrEmpty(message) ? DialogResult.Yes : AskConfirmation(message);
            Done();
        }

        private DialogResult AskConfirmation(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons, MessageBoxIcon);
        }

        private static bool IsAnySelectedGroupAssociated(IGraphicDocument document)
        {
            return document.SelectSet.AssociatedGraphicsCountByType(Graphic2DType.source_group) > 0;
        }

        private bool IsAnySelectedGroupLabelled(IGraphicDocument document)
        {
            Graphic labelCallOutGraphic = null;
            var graphics = document.SelectSet.Graphics().GraphicsByType(Graphic2DType.source_group);
            // Only group graphics that are also Graphic instances can be checked for a label;
            // others are skipped, and the first labelled one ends the scan with true.
            foreach (IGroup graphic in graphics)
            {
                labelCallOutGraphic = graphic as Graphic;
                if (labelCallOutGraphic != null)
                {
                    if (labelCallOutGraphic.HasLabel())
                        return true;
                }
            }
            return false;
        }
    }
}
