/*
 * Resolves the plant item carried into a drag-and-drop associate. DoDragEnter lets the base class
 * handle the drag first. Only when no file names were dragged in does it read the application
 * manager's selection. If that selection is exactly one item of a type the status validation
 * accepts, its ID, tag and type are wrapped in a CompositeItem and stored as ApplicationItem.
 */
using System.Linq;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;
using ActionParameterDDApplicationItem = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterDDApplicationItem;
using IApplicationItem = Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItem;
using IGraphics = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphics;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;
using ISPELItem = Valnovex.Spel.SpelItems.ISPELItem;
using ISPELItemsCollection = Valnovex.Spel.SpelItems.ISPELItemsCollection;
using CompositeItem = CgfEntity.CompositeItem;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// resolve the dd application item for graphics.associateto dd.
    /// this class only handle the AssociateDragDrop action.
    /// </summary>
    public class AssociateDragDropParameter : ActionParameterDDApplicationItem
    {
        /// <summary>
        /// resolve the drag drop item for AssociateToDragDrop action.
        /// </summary>
        public override void DoDragEnter(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            // bCancel keeps whatever value the base call sets; nothing below changes it.
            base.DoDragEnter(objCollection, text, x, y, keyState, out bCancel);

            // not drag the files inside Explorer
            if (text == null || text.Length == 0)
            {
                // get current selected item
                ISPELItemsCollection selectedItems = ItemsManagerFactory.GetAppMgr().SelectedItems;

                // filter is needed here
                if (selectedItems.Count() == 1 && IsRelevantType(selectedItems[0].GetItemTypeName()))
                {
                    ISPELItem item = selectedItems[0];
                    ApplicationItem = new CompositeItem()
                                          {
                                              ID = item.ID,
                                              ItemTag = item.GetItemTag(),
                                              ItemType = item.GetItemTypeName()
                                          };
                }
            }

            // Done is called on every path. When files were dragged, or the selection was not a
            // single relevant item, the action continues with ApplicationItem left as it was.
            Done();
        }

        /// <summary>
        /// check the type for nested items.
        /// </summary>
        private bool IsRelevantType(string typeName)
        {
            return CgfManager.Manager.StatusValidation.IsRelevantType(typeName);
        }
    }
}
