/*
 * Converts the selected graphics once the user has confirmed. Initialize fetches the registered
 * selected-graphics and conversion-confirmation parameters, binds both to this action and makes
 * the selection the actual parameter. Execute then checks the confirmation and calls Convert on
 * each selected graphic. Initialize must run before Execute, because Execute reads both fields
 * without null checks.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionConvertGraphic : BaseAction
    {
        private ActionParameterSelectedGraphics _selectedGraphics;
        private ActionParameterConvertDissociateConfirmation _convertConfirmation;

        /// <summary>
        /// Initializer.
        /// </summary>
        public ActionConvertGraphic()
        {
            ID = ActionNames.ActionConvertGraphics;
            IsAutoSave = true;
        }

        /// <summary>
        /// See <see cref="IAction.Initialize"/>
        /// </summary>
        public override void Initialize()
        {
            try
            {
                _selectedGraphics = (ActionParameterSelectedGraphics)ActionFactory.GetRegisteredActionParameter(ParameterNames.ParameterSelectedGraphics);
                if (_selectedGraphics != null)
                {
                    _selectedGraphics.ActualAction = this;
                    ActionParameters.Add(_selectedGraphics);
                }
                else
                {
                    // A missing parameter is thrown inside the try block, so it is logged and the
                    // action is stopped before the exception reaches the caller.
                    throw new ActionParamMissingException("ActionParameterSelectedGraphics");
                }

                _convertConfirmation = (ActionParameterConvertDissociateConfirmation)ActionFactory.GetRegisteredActionParameter(ParameterNames.ParameterConvertConfirmation);
                if (_convertConfirmation != null)
                {
                    _convertConfirmation.ActualAction = this;
                    ActionParameters.Add(_convertConfirmation);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterConvertDissociateConfirmation");
                }

                ActualParameter = _selectedGraphics;
            }
            catch (System.Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// See <see cref="IAction.Execute"/>
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Any answer other than Yes skips conversion but still falls through to
                // base.Execute.
                if (_convertConfirmation.AllowConversion == System.Windows.Forms.DialogResult.Yes)
                {
                    // The foreach casts each selected item to IConvertible, so an item that is not
                    // one throws, and the exception is logged and rethrown below.
                    foreach (IConvertible graphic in _selectedGraphics.Graphics)
                    {
                        graphic.Convert();
                    }
                }
                base.Execute();
            }
            catch (System.Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                throw;
            }
        }
    }
}
