/*
 * Associates the graphics dragged onto a plant item once the user confirms. Initialize takes the
 * dropped item and the moved graphics as its first two parameters. It then adds a confirmation
 * message parameter that holds both. Validate checks that the drop carries an item and graphics.
 * Execute copies them into the base properties and runs the association only on a Yes answer.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionAssociateDragDrop : ActionAssociate
    {
        #region Variables

        /// <summary>
        /// The dropped plant item; Initialize also makes it the action's current parameter.
        /// </summary>
        private ActionParameterDDApplicationItem actionParameterDDApplicationItem;
        private ActionParameterDDMove actionParameterDDMove;
        #endregion

        #region Constructor

        public ActionAssociateDragDrop()
        {
            ID = ActionNames.ActionAssociateDragDrop;
            HasDragDrop = true; 
        }

        #endregion
        #region Public Methods

        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                if (actionParams != null)
                {
                    // The order is fixed: index 0 must be the plant item parameter and index 1 the
                    // move parameter. A wrong type at either index throws, and a null array skips
                    // all wiring.
                    actionParameterDDApplicationItem = actionParams[0] as ActionParameterDDApplicationItem;
                    if (actionParameterDDApplicationItem != null)
                    {
                        actionParameterDDApplicationItem.ActualAction = this;
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterDDApplicationItem");
                    }

                    actionParameterDDMove = actionParams[1] as ActionParameterDDMove;

                    if (actionParameterDDMove != null)
                    {
                        actionParameterDDMove.ActualAction = this;
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterDDMove");
                    }

                    // The confirmation message comes from the action factory, not from the caller,
                    // and it is handed both drop parameters before being added to the action's
                    // parameters.
                    MessageParam = (ActionParameterAssociateMessage)
                                    ActionFactory.GetRegisteredActionParameter(ParameterNames.AssociateMessage);

                    if (MessageParam != null)
                    {
                        MessageParam.ActualAction = this;
                        MessageParam.ActionParameterGraphic = actionParameterDDMove;
                        MessageParam.ActionParameterApplicationItem = actionParameterDDApplicationItem;
                        ActionParameters.Add(MessageParam);
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterAssociateMessage");
                    }

                    ActualParameter = actionParameterDDApplicationItem;
                }
            }
            catch (Exception e)
            {
                // Any failure here is logged, the action is stopped and the exception is rethrown.
                Logger.Log(e, (int) ErrorLevel.Medium);
                Stop();
                throw;
            }
        }
        public override bool Validate()
        {
            // An item counts as present when either its object or its id is set. Unset parameter
            // fields are not checked here.
            if (actionParameterDDApplicationItem != null && string.IsNullOrEmpty(actionParameterDDApplicationItem.ApplicationItemID) &&
                actionParameterDDApplicationItem.ApplicationItem == null)
            {
                throw new ActionParamMissingException("ApplicationItem");
            }
            if (actionParameterDDMove != null && actionParameterDDMove.Graphics == null)
            {
                throw new ActionParamMissingException("actionParameterDDMove");
            }
            return true;
        }
        public override void Execute()
        {
            try
            {
                // Nothing happens unless the user answered Yes to the confirmation. For example, a
                // No leaves Graphics, the item properties and the selection as they were.
                if (MessageParam != null && MessageParam.CanBeAssociated == DialogResult.Yes && actionParameterDDApplicationItem != null && actionParameterDDMove != null)
                {
                    Graphics = actionParameterDDMove.Graphics;
                    // The dropped object is preferred; the id and type are copied only when no
                    // object was dropped.
                    if (actionParameterDDApplicationItem.ApplicationItem != null)
                    {
                        ApplicationItem = actionParameterDDApplicationItem.ApplicationItem;
                    }
                    else if (!string.IsNullOrEmpty(actionParameterDDApplicationItem.ApplicationItemID))
                    {
                        ApplicationItemId = actionParameterDDApplicationItem.ApplicationItemID;
                        ApplicationItemType = actionParameterDDApplicationItem.ApplicationItemType;
                    }

                    base.Execute();
                    // The selection is cleared only after a successful association, because an
                    // exception from base.Execute skips this line.
                    GraphicServices.ClearSelectSet();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
        #endregion
    }
}
