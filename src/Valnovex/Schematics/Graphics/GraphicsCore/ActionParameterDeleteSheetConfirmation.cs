/*
 * Asks the user to confirm deleting the selected sheets of the active document and stores the
 * Yes/No answer in DialogResult, which CanBeDeleted exposes. Initialize fills in the localized
 * message, the title, the buttons and the warning icon. Resolve then checks that at least one
 * sheet would remain before it shows the prompt. When every sheet is selected, the action is
 * stopped and an error box is shown instead, so no confirmation answer is recorded. Done is called
 * on every path, including failures that are rethrown.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterDeleteSheetConfirmation : ActionParameterMessage
    {
        public DialogResult CanBeDeleted
        {
            get
            {
                return DialogResult;
            }
        }

        public ActionParameterDeleteSheetConfirmation()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterDeleteSheetConfirmation;
        }

        public override void Initialize()
        {
            Message = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.DeleteSheetMsg);
            Title = GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message);
            MessageBoxButtons = MessageBoxButtons.YesNo;
            MessageBoxIcon = MessageBoxIcon.Warning;
        }

        public override void Resolve()
        {
            try
            {
                // Validation runs first, so the prompt is never shown for a deletion that would
                // leave the document with no sheets.
                ValidateSheetDeletion();
                DialogResult = MessageBox.Show(Message, Title, MessageBoxButtons, MessageBoxIcon);
            }
            catch (DeletionOfLastSheetOnDocumentNotAllowedException)
            {
                // ActualAction may be null, so it is checked before stopping. The exception is
                // swallowed here, and DialogResult keeps whatever value it had.
                if (ActualAction != null)
                {
                    ActualAction.Stop();
                }

                ShowError(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.MsgDeleteLastSheet));
            }
            catch (Exception ex)
            {
                if (ActualAction != null)
                {
                    ActualAction.Stop();
                }

                Logger.Log(ex, IGraphicsCore.LogCategory.Error);
                throw;
            }
            finally
            {
                Done();
            }
        }

        private void ValidateSheetDeletion()
        {
            IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
            IGraphicsCore.IGraphicDocument doc = app.ActiveDocument;

            // Example: with 3 sheets and all 3 selected this throws; with 2 of the 3 selected it
            // passes.
            if (doc.SheetsCount == doc.GetSelectedSheets().Count())
            {
                throw new DeletionOfLastSheetOnDocumentNotAllowedException();
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace how the error is displayed. It reuses the Title set
        /// by Initialize.
        /// </summary>
        protected virtual void ShowError(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
