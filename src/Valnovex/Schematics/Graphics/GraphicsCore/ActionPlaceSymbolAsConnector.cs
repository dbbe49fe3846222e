/*
 * Places a catalogue symbol as a connector attached to a connection point carried by a
 * drag-and-drop move parameter. Initialize first lets ActionPlaceSymbol collect the symbol
 * definition and coordinates, then takes the first move parameter and fails if there is none.
 * Execute creates a connector in the active document and places it from the symbol definition and
 * the move parameter's connection information. Unlike the plant item version, it applies no style
 * and needs no confirmation.
 */
using System;
using System.IO;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionPlaceSymbolAsConnector
    public class ActionPlaceSymbolAsConnector : ActionPlaceSymbol
    {
        public ActionPlaceSymbolAsConnector()
        {
            ID = ActionNames.PlaceSymbolAsConnector;
        }

        protected ActionParameterDDMove ActionParameterDDMove { get; set; }

        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                if (actionParams == null)
                {
                    return;
                }
                // The base scan runs first, so a missing symbol definition or coordinates fails
                // before the move parameter is looked for.
                base.Initialize(actionParams);
                foreach (var parameter in actionParams)
                {
                    // Null entries are skipped, and the loop stops at the first move parameter.
                    if (parameter == null)
                    {
                        continue;
                    }
                    var actionParameterMove = parameter as ActionParameterDDMove;
                    if (actionParameterMove != null)
                    {
                        ActionParameterDDMove = actionParameterMove;
                        break;
                    }
                }
                if (ActionParameterDDMove == null)
                    throw new ActionParamMissingException("ActionParameterDDMove");
                
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }
        }

        public override void Execute()
        {
            try
            {
                // Coordinates are still required here, although the connector is placed from the
                // connection information rather than from x,y.
                if (ActionParameterDDSymbolDefinition.SymbolDefinition == null ||
                    ActionParameterDDCoordinates == null ||
                    ActionParameterDDMove == null)
                {
                    return;
                }

                var connector = AddConnector();
                if (connector == null)
                {
                    // A document that does not return a connector child counts as a failure; the
                    // exception is logged and rethrown below.
                    throw new InvalidOperationException();
                }
                connector.Create();
                connector.Place(ActionParameterDDSymbolDefinition.SymbolDefinition, ActionParameterDDMove.ConnectionInfo);
                
                base.Execute();
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        #region Private methods

        protected IConnector AddConnector()
        {
            var app = GraphicsSingleton.GetInstance().Application as IApplication;
            var doc = app.ActiveDocument;
            return doc.NewChild(Graphic2DType.graphic2dTypeConnector) as IConnector;
        }

        #endregion
    }
    #endregion
}
