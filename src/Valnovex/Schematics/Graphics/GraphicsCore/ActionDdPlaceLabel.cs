/*
 * Places a label that is dropped by drag and drop onto a drawing item. Initialize takes its three
 * parameters by position from the caller and marks itself as their owner. Execute picks up the
 * drag preview's orientation when one is available, then lets the base class place the label.
 * Finally it clears the selection.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionDdPlaceLabel : ActionPlaceLabel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionDdPlaceLabel()
        {
            ID = ActionNames.ActionDdPlaceLabel;
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                // A null array leaves all parameters unset and raises no error here.
                if (actionParams != null)
                {
                    // Positions are fixed: 0 is the symbol definition, 1 the coordinates and 2 the
                    // parent graphic; a wrong type in any slot throws. Unlike the mouse-click
                    // variant, these parameters are not added to ActionParameters.
                    _actionParameterSymbolDefinition = actionParams[0] as ActionParameterDDSymbolDefinition;
                    if (_actionParameterSymbolDefinition != null)
                    {
                        _actionParameterSymbolDefinition.ActualAction = this;
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterDDSymbolDefinition");
                    }

                    _actionParameterCoordinates = actionParams[1] as ActionParameterDDCoordinates;
                    if (_actionParameterCoordinates != null)
                    {
                        _actionParameterCoordinates.ActualAction = this;
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterDDCoordinates");
                    }

                    _actionParameterGraphic = actionParams[2] as ActionParameterGraphic;
                    if (_actionParameterGraphic != null)
                    {
                        _actionParameterGraphic.ActualAction = this;
                    }
                    else
                    {
                        throw new ActionParamMissingException("ActionParameterGraphic");
                    }

                    ActualParameter = _actionParameterSymbolDefinition;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Execute
        /// </summary>        
        public override void Execute()
        {
            try
            {
                // When the parent graphic parameter is a drag-drop move, its label preview
                // supplies the orientation; otherwise the orientation keeps its current value.
                var ddMove = _actionParameterGraphic as ActionParameterDDMove;
                if (ddMove != null)
                {
                    var dynamicDisplay = ddMove.DynamicDisplay as LabelDynamicDisplay;
                    if (dynamicDisplay != null)
                    {
                        _orientationInfo = dynamicDisplay.OrientationInfo;
                    }
                }

                base.Execute();
                // The selection is cleared after placement, so nothing stays selected once the
                // drop is done.
                GraphicServices.ClearSelectSet();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
        }
    }
}
