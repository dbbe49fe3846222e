/*
 * Holds the item type names that may be shown, as one process-wide map created on first access;
 * other code checks its keys before adding items to SelectedItems.
 */
using Valnovex.Spel.RDESync.Utils;
namespace Valnovex.Spel.RDESync.SyncBO
{
    sealed class VisibleItemTypesList : CommonDictionary<string, string>
    {
        static volatile VisibleItemTypesList _instance;

        private VisibleItemTypesList() { }
        public static VisibleItemTypesList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VisibleItemTypesList();
                }
                return _instance;
            }
        }
    }
}
