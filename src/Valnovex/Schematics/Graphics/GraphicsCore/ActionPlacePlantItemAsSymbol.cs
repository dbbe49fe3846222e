/*
 * Places a plant item as a free symbol at the dropped x,y coordinates once the placement message
 * was answered Yes. A new symbol child of the active document is placed from the symbol definition
 * and styled when a style parameter is present. An invalid definition is logged and reported to
 * the user instead of failing the action. Only a successfully placed symbol is added to the action
 * result and associated.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Common.UI;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionPlacePlantItemAsSymbol
    public class ActionPlacePlantItemAsSymbol : ActionPlacePlantItem
    {
        public ActionPlacePlantItemAsSymbol()
        {
            ID = ActionNames.PlacePlantItemAsSymbol;
        }

        /// <summary>
        /// Method to place a plant item wrt x,y coordinates.
        /// </summary>
        public override void Execute()
        {
            try
            {
                if (ActionParameterPlacePlantItemMessage == null ||
                    ActionParameterPlacePlantItemMessage.CanBePlaced != DialogResult.Yes)
                {
                    return;
                }

                var application = GraphicsSingleton.GetInstance().Application as IApplication;
                var doc = application.ActiveDocument;
				var symbol = doc.NewChild(Graphic2DType.graphic2dTypeSymbol) as ISymbol;
				if (symbol == null)
				{
					// With no symbol child nothing is placed, and the result, association and base
					// execution are all skipped.
					return;
				}
                
                symbol.Create();
				try
				{
					symbol.Place(ActionParameterDDSymbolDefinition.SymbolDefinition,
                        ActionParameterDDCoordinates.coordX, ActionParameterDDCoordinates.coordY);
                    if (ActionParameterApplyStyle != null)
                    {
                        symbol.ApplyStyle(ActionParameterApplyStyle.GraphicStyle);
                    }
				}
				catch(SymbolNotValidException exception)
				{
                    Logger.Log(exception);
                    ReportError(GraphicsCoreResourceManager.GetString("UI_SymbolIsNotValid"));
                    return;
				}
				
                ActionResult.Add(symbol.ID, symbol);
                Associate(symbol);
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
