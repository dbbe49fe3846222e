/*
 * Lists the cables chosen by a filter fixed at construction, keeping only those whose glands
 * differ from their reference cable.
 */
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    class SyncFilteredCablesViewModel : SyncCablesViewModel
    {
        public FilterBase cablesFilter { get; private set; }

        public SyncFilteredCablesViewModel(IAppMgr appMgr, ISelectListReadersFactory selectListReaderFactory, FilterBase cablesFilter, SyncSide syncSide, bool enableUserFilters)
            : base(appMgr, selectListReaderFactory, syncSide, enableUserFilters)
        {
            this.cablesFilter = cablesFilter;
        }

        /// <summary>
        /// A null filter passed to the constructor gives an empty list.
        /// </summary>
        public override FilterBase GetCablesFilter()
        {
            return cablesFilter;
        }
    }
}
