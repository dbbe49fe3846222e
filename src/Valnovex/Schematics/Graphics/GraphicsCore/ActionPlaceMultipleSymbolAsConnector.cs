/*
 * Places a symbol as a connector on each mouse click. Initialize lets the base class take the
 * selected symbol definition. It then adds the registered connector information parameter and
 * hands it that symbol definition. Execute creates a connector as a child of the active document
 * and places it from the symbol definition and the collected connector info.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Symbol placemen as connector
    /// </summary>    
    public class ActionPlaceMultipleSymbolAsConnector : ActionPlaceMouseClickSymbol
    {
        /// <summary>
        /// Symbol that will be used as connector
        /// </summary>        
        private ActionParameterConnectorInformation _actionParameterConnectorInfo { get; set; }

        /// <summary>
        /// Construcotr
        /// </summary>
        public ActionPlaceMultipleSymbolAsConnector()
        {
            ID = ActionNames.ActionPlaceMultipleSymbolAsConnector;
        }

        /// <summary>
        /// Initialize with no params
        /// </summary>        
        public override void Initialize()
        {
            // The parameterless form passes the parameters currently held. Only position 0 is read
            // by the base class; the connector info is fetched again from ActionFactory.
            Initialize(new IBaseActionParameter[] 
            {
                _actionParameterSelectedSymbolDefinition,
                _actionParameterConnectorInfo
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

                _actionParameterConnectorInfo = (ActionParameterConnectorInformation)ActionFactory.GetRegisteredActionParameter(ParameterNames.ConnectorInformation);
                if (_actionParameterConnectorInfo != null)
                {
                    _actionParameterConnectorInfo.ActualAction = this;
                    // The connector info parameter receives the same symbol definition object, so
                    // both describe the same symbol.
                    _actionParameterConnectorInfo.SymbolDefinition = _actionParameterSelectedSymbolDefinition.SymbolDefinition;
                    ActionParameters.Add(_actionParameterConnectorInfo);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterConnectorInformation");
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
                var theApplication = GraphicsSingleton.GetInstance().Application;
                IGraphicDocument activeDocument = theApplication.ActiveDocument;
                // Nothing is placed until ConnectorInfo has been filled in; a call to Execute
                // before then does nothing.
                if (_actionParameterSelectedSymbolDefinition != null && _actionParameterConnectorInfo != null &&
                    _actionParameterConnectorInfo.ConnectorInfo != null)
                {
                    // The connector is created as a child of the document itself, not of an
                    // existing graphic.
                    IConnector connector = activeDocument.NewChild(Graphic2DType.Connector) as IConnector;
                    if (connector != null)
                    {
                        connector.Create();
                        connector.Place(_actionParameterSelectedSymbolDefinition.SymbolDefinition, _actionParameterConnectorInfo.ConnectorInfo);
                        // base.Execute runs only after Place has returned; an exception from Place
                        // goes to the catch below, which logs and rethrows.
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
