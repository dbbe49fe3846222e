/*
 * Links the drawing element the user has selected to an application item, but only once the user
 * answers Yes to a confirmation prompt. Initialize fetches three registered parameters from
 * ActionFactory: the selected associable graphics, the associated application item and the
 * associate message. It attaches each to this action and adds it to ActionParameters. The message
 * parameter also receives references to the other two. Execute reads the answer, copies the
 * graphic and the item (or its ID and type) into inherited properties, and only then hands control
 * to the base ActionAssociate.Execute.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Action associating a graphics object to an application item
    /// </summary>
    public class ActionAssociateSelectedGraphic : ActionAssociate
    {
        /// <summary>
        /// Supplies the selected drawing element. It is filled in Initialize and read in Execute as
        /// the source of Graphics.
        /// </summary>
        private ActionParameterSelectedAssociableGraphics actionParameterSelectedAssociableGraphics = null;
        /// <summary>
        /// Supplies the target item, either as a resolved object or as an ID and type pair.
        /// </summary>
        private ActionParameterAssociatedApplicationItem actionParameterFindApplicationItem = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionAssociateSelectedGraphic()
        {
            ID = ActionNames.Associate_SelectedGraphics;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // Each lookup follows the same pattern. A missing registration throws
                // ActionParamMissingException, and the catch below turns that into a stopped
                // action, so no later parameter is fetched.
                actionParameterSelectedAssociableGraphics = (ActionParameterSelectedAssociableGraphics)ActionFactory.GetRegisteredActionParameter(ParameterNames.SelectedAssociableGraphics);
                if (actionParameterSelectedAssociableGraphics != null)
                {
                    // Setting ActualAction binds the parameter instance to this action before it
                    // is added to the action's parameter list.
                    actionParameterSelectedAssociableGraphics.ActualAction = this;
                    ActionParameters.Add(actionParameterSelectedAssociableGraphics);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedAssociableGraphics");
                }

                actionParameterFindApplicationItem = (ActionParameterAssociatedApplicationItem)ActionFactory.GetRegisteredActionParameter(ParameterNames.AssociatedApplicationItem);
                if (actionParameterFindApplicationItem != null)
                {
                    actionParameterFindApplicationItem.ActualAction = this;
                    ActionParameters.Add(actionParameterFindApplicationItem);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterAssociatedApplicationItem");
                }

                // The message parameter is fetched last because it is given references to both
                // parameters obtained above.
                MessageParam = (ActionParameterAssociateMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.AssociateMessage);
                if (MessageParam != null)
                {
                    MessageParam.ActualAction = this;
                    MessageParam.ActionParameterGraphic = actionParameterSelectedAssociableGraphics;
                    MessageParam.ActionParameterApplicationItem = actionParameterFindApplicationItem;
                    ActionParameters.Add(MessageParam);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterAssociateMessage");
                }

                // The selected graphics parameter is made the action's current parameter.
                ActualParameter = actionParameterSelectedAssociableGraphics;
            }
            catch (Exception ex)
            {
                // Any setup failure is logged as critical and the action is stopped. The exception
                // is then rethrown unchanged, so the caller still sees it.
                Logger.Log(ex, LogLevel.Critical);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Execute association action
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Association proceeds only when the answer is Yes and a selected graphic is
                // present. Otherwise Execute returns without calling base.Execute, so nothing is
                // linked.
                if (MessageParam != null && MessageParam.CanBeAssociated == DialogResult.Yes
                && actionParameterFindApplicationItem != null
                && actionParameterSelectedAssociableGraphics != null
                && actionParameterFindApplicationItem != null
                && actionParameterSelectedAssociableGraphics.Graphics != null
                && actionParameterFindApplicationItem != null)
                {
                    Graphics = actionParameterSelectedAssociableGraphics.Graphics;

                    // A resolved item object is used when available. Without one, the ID and type
                    // are copied instead and ApplicationItem is left untouched.
                    if (actionParameterFindApplicationItem.ApplicationItem != null)
                    {
                        ApplicationItem = actionParameterFindApplicationItem.ApplicationItem;
                    }
                    else
                    {
                        ApplicationItemId = actionParameterFindApplicationItem.ApplicationItemID;
                        ApplicationItemType = actionParameterFindApplicationItem.ApplicationItemType;
                    }

                    base.Execute();
                }
            }
            catch (Exception ex)
            {
                // Errors during association are logged as critical and rethrown to the caller.
                Logger.Log(ex, LogLevel.Critical);
                throw;
            }
        }
    }
}
