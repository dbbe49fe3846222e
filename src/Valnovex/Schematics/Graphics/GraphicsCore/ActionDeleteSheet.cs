/*
 * Deletes the sheets selected in the active document after the user confirms. Initialize binds the
 * registered delete-sheet confirmation parameter to this action. Execute proceeds only on a Yes
 * answer: it labels the progress display, deletes through the active document and then runs the
 * base execution.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    class ActionDeleteSheet : BaseAction
    {
        private ActionParameterDeleteSheetConfirmation _confirmSheetDeletion;

        public ActionDeleteSheet()
        {
            ID = ActionNames.ActionDeleteSheet;
            IsAutoSave = true;
        }

        public override void Initialize()
        {
            try
            {
                _confirmSheetDeletion = (ActionParameterDeleteSheetConfirmation)ActionFactory.GetRegisteredActionParameter(ParameterNames.ParameterDeleteSheetConfirmation);
                if (_confirmSheetDeletion != null)
                {
                    _confirmSheetDeletion.ActualAction = this;
                    ActionParameters.Add(_confirmSheetDeletion);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDeleteSheetConfirmation");
                }

                ActualParameter = _confirmSheetDeletion;
            }
            catch (Exception e)
            {
               Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                Stop();
                throw;
            }
        }

        public override void Execute()
        {
            try
            {
                // A missing parameter or any answer other than Yes stops the action and returns
                // without calling base.Execute.
                if (_confirmSheetDeletion == null || _confirmSheetDeletion.CanBeDeleted != DialogResult.Yes)
                {
                    Stop();
                    return;
                }

                IApplication application = GraphicsSingleton.GetInstance().Application;
                // The progress text is set before the deletion so it is in place while
                // DeleteSelectedSheets runs.
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteSheetActionName);
                ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteSheetOperationDescription);

                application.ActiveDocument.DeleteSelectedSheets();

                base.Execute();
            }
            catch (Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                throw;
            }
        }
    }
}
