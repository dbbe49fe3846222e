/*
 * Handles a drop of a symbol definition file or an application item onto the drawing and hands it
 * on to the matching insert or connector action. Initialize fetches four registered drop
 * parameters from ActionFactory and attaches them to this action: symbol definition, application
 * item, move and coordinates. Validate checks them. With Ctrl held only an application item is
 * required; otherwise the symbol file must exist and, when dropping is allowed, its loaded
 * definition must be valid. Execute chooses an action name from the Ctrl state, the presence of an
 * item and the symbol definition type. It starts that action through the application's
 * ActionManager, passing the same parameter instances held in these fields.
 */
using System;
using System.IO;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Localization = Valnovex.Schematics.Graphics.Localization.GraphicsCoreResourceManager;

    /// <summary>
    /// The Action to be performed on the Drag & Drop operation from a browser type view or document.
    /// </summary>
    class ActionDragDrop : BaseAction
    {
        /// <summary>
        /// The dropped application item, present either as an object or as an ID.
        /// </summary>
        private ActionParameterDDApplicationItem _actionParameterDDApplicationItem;
        /// <summary>
        /// The dropped symbol file path and its loaded definition.
        /// </summary>
        private ActionParameterDDSymbolDefinition _actionParameterDDSymbolDefinition;
        /// <summary>
        /// Holds the drop state: whether Ctrl was held and whether the drop is allowed.
        /// </summary>
        private ActionParameterDDMove _actionParameterDDMove;
        /// <summary>
        /// The drop position, passed on to every insert or connector action.
        /// </summary>
        private ActionParameterDDCoordinates _actionParameterDDCoordinates;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionDragDrop()
        {
            HasDragDrop = true;
            ID = ActionNames.DragDrop;
        }

        /// <summary>
        /// Pre Action 
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// Validate the input and populate with the correct execution action.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // Lookups run in a fixed order: symbol definition, application item, move,
                // coordinates. The first missing one throws, and the remaining parameters are not
                // fetched.
                _actionParameterDDSymbolDefinition = (ActionParameterDDSymbolDefinition)ActionFactory.GetRegisteredActionParameter(ParameterNames.DDSymbolDefinition);
                if (_actionParameterDDSymbolDefinition != null)
                {
                    _actionParameterDDSymbolDefinition.ActualAction = this;
                    ActionParameters.Add(_actionParameterDDSymbolDefinition);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDDSymbolDefinition");
                }
                _actionParameterDDApplicationItem = (ActionParameterDDApplicationItem)ActionFactory.GetRegisteredActionParameter(ParameterNames.DDApplicationItem);
                if (_actionParameterDDApplicationItem != null)
                {
                    _actionParameterDDApplicationItem.ActualAction = this;
                    ActionParameters.Add(_actionParameterDDApplicationItem);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDDApplicationItem");
                }
                _actionParameterDDMove = (ActionParameterDDMove)ActionFactory.GetRegisteredActionParameter(ParameterNames.DDMove);
                if (_actionParameterDDMove != null)
                {
                    _actionParameterDDMove.ActualAction = this;
                    ActionParameters.Add(_actionParameterDDMove);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDDMove");
                }
                _actionParameterDDCoordinates = (ActionParameterDDCoordinates)ActionFactory.GetRegisteredActionParameter(ParameterNames.DDCoordinates);
                if (_actionParameterDDCoordinates != null)
                {
                    _actionParameterDDCoordinates.ActualAction = this;
                    ActionParameters.Add(_actionParameterDDCoordinates);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDDCoordinates");
                }
                // The symbol definition parameter becomes the action's current parameter.
                ActualParameter = _actionParameterDDSymbolDefinition;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogLevel.Critical);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Validation operations to be performed on 
        /// Drag and Drop of a symbol definition file 
        /// or an application item id.
        /// </summary>
        /// <returns>The status indicating the validity of the DragDrop operation</returns>
        public override bool Validate()
        {
            // Without the move parameter the Ctrl state cannot be read, so an error is reported
            // and the drop is rejected.
            if(_actionParameterDDMove == null)
            {
                ShowParameterMissingException("ActionParameterDDMove");
                return false;
            }
            // With Ctrl held, only the application item parameter is checked and the symbol file
            // is ignored. Without Ctrl, the symbol file check decides the result.
            if (_actionParameterDDMove.WithCtrl)
            {
                if(_actionParameterDDApplicationItem == null)
                {
                    ShowParameterMissingException("ApplicationItem");
                    return false;
                }
            }
            else
            {
                return Validate(_actionParameterDDSymbolDefinition);
            }
            // Reached only on the Ctrl path once the item parameter exists.
            return true;
        }

        /// <summary>
        /// Checks the dropped symbol file. A null path rejects silently, a path to a missing file
        /// reports one of two messages, and when dropping is allowed the loaded definition is
        /// checked as well.
        /// </summary>
        private bool Validate(ActionParameterSymbolDefinition symbolDefnActionParam)
        {
            if (symbolDefnActionParam == null)
            {
                ShowParameterMissingException("ActionParameterDDSymbolDefinition");
                return false;
            }
            if (_actionParameterDDSymbolDefinition.SymbolFilePath == null)
            {
                return false;
            }
            // The message for a missing file depends on the item ID. With a null or empty ID the
            // null-item message is shown; with any other ID, file not found is shown. Either way
            // the drop is rejected.
            if (!File.Exists(_actionParameterDDSymbolDefinition.SymbolFilePath))
            {
                if (string.IsNullOrEmpty(_actionParameterDDApplicationItem.ApplicationItemID))
                {
                    ReportError(Localization.GetString(Localization.ResourceKeys.ApplicationItemNullMessage));
                    return false;
                }
                else
                {
                    ReportError(Localization.GetString(Localization.ResourceKeys.FileNotFoundMessage));
                    return false;
                }
            }
            // The definition itself is checked only when AllowDrop is set. Otherwise an existing
            // file is enough to pass.
            if (_actionParameterDDMove.AllowDrop)
            {
                return Validate(_actionParameterDDSymbolDefinition.SymbolDefinition);
            }
            return true;
        }

		  /// <summary>
		  /// A null definition and one whose IsValid is false both report the same
		  /// SymbolDefinitionNullMessage and reject the drop.
		  /// </summary>
		  private bool Validate(ISymbolDefinition symbolDefn)
		  {
			  if (symbolDefn == null || !symbolDefn.IsValid)
			  {
				  ReportError(Localization.GetString(Localization.ResourceKeys.SymbolDefinitionNullMessage));
				  return false;
			  }
			  return true;
		  }

        /// <summary>
        /// The exception is built only to reuse its message text for ReportError. It is never
        /// thrown.
        /// </summary>
        private void ShowParameterMissingException(string parameterName)
        {
            ActionParamMissingException actionParamMissingException = new ActionParamMissingException(parameterName);
            ReportError(actionParamMissingException.Message);
        }

        /// <summary>
        /// Validated Execution of the Drag and Drop operation based on the parameters.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // The as cast yields null when the manager is not an ActionManager. Every
                // StartAction below checks for that and is skipped.
                IApplication app = GraphicsSingleton.GetInstance().Application;
                ActionManager actionMgr = app.ActionManager as ActionManager;
                // Nothing is started unless the drop is allowed. base.Execute still runs
                // afterwards.
                if (_actionParameterDDMove != null && _actionParameterDDMove.AllowDrop)
                {
                    // A Ctrl drop inserts the item on its own, passing the item and move
                    // parameters. An item counts as present when either its object or its ID is
                    // set.
                    if (_actionParameterDDMove.WithCtrl)
                    {
                        // Only an Application item to work with
                        if (_actionParameterDDApplicationItem != null && (_actionParameterDDApplicationItem.ApplicationItem != null || _actionParameterDDApplicationItem.ApplicationItemID != null) && actionMgr != null)
                        {
                            actionMgr.StartAction(ActionNames.AssociateDragDrop, new IBaseActionParameter[] { _actionParameterDDApplicationItem, _actionParameterDDMove });
                        }
                    }
                    else
                    {
                        // Based on SymbolDefinition's Type and the presence of any Application items, we perform different actions below.
                        if (_actionParameterDDSymbolDefinition != null && _actionParameterDDCoordinates != null && _actionParameterDDSymbolDefinition.SymbolDefinition != null)
                        {
                            // When an item is present, a simple graphic or a basic composite
                            // graphic is inserted together with it. A connector definition starts
                            // no action on this path.
                            if (_actionParameterDDApplicationItem != null && (_actionParameterDDApplicationItem.ApplicationItem != null || _actionParameterDDApplicationItem.ApplicationItemID != null))
                            {
                                if (_actionParameterDDSymbolDefinition.SymbolDefinition.SymbolDefinitionType == SymbolDefinitionType.Symbol && actionMgr != null)
                                {
                                    actionMgr.StartAction(ActionNames.PlaceCatalogPlantItemAsSymbol, new IBaseActionParameter[] { _actionParameterDDApplicationItem, _actionParameterDDSymbolDefinition, _actionParameterDDCoordinates });
                                }
                                if (_actionParameterDDSymbolDefinition.SymbolDefinition.SymbolDefinitionType == SymbolDefinitionType.BasicCompositeGraphic && actionMgr != null)
                                {
                                    // The composite insert also receives the move parameter, which
                                    // the simple insert with an item does not.
                                    actionMgr.StartAction(ActionNames.InsertBasicCompositeGraphicWithAppItem, new IBaseActionParameter[] { _actionParameterDDApplicationItem, _actionParameterDDSymbolDefinition, _actionParameterDDCoordinates, _actionParameterDDMove });
                                }
                            }
                            else
                            {
                                // Without an item, the definition type chooses between a simple
                                // insert, a connector and a composite insert. The tests are
                                // separate ifs, but each compares the same type with a different
                                // value, so at most one action starts.
                                if (_actionParameterDDSymbolDefinition.SymbolDefinition.SymbolDefinitionType == SymbolDefinitionType.Symbol && actionMgr != null)
                                {
                                    actionMgr.StartAction(ActionNames.PlaceItemAsSymbol, new IBaseActionParameter[] { _actionParameterDDSymbolDefinition, _actionParameterDDCoordinates });
                                }
                                if (_actionParameterDDSymbolDefinition.SymbolDefinition.SymbolDefinitionType == SymbolDefinitionType.Connector && actionMgr != null)
                                {
                                    // The connector action receives the move parameter along with
                                    // the definition and coordinates.
                                    actionMgr.StartAction(ActionNames.PlaceItemAsConnector, new IBaseActionParameter[] { _actionParameterDDSymbolDefinition, _actionParameterDDCoordinates, _actionParameterDDMove });
                                }
                                if (_actionParameterDDSymbolDefinition.SymbolDefinition.SymbolDefinitionType == SymbolDefinitionType.BasicCompositeGraphic && actionMgr != null)
                                {
                                    actionMgr.StartAction(ActionNames.InsertBasicCompositeGraphic, new IBaseActionParameter[] { _actionParameterDDSymbolDefinition, _actionParameterDDCoordinates, _actionParameterDDMove });
                                }
                            }
                        }
                    }
                }
                // Runs whether or not a follow-on action was started, including when the drop was
                // not allowed.
                base.Execute();
            }
            catch (Exception ex)
            {
                // Failures while starting actions are logged as critical and rethrown.
                Logger.Log(ex, LogLevel.Critical);
                throw;
            }
         }
    }
}
