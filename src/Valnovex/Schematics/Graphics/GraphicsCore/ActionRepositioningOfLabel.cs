/*
 * Moves a label graphic to a point the user clicks. Initialize takes the label from the first
 * supplied parameter and registers two more parameters from the action factory. The first is a
 * move-display parameter bound to that label, which becomes the actual parameter; the second is a
 * mouse-click coordinates parameter. Execute moves the label to the clicked coordinates when it is
 * a Graphic2D, then runs the base execution.
 */
using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionRepositioningOfLabel
    public class ActionRepositioningOfLabel : BaseAction
    {
        private ActionParameterGraphic _actionParameterGraphic;
        private ActionParameterMoveGraphicDisplay _actionParameterMoveGraphicDisplay;
        private ActionParameterMouseClickCoordinates _actionParameterCoordinates;

        public ActionRepositioningOfLabel()
        {
            ID = ActionNames.RepositioningOfLabel;
            WithCommand = true;
            IsAutoSave = true;
        }
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                if (actionParams == null)
                {
                    // Unlike the placement actions, a null array is an error here; it is logged,
                    // the action stopped, and the exception rethrown.
                    throw new ActionParamMissingException("actionParams");
                }
                // The first parameter must carry the label, and only its first graphic is used,
                // both here and in Execute.
                _actionParameterGraphic = actionParams[0] as ActionParameterGraphic;
                _actionParameterMoveGraphicDisplay = ActionFactory.GetRegisteredActionParameter(ParameterNames.MoveGraphicDisplay) as ActionParameterMoveGraphicDisplay;
                if (_actionParameterMoveGraphicDisplay != null)
                {
                    _actionParameterMoveGraphicDisplay.ActualAction = this;
                    _actionParameterMoveGraphicDisplay.Graphic = _actionParameterGraphic.Graphics.GetItem(0);
                    // The move display is added before the click coordinates, so the parameters
                    // appear in that order in ActionParameters.
                    ActionParameters.Add(_actionParameterMoveGraphicDisplay);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMoveGraphicDisplay");
                }

                _actionParameterCoordinates = ActionFactory.GetRegisteredActionParameter(ParameterNames.GetMouseClickCoordinates) as ActionParameterMouseClickCoordinates;
                if (_actionParameterCoordinates != null)
                {
                    _actionParameterCoordinates.ActualAction = this;
                    ActionParameters.Add(_actionParameterCoordinates);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseClickCoordinates");
                }
                // Set only after both parameters are registered, so a failure to find either
                // leaves the actual parameter unchanged.
                ActualParameter = _actionParameterMoveGraphicDisplay;
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Moves the label to the clicked coordinates.
        /// </summary>
        public override void Execute()
        {
            try
            {
                var labelInterface = _actionParameterGraphic.Graphics.GetItem(0) as Graphic2D;
                // A first graphic that is not a Graphic2D stays where it is, but the base
                // execution still runs.
                if (labelInterface != null)
                    labelInterface.MoveTo(_actionParameterCoordinates.coordX, _actionParameterCoordinates.coordY);                
                base.Execute();
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
    }
    #endregion    
}
