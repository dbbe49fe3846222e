/*
 * Resolves the application item ID from the item currently selected in the application manager.
 * With a selection, its ID is stored and Done is called. With no selection, the whole action is
 * stopped rather than left waiting for the parameter.
 */
using ActionParameterApplicationItem = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterApplicationItem;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;
using ISPELItem = Valnovex.Spel.SpelItems.ISPELItem;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// Parameter of SymbolMultiPlacement
    /// </summary>
    public class ApplicationItemParameter : ActionParameterApplicationItem
    {
        /// <summary>
        /// resolve the parameter
        /// </summary>
        /// <remarks>
        /// This should not be set as a Overridable method.
        /// </remarks>
        public override void Resolve()
        {
            ISPELItem selectedItem = ItemsManagerFactory.GetAppMgr().SelectedItem;
            if (null != selectedItem)
            {
                ApplicationItemID = selectedItem.ID;
                Done();
            }
            else
            {
                ActualAction.Stop();
            }
        }
    }
}
