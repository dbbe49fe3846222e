/*
 * Asks whether out-of-date documents should be saved before the action goes on, and stores the
 * answer that CanBeSaved exposes. Initialize stops the action when no documents are given and sets
 * Yes as the default answer. Resolve prompts only when DirtyState is set and reports dirty. It
 * picks one message for several documents and another for a single one. A Cancel answer stops the
 * action, and Done is called either way.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterOutOfDateSaveMessage : ActionParameterMessage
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

        public ActionParameterDirtyState DirtyState
        {
            get;
            set;
        }

        public ActionParameterOutOfDateSaveMessage()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterOutOfDateSaveMessage;
        }

        public override void Initialize()
        {
            // DocumentsId must be set before Initialize runs. When the collection is empty, the
            // action is stopped before the exception is thrown.
            if (DocumentsId.Count == 0)
            {
                ActualAction.Stop();
                throw new ActionParamMissingException("SelectedDocuments");
            }

            Title = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message);
            DialogResult = DialogResult.Yes;
        }

        public override void Resolve()
        {
            if (DocumentsId != null && DirtyState != null && DirtyState.IsDirty())
            {
                if (DocumentsId.Count > 1)
                {
                    Message = GraphicsCoreResourceManager.GetString(ResourceConstants.BatchSaveOutOfDateMessage);
                }
                else
                {
                    Message = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.MsgSaveActiveSheet);
                }

                DialogResult = MessageBox.Show(Message, Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            }

            // When no prompt was shown, the default Yes remains and the action continues.
            if (CanBeSaved == DialogResult.Cancel)
            {
                ActualAction.Stop();
            }

            Done();
        }
    }
}
