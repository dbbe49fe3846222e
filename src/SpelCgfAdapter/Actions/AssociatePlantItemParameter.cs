/*
 * Lets the user pick the plant item to associate through a find dialog. Resolve filters the
 * finder's view layout by the item type of the single associable selected graphic, or uses the
 * default template when there is none. It limits the finder to one selection and shows it.
 * OnItemFound turns the first found item into ApplicationItem and calls Done; if the dialog
 * returns without that, Resolve stops the action.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;
using SPELFindNET;

using ActionParameterAssociatedApplicationItem = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterAssociatedApplicationItem;
using CompositeItem = CgfEntity.CompositeItem;
using IApplicationItem = Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItem;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;
using SPELItem = Valnovex.Spel.SpelItems.ISPELItem;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// parameter for action "AssociateTo"
    /// </summary>
    /// <remarks>
    /// This should not be set as a Overridable method.
    /// </remarks>
    public class AssociatePlantItemParameter : ActionParameterAssociatedApplicationItem
    {
        /// <summary>
        /// resolve the parameter
        /// </summary>
        public override void Resolve()
        {
            using (Find finder = new Find())
            {
                // set up the layout to filter by the type of the selected graphic
                string filter = GetFilter();

                // set layout
                if (string.IsNullOrEmpty(filter))
                {
                    // GetFilter returns an empty string unless exactly one associable graphic is
                    // selected and its first item exists, so any other selection falls back to the
                    // default template.
                    finder.UsedTemplate = Find.enmViewTemplate.Default;
                }
                else
                {
                    finder.AddViewLayout(filter);
                }

                // set support finder
                finder.OneSelection = true;
                // The handler is attached before ShowFind so that a pick made in the dialog is
                // received. The finder, together with this subscription, is disposed when the
                // using block ends.
                finder.ItemsFound += new Find.ItemsFoundEventHandler(OnItemFound);

                // show the finder, will return whenthe find is complete
                finder.ShowFind();

                // stop the action
                if (null == ApplicationItem)
                {
                    // A null ApplicationItem here means OnItemFound never received a non-empty
                    // result.
                    ActualAction.Stop();
                }
            }
        }

        /// <summary>
        /// get the filter base on the selected graphic
        /// </summary>
        /// <returns>found result</returns>
        private string GetFilter()
        {
            string filter = string.Empty;
            CgfManager cgfManager = CgfManager.Manager;
            if (cgfManager.AssociableSelectedGraphicsCount() == 1)
            {
                IGraphics selectedGraphics = CgfManager.Manager.GetAssociableSelectedGraphics();
                if (null != selectedGraphics)
                {
                    IGraphic selectedGraphic = selectedGraphics.GetItem(0);
                    if (null != selectedGraphic)
                    {
                        filter = selectedGraphic.ApplicationItemType;
                    }
                }
            }
            return filter;
        }

        /// <summary>
        /// The event handler when the user finished to select items in the finder
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void OnItemFound(object sender, ItemsFoundEventArgs e)
        {
            // only single selections set is supported for the demo.
            if (e.FoundItems.Count > 0)
            {
                // Only the first found item is used even if several arrive. An empty result does
                // nothing, which leaves Resolve to stop the action.
                ApplicationItem = new CompositeItem()
                    {
                        ID = e.FoundItems[0].Id,
                        ItemTag = e.FoundItems[0].ItemTag,
                        ItemType = e.FoundItems[0].ItemTypeName
                    };

                Done();
            }
        }
    }
}
