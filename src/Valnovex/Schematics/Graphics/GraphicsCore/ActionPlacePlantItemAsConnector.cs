/*
 * Places a plant item on the active drawing as a connector attached to a connection point, not at
 * free coordinates. Initialize lets the base class read its parameters first and then picks out
 * the drag-and-drop move parameter. Execute passes that parameter's connection information to the
 * new connector. Execute only goes ahead when the placement message was answered Yes and every
 * needed parameter is set. It then creates, places, styles and associates the connector before the
 * base execution runs.
 */
using System;
using System.IO;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Common.UI;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionPlanItemAsConnector
    public class ActionPlacePlantItemAsConnector : ActionPlacePlantItem
    {
        public ActionPlacePlantItemAsConnector()
        {
            ID = ActionNames.PlacePlantItemAsConnector;
        }

        protected IConnectionInfo ConnectionInfo { get; set; }
        protected ActionParameterDDMove ActionParameterDDMove { get; set; }

        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            try
            {
                // A null array returns without running the base initialization, so the move
                // parameter stays unset and Execute later returns early.
                if (actionParams == null)
                {
                    return;
                }
                base.Initialize(actionParams);
                // Only the first move parameter is kept: null entries are skipped and the loop
                // breaks on the first match.
                foreach (var parameter in actionParams)
                {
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
                    throw new ActionParamMissingException("ActionParameterMouseClickGraphic");
            }
            catch(Exception ex)
            {
                // Any failure, including the missing-parameter error, is logged and the action
                // stopped before the exception goes back to the caller.
                Logger.Log(ex);
                Stop();
                throw;
            }
        }        

        /// <summary>
        /// Method to place a plant item wrt connection point or equipment point selected.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Nothing is placed unless the user confirmed placement with Yes, so a No or
                // Cancel leaves the drawing unchanged.
                if (ActionParameterPlacePlantItemMessage == null || 
                    ActionParameterPlacePlantItemMessage.CanBePlaced != System.Windows.Forms.DialogResult.Yes ||
                    ActionParameterDDSymbolDefinition.SymbolDefinition == null ||
                    ActionParameterDDCoordinates == null ||
                    ActionParameterDDMove == null)
                {
                    return;
                }
                
                var connector = AddConnector();
                if (connector == null)
                {
                    // A document that does not yield a connector child counts as a failure, which
                    // is logged and rethrown below, not skipped silently.
                    throw new InvalidOperationException();
                }
                connector.Create();
                connector.Place(ActionParameterDDSymbolDefinition.SymbolDefinition, ActionParameterDDMove.ConnectionInfo);
                connector.ApplyStyle(ActionParameterApplyStyle.GraphicStyle);
                
                // Association and the base execution happen only after Place and ApplyStyle
                // return; an exception from either skips both.
                Associate(connector);
                base.Execute();
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                throw;
            }            
        }

        #region Private methods

        /// <summary>
        /// Asks the active document for a new connector child; the cast gives null if that child is
        /// not an IConnector.
        /// </summary>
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
