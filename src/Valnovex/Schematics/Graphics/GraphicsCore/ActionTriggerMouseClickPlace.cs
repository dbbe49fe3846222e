/*
 * Starts symbol placement from a catalogue symbol chosen by file path and picks the placement
 * action from the symbol's type. Initialize registers the selected-symbol-definition parameter as
 * the actual parameter. Validate rejects a missing or nonexistent symbol file, then builds a
 * symbol definition for that file and rejects it if it could not be created or is not valid.
 * Execute calls Get on the definition and passes the same parameter to the internal connector,
 * equipment or piping placement action.
 */
using System;
using System.IO;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region Trigger Classes for Place Symbol Action

    internal class ActionTriggerMouseClickPlace : BaseAction
    {
        private ActionParameterSelectedSymbolDefinition _actionParameterSelectedSymbolDefinition;

        public ActionTriggerMouseClickPlace()
        {
            ID = ActionNames.TriggerSymbolSelectMouseClickPlace;
        }

        /// <summary>
        /// Empty override, so the base PreAction is not run.
        /// </summary>
        public override void PreAction()
        {
        }

        public override void Initialize()
        {
            try
            {
                _actionParameterSelectedSymbolDefinition =
                    ActionFactory.GetRegisteredActionParameter(ParameterNames.SelectedSymbolDefinition)
                                as ActionParameterSelectedSymbolDefinition;
                if (_actionParameterSelectedSymbolDefinition != null)
                {
                    _actionParameterSelectedSymbolDefinition.ActualAction = this;
                    ActionParameters.Add(_actionParameterSelectedSymbolDefinition);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedSymbolDefinition");
                }
                ActualParameter = _actionParameterSelectedSymbolDefinition;
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }            
        }

        public override bool Validate()
        {
            if (_actionParameterSelectedSymbolDefinition == null)
            {
                // Validating before Initialize has set the parameter throws rather than returning
                // false.
                throw new ActionParamMissingException("GetSymbol");
            }
            // The path must be non-empty and exist on disk before any definition is built;
            // otherwise the user sees the unassigned-symbol message and validation fails.
            if (string.IsNullOrEmpty(_actionParameterSelectedSymbolDefinition.SymbolFilePath)
                || !File.Exists(_actionParameterSelectedSymbolDefinition.SymbolFilePath))
            {
                ReportError(GraphicsCoreResourceManager.GetString("UI_Err_SymbolNotAssigned"));
                return false;
            }
            // Each validation builds a new definition and stores it on the parameter, replacing
            // any earlier one, so Execute uses the one made by the last Validate.
            InitSymbolDefn();
            if ((_actionParameterSelectedSymbolDefinition.SymbolDefinition == null) ||
                 (false == _actionParameterSelectedSymbolDefinition.SymbolDefinition.IsValid))
            {
                ReportError(GraphicsCoreResourceManager.GetString("UI_SymbolIsNotValid"));
                return false;
            }
            return true;                
        }

        private void InitSymbolDefn()
        {
            // The application is asked for a new symbol definition child pointed at the selected
            // file. If that child is not an ISymbolDefinition, the parameter keeps whatever
            // definition it had, and Validate then judges that one.
            var instance = GraphicsSingleton.GetInstance();
            ISymbolDefinition symbol = instance.Application.NewChild(GraphicDocumentType.graphicDocTypeSymbolDefinition) as ISymbolDefinition;
            if (symbol != null)
            {
                symbol.Filename = _actionParameterSelectedSymbolDefinition.SymbolFilePath;
                _actionParameterSelectedSymbolDefinition.SymbolDefinition = symbol;
            }
        }

        public override void Execute()
        {
            try
            {
                var instance = GraphicsSingleton.GetInstance();
                ActionManager actionManager = instance.Application.ActionManager as ActionManager;
                // Without a concrete ActionManager nothing is started, and the base execution is
                // skipped as well.
                if (actionManager == null)
                {
                    return;
                }

                if (_actionParameterSelectedSymbolDefinition.SymbolDefinition != null)
                {
                    _actionParameterSelectedSymbolDefinition.SymbolDefinition.Get();
                    ActionNames actionName;
                    // SymbolDefinitionType is read only after Get has run on the definition.
                    // Connector symbols and any type not listed start PlaceConnectorOnMouseClick,
                    // equipment starts PlaceAsActiveConnector and piping starts
                    // PlacePipingOnMouseClick.
                    switch (_actionParameterSelectedSymbolDefinition.SymbolDefinition.SymbolDefinitionType)
                    {
                        case SymbolDefinitionType.SymbolDefinitionTypeConnector:
                            actionName = ActionNames.PlaceConnectorOnMouseClick;
                            break;
                        case SymbolDefinitionType.SymbolDefinitionTypeEquipment:
                            actionName = ActionNames.PlaceAsActiveConnector;
                            break;
                        case SymbolDefinitionType.SymbolDefinitionTypePiping:
                            actionName = ActionNames.PlacePipingOnMouseClick;
                            break;
                        default:
                            actionName = ActionNames.PlaceConnectorOnMouseClick;
                            break;
                    }
                    // The same parameter object, carrying the definition, is handed to the started
                    // action.
                    actionManager.StartInternalAction(actionName, _actionParameterSelectedSymbolDefinition);
                }
                // Runs even when there is no definition and no placement action was started.
                base.Execute();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
    }
    #endregion
}
