/*
 * Unlinks every selected drawing item from its plant data in one step, but only after a confirming
 * answer. Initialize takes two registered parameters from ActionFactory, the selected graphics and
 * the confirmation message, and attaches them to this action in that order. It then makes the
 * graphics parameter the current one. Validate lets the action run only when that selection holds
 * at least one graphic. Execute performs the dissociation only when the message parameter reports
 * a Yes answer.
 */
using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionDissociateAllSelected : BaseAction
    {
        #region local attributs

        /// <summary>
        /// Holds the selected graphics to dissociate; Validate and Execute both read its Graphics
        /// collection.
        /// </summary>
        private ActionParameterSelectedDissociateGraphics _graphicsParam;
        /// <summary>
        /// Carries the answer to the dissociate-all prompt as a DialogResult.
        /// </summary>
        private ActionParameterDissociateAllMessage _messageParam;

        #endregion

        ///<summary>Action Dissociate Constructor</summary>
        public ActionDissociateAllSelected()
        {
            ID = ActionNames.ActionDissociateAllSelected;
            IsAutoSave = true;
        }

        /// <summary>
        /// Provide the list of necessary parameters for the action execution
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // A missing registration comes back as null and is turned into
                // ActionParamMissingException, so initialization never goes on with only part of
                // its parameters.
                _graphicsParam = (ActionParameterSelectedDissociateGraphics)ActionFactory.GetRegisteredActionParameter(ParameterNames.DissociateGraphics);
                if (_graphicsParam != null)
                {
                    _graphicsParam.ActualAction = this;
                    ActionParameters.Add(_graphicsParam);
                }
                else
                {
                    //missing parameter
                    throw new ActionParamMissingException("ActionParameterSelectedDissociateGraphics");
                }

                _messageParam = (ActionParameterDissociateAllMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.MessageDissociateAll);
                if (_messageParam != null)
                {
                    _messageParam.ActualAction = this;
                    ActionParameters.Add(_messageParam);
                }
                else
                {
                    //missing parameter
                    throw new ActionParamMissingException("ActionParameterDissociateAllMessage");
                }

                //set the actual parameter
                ActualParameter = _graphicsParam;
            }
            catch (Exception ex)
            {
                // Any failure is logged and the action is stopped before rethrowing, so the caller
                // still receives the original exception.
                Logger.Log(ex, LogCategory.Severity.Error);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Validate if the action can be executed
        /// </summary>
        /// <returns>is valid</returns>
        public override bool Validate()
        {
            // A missing or empty selection yields false; for example, one selected graphic gives
            // Count 1 and the action may run.
            return _graphicsParam != null && _graphicsParam.Graphics != null &&
                    _graphicsParam.Graphics.Count > 0 ? true : false;
        }

        /// <summary>
        /// Run the action
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Any answer other than Yes, such as No or Cancel, skips the dissociation but
                // still reaches base.Execute below.
                if (_messageParam != null && _messageParam.CanBeDissociated == DialogResult.Yes && _graphicsParam != null &&
                    _graphicsParam.Graphics != null)
                {
                    _graphicsParam.Graphics.DissociateAll();
                    // The refresh follows DissociateAll so the drawing is redrawn with the items
                    // in their unlinked state.
                    _graphicsParam.Graphics.Refresh();
                }
                base.Execute();
            }
            catch (Exception ex)
            {                
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
        }
    }
}
