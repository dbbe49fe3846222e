/*
 * Lets the user pick a reference cable, then lists the cables whose SP_RefEquipmentID equals that
 * pick's SP_ID. The base filter is null and user filters are always enabled, so the picker's
 * SelectedReferenceCable alone decides what is shown.
 */
using System;
using System.ComponentModel;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Cables.SelectReferenceCable;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    class SyncRefCablesCableViewModel : SyncFilteredCablesViewModel
    {
        public string RefCableID { get; private set; }

        public SelectReferenceCableViewModel SelectReferenceCable { get; private set; }

        public SyncRefCablesCableViewModel(IAppMgr appMgr, ISelectListReadersFactory selectListReaderFactory, SyncSide syncSide, string refCableID)
            : base(appMgr, selectListReaderFactory, null, syncSide, true)
        {
            if (appMgr == null)
                throw new ArgumentNullException("appMgr", "appMgr is null.");

            RefCableID = refCableID;

            SelectReferenceCable = new SelectReferenceCableViewModel(BO, selectListReaderFactory, RefCableID);
            SelectReferenceCable.PropertyChanged += SelectReferenceCable_PropertyChanged;

            // Show Cables reloads the list and can run only once a reference cable has been
            // picked. The picker's property change makes the command re-check this.
            ShowCablesCommand =
                new DelegateCommand(
                    o => ReadCables(),
                    o => EnableUserFilters && SelectReferenceCable.SelectedReferenceCable != null);
        }

        private void SelectReferenceCable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "SelectedReferenceCable")
                ShowCablesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Until a reference cable is picked this returns null, so the first load shows nothing.
        /// </summary>
        public override FilterBase GetCablesFilter()
        {
            if (SelectReferenceCable.SelectedReferenceCable == null)
                return null;
            var equipmentId = SelectReferenceCable.SelectedReferenceCable.SP_ID;
            var filter =
                new Filter("SP_RefEquipmentID", "=", equipmentId);

            return filter;
        }

        public ICommand2 ShowCablesCommand { get; private set; }
    }
}
