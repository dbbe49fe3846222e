/*
 * Builds the list of selected items to print or export. Resolve walks the application manager's
 * selection and adds to GraphicsId the ID of each item that IsValidForPrinting accepts. It ends
 * with Done when at least one ID was added and stops the action otherwise. Refused items that are
 * not schematic drawings raise a yes/no warning, shown at most once per call, where No stops the
 * whole action.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Valnovex.Spel.BO;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.ApplicationManager;
using SpelUtilities;
using ActionParameterSelectedDocuments = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterSelectedDocuments;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// parameter for action "PrintSelectedDrawings"
    /// </summary>
    /// <remarks>
    /// This should not be set as a Overridable method.
    /// </remarks>
    public class PrintSelectedDocumentsParameter : ActionParameterSelectedDocuments
    {
        /// <summary>
        /// parameter
        /// </summary>
        private SpelUtilities.Resource _resource;

        /// <summary>
        /// parameter
        /// </summary>
        private SpelUtilities.Resource Resource
        {
            get
            {
                // The resource object is fetched on first use and then reused by this parameter
                // instance.
                if (null == _resource)
                {
                    _resource = SpelUtilities.Resource.GetResource(ResourcesCompNames.COA);
                }
                return _resource;
            }
        }

        /// <summary>
        /// resolve all the step for parameter
        /// </summary>
        public override void Resolve()
        {
            bool show = true;
            ISPELItemsCollection selectedItems = ItemsManagerFactory.GetAppMgr().SelectedItems;
            foreach (ISPELItem i in selectedItems)
            {
                if (IsValidForPrinting(i))
                {
                    GraphicsId.Add(i.ID);
                }

                else if (i.GetItemTypeName() != "SchematicDrawing")
                {
                    // Refused schematic drawings are skipped silently; given IsValidForPrinting,
                    // only a SystemReport reaches this branch. Answering Yes clears show, so later
                    // refused items are skipped without asking again.
                    if (show)
                    {
                        DialogResult result = System.Windows.Forms.MessageBox.Show(Resource.GetString(201), Resource.GetString(202), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            show = false;
                        }
                        else
                        {
                            ActualAction.Stop();
                            return;
                        }
                    }
                }
            }

            // Example: a selection of a schematic drawing with no plant item join, a SystemReport
            // and one other item. The first is skipped silently, the second triggers the warning
            // and, after Yes, only the third is added, so Done is called.
            if (GraphicsId.Count > 0)
            {
                Done();
            }
            else
            {
                ActualAction.Stop();
            }
        }

        /// <summary>
        /// Check if the document will be included when print/export
        /// Is not a normal document/is not a Sheet
        /// </summary>
        /// <param name="document">Item to check</param>
        /// <returns>true if the item will be included</returns>
        private bool IsValidForPrinting(ISPELItem document)
        {
            bool valid = true;
            string itemTypeName = document.GetItemTypeName();
            if (itemTypeName == "SchematicDrawing")
            {
                // A schematic drawing whose DocumentSubType index is 5 is accepted at once,
                // without the database query below.
                if ((int)document.Attributes["DocumentSubType"].Index == 5)
                {
                    return valid;
                }

                // only documents associated to a Plant item are exported
                IBOCommon bo = ItemsManagerFactory.GetBOCommon();
                NavigationXML navPlantItemDocJoin = new NavigationXML();
                navPlantItemDocJoin.ItemType("PlantItemDocJoin");
                // Counts PlantItemDocJoin rows whose SP_DocumentID equals this document's ID. One
                // or more rows make the document valid, and any exception during retrieval or
                // counting makes it invalid instead of reaching Resolve.
                navPlantItemDocJoin.AddFilterItem("SP_DocumentID", "=", document.ID, NavigationConjunctions.And);
                try
                {
                    ISPELItemsCollection plantItemDocJoinCollection = bo.RetrieveItems(navPlantItemDocJoin.Xml);
                    valid = plantItemDocJoinCollection.Count() > 0;
                }
                catch { valid = false; }
            }
            else if (itemTypeName == "SystemReport")
            {
                valid = false;
            }
            return valid;
        }
    }
}
