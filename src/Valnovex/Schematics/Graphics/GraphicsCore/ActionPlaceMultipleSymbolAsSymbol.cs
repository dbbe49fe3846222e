/*
 * Places a plain symbol at each mouse click position. Initialize lets the base class take the
 * selected symbol definition, then adds the registered mouse move parameter, which is given that
 * definition, and the mouse click coordinates parameter. Execute runs only when the mouse move
 * parameter reports CanBePlaced. It creates a symbol as a child of the active document, places it
 * at the click coordinates and records it as the last moved graphic. A SymbolNotValidException
 * during placement ends the mouse tracking and reports a placement error instead of completing the
 * action.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Symbol placement as simple symbol
    /// </summary>    
    internal class ActionPlaceMultipleSymbolAsSymbol : ActionPlaceMouseClickSymbol
    {
        /// <summary>
        /// Holds the mouse preview state: CanBePlaced gates placement, and ActionTerminate ends
        /// tracking when placement fails.
        /// </summary>
        private ActionParameterMouseMove _actionParameterMouseMove { get; set; }
        /// <summary>
        /// Supplies coordX and coordY, the drawing position that is passed to Place.
        /// </summary>
        private ActionParameterMouseClickCoordinates _actionParameterMouseClickCoordinates { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionPlaceMultipleSymbolAsSymbol()
        {
            ID = ActionNames.ActionPlaceMultipleSymbolAsSymbol;
        }

        /// <summary>
        /// Initialize with no params
        /// </summary>        
        public override void Initialize()
        {
            // The parameterless form passes the parameters currently held. Only position 0 matters
            // to the base class; the other two are fetched again from ActionFactory.
            Initialize(new IBaseActionParameter[] 
            {
                _actionParameterSelectedSymbolDefinition,
                _actionParameterMouseMove,
                _actionParameterMouseClickCoordinates
            });
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                if (actionParams == null)
                {
                    throw new ActionParamMissingException("actionParams");
                }
                //get
                base.Initialize(actionParams);

                //Get the Mouse Move parameter                
                _actionParameterMouseMove = (ActionParameterMouseMove)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterMouseMove);
                if (_actionParameterMouseMove != null)
                {
                    _actionParameterMouseMove.ActualAction = this;
                    // The mouse move parameter gets the symbol definition that base.Initialize has
                    // just stored, so that call must run first.
                    _actionParameterMouseMove.SelectedSymbolDefinition = _actionParameterSelectedSymbolDefinition;
                    ActionParameters.Add(_actionParameterMouseMove);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseMove");
                }

                //Get the coordinates parameter                
                _actionParameterMouseClickCoordinates = (ActionParameterMouseClickCoordinates)ActionFactory.GetRegisteredActionParameter(ParameterNames.MouseClickCoordinates);
                if (_actionParameterMouseClickCoordinates != null)
                {
                    _actionParameterMouseClickCoordinates.ActualAction = this;
                    ActionParameters.Add(_actionParameterMouseClickCoordinates);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseClickCoordinates");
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
                // All three parameters must be present and the preview must allow placement;
                // otherwise Execute does nothing.
                if (_actionParameterSelectedSymbolDefinition != null && _actionParameterMouseClickCoordinates != null &&
                _actionParameterMouseMove != null && _actionParameterMouseMove.CanBePlaced)
                {
                    //get theApplication
                    var theApplication = GraphicsSingleton.GetInstance().Application;
                    //get the active document (may be null)
                    IGraphicDocument activeDocument = theApplication.ActiveDocument;
                    ISymbol symbol = activeDocument != null ? activeDocument.NewChild(Graphic2DType.Symbol) as ISymbol : null;
                    if (symbol != null)
                    {
                        // Create comes before Place, so the symbol exists before it is positioned.
                        symbol.Create();
                        try
                        {
                            symbol.Place(_actionParameterSelectedSymbolDefinition.SymbolDefinition, _actionParameterMouseClickCoordinates.coordX, _actionParameterMouseClickCoordinates.coordY);
                            // Only a RadActionManager records the last moved graphic; with any
                            // other manager type this step is skipped.
                            var actionManager = theApplication.ActionManager as RadActionManager;
                            if (actionManager != null)
                            {
                                actionManager.lastMovedGraphic = symbol;
                            }
                        }
                        catch (SymbolNotValidException ex)
                        {
                            Logger.Log(ex, LogCategory.Severity.Error);
                            // For an invalid symbol, mouse tracking is ended and the error is
                            // shown; the return then skips base.Execute.
                            _actionParameterMouseMove.ActionTerminate();
                            ReportError(GraphicsCoreResourceManager.GetString(ActionCoreErrors.FailDuringPlacement));
                            return;
                        }
                        // Reached only when Place succeeded. Any other exception goes to the outer
                        // catch, which logs and rethrows it.
                        base.Execute();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
        }
    }
}
