/*
 * Holds one process-wide dictionary of item data keyed by item id, created the first time Instance
 * is read.
 */
using System;
using Valnovex.Spel.RDESync.Utils;

namespace Valnovex.Spel.RDESync.SyncBO
{
    sealed class AllItemsData : CommonDictionary<string, ItemData>
    {
        private static volatile AllItemsData _instance;
        private static object syncRoot = new Object();

        private AllItemsData() { }

        public static AllItemsData Instance
        {
            get
            {
                // Creation happens under a lock, so concurrent first reads get the same instance.
                lock (syncRoot)
                {
                    if (_instance == null)
                        _instance = new AllItemsData();
                }

                return _instance;
            }
        }
    }
}
