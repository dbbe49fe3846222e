/*
 * Deletes the active document's selection after the user confirms through
 * ActionParameterDeleteMessage. Initialize fetches that message from the factory and makes it the
 * action's current parameter. Execute proceeds only on a Yes answer, sets the progress labels and
 * deletes with display updates turned off.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class ActionDelete : BaseAction
    {
        private ActionParameterDeleteMessage messageParam;


        public ActionDelete()
        {
            ID = ActionNames.ActionDelete;
            // Deletion changes the document, so the command is marked for auto-save.
            IsAutoSave = true;
        }

        public override void Initialize()
        {
            try
            {
                messageParam = (ActionParameterDeleteMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterDeleteMessage);
                if (messageParam != null)
                {
                    messageParam.ActualAction = this;
                    ActionParameters.Add(messageParam);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDeleteMessage");
                }
                ActualParameter = messageParam;
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                Stop();
                throw;
            }
        }

        public override void Execute()
        {
            try
            {
                // Any answer other than Yes, or a missing message, stops the action and deletes
                // nothing.
                if (messageParam == null ||
                    messageParam.CanBeDeleted != DialogResult.Yes)
                {
                    Stop();
                    return;
                }

                // The application must be a radApplication; any other type throws before anything
                // is deleted.
                var application = GraphicsSingleton.GetInstance().Application as radApplication;
                if (application == null)
                {
                    throw new InvalidOperationException("application is null");
                }
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteActionName);
                ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteOperationDescription);

                // Display updates are turned off for the delete and the base step, and are turned
                // back on once both have finished, whether or not they succeed.
                GraphicServices.UpdateDisplayBehavior(false);
                try
                {
                    application.ActiveDocument.SelectSet.Delete();
                    base.Execute();
                }
                finally
                {
                    GraphicServices.UpdateDisplayBehavior(true);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
