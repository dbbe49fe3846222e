/*
 * Places labels one after another by mouse clicks on existing drawing items. Initialize registers
 * this action as the ActionManager's repetitive action and collects four parameters: the symbol
 * definition passed in, then the mouse move, mouse click graphic and mouse click coordinates
 * parameters from ActionFactory. The mouse move parameter is given the same symbol definition, and
 * its CanBePlaced flag gates Execute. Execute takes the preview's orientation and places the
 * label. It then records the label in the last graphic parameter and, for optional walk-in labels,
 * starts the timer-driven new label action.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionPlaceMouseClickLabel : ActionPlaceLabel
    {
        /// <summary>
        /// Tracks the mouse preview; its CanBePlaced flag gates Execute and its dynamic display
        /// supplies the label orientation.
        /// </summary>
        private ActionParameterMouseMove _actionParameterMouseMove;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionPlaceMouseClickLabel()
        {
            HasDragDrop = false;
            ID = ActionNames.ActionPlaceMouseClickLabel;
            WithCommand = true;
            IsRepetitive = true;
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        //Initialize with no param
        public override void Initialize()
        {
            // Runs the full parameter setup using the symbol definition parameter this action
            // already holds.
            Initialize(new IBaseActionParameter[] { _actionParameterSymbolDefinition });
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                IApplication theApplication = GraphicsSingleton.GetInstance().Application;
                var actionManager = theApplication.ActionManager as ActionManager;
                if (actionManager != null)
                {
                    // Registered before the argument checks, so this action becomes the repetitive
                    // one even if a parameter later turns out to be missing.
                    actionManager.RepetitiveAction = this;
                }

                if (actionParams == null)
                {
                    throw new ActionParamMissingException("actionParams");
                }
                // Only the first array entry is read, and it must be an
                // ActionParameterSelectedSymbolDefinition; any other type throws.
                _actionParameterSymbolDefinition = actionParams[0] as ActionParameterSelectedSymbolDefinition;
                if (_actionParameterSymbolDefinition != null)
                {
                    _actionParameterSymbolDefinition.ActualAction = this;
                    ActionParameters.Add(_actionParameterSymbolDefinition);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedSymbolDefinition");
                }

                _actionParameterMouseMove = (ActionParameterMouseMove)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterMouseMove);
                if (_actionParameterMouseMove != null)
                {
                    _actionParameterMouseMove.ActualAction = this;
                    // Linking the symbol definition lets the mouse move parameter use it while it
                    // tracks the pointer.
                    _actionParameterMouseMove.SelectedSymbolDefinition = _actionParameterSymbolDefinition as ActionParameterSelectedSymbolDefinition;
                    ActionParameters.Add(_actionParameterMouseMove);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseMove");
                }

                // The click graphic parameter is the source from which the base Execute takes the
                // parent, at item 0.
                _actionParameterGraphic = (ActionParameterMouseClickGraphic)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterMouseClickGraphic);
                if (_actionParameterGraphic != null)
                {
                    _actionParameterGraphic.ActualAction = this;
                    ActionParameters.Add(_actionParameterGraphic);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseClickGraphic");
                }

                _actionParameterCoordinates = (ActionParameterMouseClickCoordinates)ActionFactory.GetRegisteredActionParameter(ParameterNames.MouseClickCoordinates);
                if (_actionParameterCoordinates != null)
                {
                    _actionParameterCoordinates.ActualAction = this;
                    ActionParameters.Add(_actionParameterCoordinates);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterMouseClickCoordinates");
                }

                // The symbol definition becomes the current parameter after all four parameters
                // are attached.
                ActualParameter = _actionParameterSymbolDefinition;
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
                IApplication theApplication = GraphicsSingleton.GetInstance().Application;
                var actionManager = theApplication.ActionManager as ActionManager;
                // Without an ActionManager instance no label is placed and no error is raised.
                if (actionManager == null)
                    return;
                if (_actionParameterMouseMove != null && _actionParameterMouseMove.CanBePlaced)
                {
                    var dynamicDisplay = _actionParameterMouseMove.DynamicDisplay as LabelDynamicDisplay;
                    if (dynamicDisplay != null)
                    {
                        // The orientation from the label preview must be copied before
                        // base.Execute, which passes it on to Place.
                        _orientationInfo = dynamicDisplay.OrientationInfo;
                    }
                    
                    base.Execute();
                    // The shared last graphic parameter collects the placed label under its ID for
                    // follow-up actions.
                    var actionParameter = (ActionParameterGraphic)ActionFactory.GetRegisteredActionParameter(ParameterNames.LastGraphic);

                    // Label is read here, after base.Execute has set it.
                    actionParameter.Graphics.Add(Label.ID, Label);                    
                    // Only symbol definitions with the OptionalWalkInLabel placement type start
                    // the timer-driven new label action, which receives the last graphic
                    // parameter.
                    if (_actionParameterSymbolDefinition.SymbolDefinition.PlacementType == PlacementType.OptionalWalkInLabel)
                    {
                        actionManager.StartAction(ActionNames.ActionPlaceNewLabelFromTimer, actionParameter);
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
