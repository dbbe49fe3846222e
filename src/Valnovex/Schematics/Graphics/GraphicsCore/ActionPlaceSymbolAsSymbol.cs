/*
 * Places a catalogue symbol as a free symbol at the drop coordinates in the active document, with
 * no confirmation and no style. An invalid symbol definition is logged and reported to the user.
 * The action then ends without the base execution, so the selection is not cleared.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Common.UI;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionPlaceSymbolAsSymbol
    public class ActionPlaceSymbolAsSymbol : ActionPlaceSymbol
    {
        public ActionPlaceSymbolAsSymbol()
        {
            ID = ActionNames.PlaceSymbolAsSymbol;
        }

        public override void Execute()
        {
            try
            {
                if (ActionParameterDDSymbolDefinition.SymbolDefinition == null ||
                    ActionParameterDDCoordinates == null)
                {
                    return;
                }

                var application = GraphicsSingleton.GetInstance().Application as IApplication;
                var doc = application.ActiveDocument;
                var symbol = doc.NewChild(Graphic2DType.graphic2dTypeSymbol) as ISymbol;
				if (symbol == null)
				{
					// If the document yields no symbol child, the action ends quietly without the
					// base execution.
					return;
				}

                symbol.Create();
				try
				{
					symbol.Place(ActionParameterDDSymbolDefinition.SymbolDefinition, 
                        ActionParameterDDCoordinates.coordX, ActionParameterDDCoordinates.coordY); 
				}
				catch(SymbolNotValidException exception)
				{
                    Logger.Log(exception);
                    ReportError(GraphicsCoreResourceManager.GetString("UI_SymbolIsNotValid"));
                    return;                    
				}

                // Reached only after a successful placement; ActionPlaceSymbol.Execute then runs
                // and clears the selection set.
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
