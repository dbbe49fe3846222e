/*
 * Asks the user whether a selected graphic should be detached, either from its plant item or from
 * its label, before the action goes on. Resolve builds a warning for the active document's
 * selection and shows it only when something would be detached, then stores the answer in
 * AllowConversion and completes. An unlinked selection is allowed with Yes without showing a
 * dialog.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Linq;
    using System.Windows.Forms;

    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Schematics.Graphics.Localization;

    /// <summary>
    /// Confimation given by a user to convert from associated graphic to non-associated graphic.
    /// </summary>
    public class ActionParameterConvertDissociateConfirmation : ActionParameterMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionParameterConvertDissociateConfirmation"/> class.
        /// </summary>
        public ActionParameterConvertDissociateConfirmation()
        {
            this.ParameterID = ParameterNames.ConvertDissociateConfirmationParameter;            
        }

        /// <summary>
        /// Gets the value indicating whether to allow conversion or not.
        /// </summary>
        public DialogResult AllowConversion { get; private set; }

        /// <summary>
        /// Initializes the parameter.
        /// </summary>
        public override void Initialize()
        {
            // Only the title, buttons and icon are set; the message text is built in Resolve from
            // the current selection.
            this.Title = GraphicsCoreResourceManager.GetString(ResourceId.AssociatedText);
            this.MessageBoxButtons = MessageBoxButtons.YesNo;
            this.MessageBoxIcon = MessageBoxIcon.Exclamation;
        }

        /// <summary>
        /// Resolves the parameter for each action command call.
        /// </summary>
        public override void Resolve()
        {
            // The answer is stored before Done so the calling action can read AllowConversion once
            // this parameter completes.
            var application = GraphicsSingleton.GetInstance().Application;
            var document = application.ActiveDocument;
            this.AllowConversion = this.AskConfirmationToConvert(document);

            this.Done();
        }

        private DialogResult AskConfirmationToConvert(IGraphicDocument document)
        {

            // Both checks always run; a plant item link takes precedence over a label when
            // choosing the message.
            var isSelectedGraphicAssociated = this.IsSelectedGraphicAssociated(document);
            var isSelectedGraphicLabelled = this.IsSelectedGraphicLabelled(document);

            var resultMessage = string.Empty;

            if (isSelectedGraphicAssociated)
            {
                var firstGraphic = document.SelectSet.AssociatedGraphics().Cast<IGraphic>().FirstOrDefault();

                // The name comes from the first associated graphic. If none is found, the text
                // stays empty but the dialog is still shown, because the count check already
                // passed.
                if (firstGraphic != null)
                {
                    resultMessage = this.UpdateMessageWithPlantItemName(
                        GraphicsCoreResourceManager.GetString(ResourceId.AssociatedDetachConfirmation), firstGraphic.ApplicationItem.Name);    
                }
            }
            else if (isSelectedGraphicLabelled)
            {
                resultMessage = GraphicsCoreResourceManager.GetString(ResourceId.LabelDetachConfirmation);
            }

            if (isSelectedGraphicAssociated || isSelectedGraphicLabelled)
            {
                this.DialogResult = this.ShowMessage(resultMessage);

                return this.DialogResult;
            }

            // Without an association or a label, the result is Yes and DialogResult is not
            // updated.
            return DialogResult.Yes;
        }

        private DialogResult ShowMessage(string message)
        {
            return MessageBox.Show(
                message, 
                this.Title, 
                this.MessageBoxButtons, 
                this.MessageBoxIcon);
        }

        private bool IsSelectedGraphicAssociated(IGraphicDocument graphicDocument)
        {
            return graphicDocument.SelectSet.AssociatedGraphicsCount > 0;
        }

        private bool IsSelectedGraphicLabelled(IGraphicDocument graphicDocument)
        {
            // Only the first selected graphic is checked for a label; anything that is not a
            // Graphic counts as unlabelled.
            var firstGraphic = graphicDocument.SelectSet.Graphics().Cast<IGraphic>().FirstOrDefault() as Graphic;

            if (firstGraphic == null)
            {
                return false;
            }

            return firstGraphic.HasLabel();
        }
    }
}
