/*
 * Asks for confirmation before saving several documents at once and exposes the answer through
 * CanBeSaved. Initialize rejects an empty document list, stopping the action, and loads a message
 * format and a title with Yes as the default answer. Resolve prompts only when there is more than
 * one document, so a single document is saved without asking. A No answer stops the action.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterBatchSaveMessage : ActionParameterMessage
    {
        public Collection<string> DocumentsId
        {
            get;
            internal set;
        }

        public DialogResult CanBeSaved
        {
            get
            {
                return DialogResult;
            }
        }

        public ActionParameterBatchSaveMessage()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterBatchSaveMessage;
        }

        public override void Initialize()
        {
            if (DocumentsId.Count == 0)
            {
                ActualAction.Stop();
                throw new ActionParamMissingException("SelectedDocuments");
            }

            Message = GraphicsCoreResourceManager.GetString(ResourceConstants.BatchSaveMessage);
            Title = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message);
            DialogResult = DialogResult.Yes;
        }

        public override void Resolve()
        {
            if (DocumentsId != null)
            {
                var documentsCount = DocumentsId.Count;
                if (documentsCount > 1)
                {
                    // The count fills the format's {0} placeholder; for example, three documents
                    // put 3 into the message.
                    DialogResult = MessageBox.Show(string.Format(Message, documentsCount), Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }

            if (CanBeSaved == DialogResult.No)
            {
                ActualAction.Stop();
            }

            Done();
        }
    }
}
