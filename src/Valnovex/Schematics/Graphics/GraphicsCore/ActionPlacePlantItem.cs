/*
 * Shared base for placing a plant item on the drawing by drag and drop. Initialize sorts the
 * caller's parameters by type into the application item, symbol definition and coordinates slots,
 * and requires all three. It then adds the registered place-plant-item message and apply-style
 * parameters, linking the message to the application item. Validate rejects an application item
 * with neither ID nor object, a symbol definition with neither file path nor definition, and empty
 * coordinates. Subclasses call Associate to link a placed graphic to the plant item, and Execute
 * finishes by clearing the selection.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionPlacePlantItem : BaseAction
    {
        /// <summary>
        /// Application Item
        /// </summary>
        protected ActionParameterDDApplicationItem ActionParameterDDApplicationItem { get; set; }

        /// <summary>
        /// Symbol definition for symbol
        /// </summary>
        protected ActionParameterDDSymbolDefinition ActionParameterDDSymbolDefinition { get; set; }

        /// <summary>
        /// Mouse cordinates
        /// </summary>
        protected ActionParameterDDCoordinates ActionParameterDDCoordinates { get; set; }

        /// <summary>
        /// Place Plant Item parameter
        /// </summary>
        protected ActionParameterPlacePlantItemMessage ActionParameterPlacePlantItemMessage { get; set; }

        /// <summary>
        /// Apply Style parameter
        /// </summary>
        protected ActionParameterApplyStyle ActionParameterApplyStyle { get; set; }

        protected ActionPlacePlantItem()
        {
            IsAutoSave = true;
            // ActionResult starts as an empty Graphics collection rather than null.
            ActionResult = new Graphics();
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            // A null array ends Initialize without error and leaves ActualParameter unset.
            if (actionParams == null) return;
            InitializeParams(actionParams);

            // The application item becomes the current parameter once InitializeParams has
            // succeeded.
            ActualParameter = ActionParameterDDApplicationItem;
        }

        /// <summary>
        /// Initialize parameters
        /// </summary>
        /// <param name="actionParams"></param>
        private void InitializeParams(IBaseActionParameter[] actionParams)
        {
            try
            {
                //Get the parameter from the list of registered ActionParameter
                foreach (IBaseActionParameter actionParamsItem in actionParams)
                {
                    // Parameters are matched by type, not position, so the caller may pass them in
                    // any order, and items of other types are ignored. If two items share a type,
                    // the later one fills the property, but both are added to ActionParameters.
                    var actionParameterDDApplicationItem = actionParamsItem as ActionParameterDDApplicationItem;
                    if (actionParameterDDApplicationItem != null)
                    {
                        actionParameterDDApplicationItem.ActualAction = this;
                        ActionParameterDDApplicationItem = actionParameterDDApplicationItem;
                        ActionParameters.Add(ActionParameterDDApplicationItem);
                    }

                    var actionParameterDDSymbolDefinition = actionParamsItem as ActionParameterDDSymbolDefinition;
                    if (actionParameterDDSymbolDefinition != null)
                    {
                        actionParameterDDSymbolDefinition.ActualAction = this;
                        ActionParameterDDSymbolDefinition = actionParameterDDSymbolDefinition;
                        ActionParameters.Add(ActionParameterDDSymbolDefinition);
                    }

                    var actionParameterDDCoordinates = actionParamsItem as ActionParameterDDCoordinates;
                    if (actionParameterDDCoordinates != null)
                    {
                        actionParameterDDCoordinates.ActualAction = this;
                        ActionParameterDDCoordinates = actionParameterDDCoordinates;
                        ActionParameters.Add(ActionParameterDDCoordinates);
                    }
                }

                // The required slots are checked in the order coordinates, symbol definition,
                // application item; the first one missing in that order names the exception.
                if (ActionParameterDDCoordinates == null)
                {
                    throw new ActionParamMissingException("ActionParameterDDCoordinates");
                }

                if (ActionParameterDDSymbolDefinition == null)
                {
                    throw new ActionParamMissingException("ActionParameterDDSymbolDefinition");
                }

                if (ActionParameterDDApplicationItem == null)
                {
                    throw new ActionParamMissingException("ActionParameterDDApplicationItem");
                }

                //Get the PlacePlantItemMessage parameter
                ActionParameterPlacePlantItemMessage = (ActionParameterPlacePlantItemMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.PlacementMessage);
                if (ActionParameterPlacePlantItemMessage != null)
                {
                    ActionParameterPlacePlantItemMessage.ActualAction = this;
                    // The message parameter is given the application item, so it refers to the
                    // same plant item that is being placed.
                    ActionParameterPlacePlantItemMessage.ActionParameterApplicationItem = ActionParameterDDApplicationItem;
                    ActionParameters.Add(ActionParameterPlacePlantItemMessage);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterPlacePlantItemMessage");
                }

                //Get the ApplyStyle parameter
                ActionParameterApplyStyle = (ActionParameterApplyStyle)ActionFactory.GetRegisteredActionParameter(ParameterNames.ApplyStyle);
                if (ActionParameterApplyStyle != null)
                {
                    ActionParameterApplyStyle.ActualAction = this;
                    ActionParameters.Add(ActionParameterApplyStyle);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterApplyStyle");
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the action is stopped before the exception is rethrown
                // to Initialize's caller.
                Logger.Log(ex, LogCategory.Severity.Error);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Check parameters are valid
        /// </summary>
        /// <returns></returns>        
        public override bool Validate()
        {
            string exceptionMsg = null;
            // Each check fails only when both alternatives are missing; for example, an
            // application item with an empty ID but an ApplicationItem object passes.
            if (ActionParameterDDApplicationItem != null && string.IsNullOrEmpty(ActionParameterDDApplicationItem.ApplicationItemID) && ActionParameterDDApplicationItem.ApplicationItem == null)
            {
                exceptionMsg = "ApplicationItem";
            }
            if (ActionParameterDDSymbolDefinition != null && ActionParameterDDSymbolDefinition.SymbolFilePath == null && ActionParameterDDSymbolDefinition.SymbolDefinition == null)
            {
                exceptionMsg = "GetSymbol";
            }
            // Coordinates are judged by their string form, and an empty ToString result counts as
            // missing.
            if (ActionParameterDDCoordinates != null && string.IsNullOrEmpty(ActionParameterDDCoordinates.ToString()))
            {
                exceptionMsg = "GetCoordinates";
            }
            // Only one name is thrown; when several checks fail, the last failing one sets the
            // message. If every check passes, the method returns true.
            if (!string.IsNullOrEmpty(exceptionMsg))
            {
                throw new ActionParamMissingException(exceptionMsg);
            }
            return true;
        }

        /// <summary>
        /// Associates the object
        /// </summary>        
        protected void Associate(IGraphic graphic)
        {
            // A null graphic is ignored without error.
            if (graphic == null) return;

            // The ApplicationItem object is preferred; the ID and type pair is used only when no
            // object is present.
            if (ActionParameterDDApplicationItem.ApplicationItem != null)
            {
                graphic.Associate(ActionParameterDDApplicationItem.ApplicationItem);
            }
            else
            {
                graphic.Associate(ActionParameterDDApplicationItem.ApplicationItemID,
                    ActionParameterDDApplicationItem.ApplicationItemType);
            }

            // The graphic is refreshed after either form of association.
            graphic.Refresh();
        }

        /// <summary>
        /// Execution of the action
        /// </summary>
        public override void Execute()
        {
            base.Execute();
            // Clearing after base.Execute leaves nothing selected once placement completes.
            GraphicServices.ClearSelectSet();
        }
    }
}
