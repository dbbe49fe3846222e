/*
 * Opens the gland synchronization dialog, scoped by the current selection: the type name of the
 * first selected item decides whether GlandSync gets one template cable ID, the whole selection,
 * or no filter at all.
 */
using System.Linq;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Cables.Glands.Synchronize;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Valnovex.Spel.WPF.Utilities;

namespace Valnovex.Spel.Cables.Glands
{
    public class SyncGlandsCommand
    {
        public SyncGlandsCommand()
        {

        }

        public void Run()
        {

            GlandSync glandSync = new GlandSync();
            IAppMgr appMgr = Factory.GetAppMgr();
            if (appMgr.SelectedItems.Any())
            {
                // Only the first selected item is inspected, so a mixed selection is handled by
                // whatever type comes first.
                var selectedItem = appMgr.SelectedItems.First();
                string ItemTypeName = selectedItem.GetItemTypeName();
                if (ItemTypeName == "RefCable")
                {
                    glandSync.SyncRefCables(selectedItem.ID,SyncSide.Both);
                    
                }
                else if (ItemTypeName == "Cable")
                {
                    
                    // When the first item is a Cable, every selected item is passed on, whatever
                    // its own type.
                    glandSync.SyncRefCables(appMgr.SelectedItems);
                }
                else
                {
                    glandSync.SyncRefCables();
                }
            }
            else
            {
                glandSync.SyncRefCables();
            }
        }
    }
}
