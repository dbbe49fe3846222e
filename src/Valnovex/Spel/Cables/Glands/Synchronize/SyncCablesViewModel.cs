/*
 * Shows cables whose glands differ from their reference cable's glands and copies the reference
 * glands onto the cables the user selects. ReadCables runs the query from the subclass's
 * GetCablesFilter and loads every reference cable those cables point to in one more query. It then
 * links each cable to its RefCableItem and keeps only the cables in which HasDifferentGland finds
 * a difference. The selection commands and each cable's IsSelected changes keep SelectionStatus
 * and the Apply button's enabled state in step. ApplyExecute fetches the selected cables again
 * inside one transaction, writes only the sides that SyncSide allows and that differ, saves and
 * commits, then calls ReadCables to rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Filter = SpelUtilities.Filter;
using Factory = Valnovex.Spel.SpelItems.Factory;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    /// <summary>
    /// The Flags values make Both equal Side1 | Side2, which is 3. ChangeGlandIfNeeded tests for
    /// Both or an exact side match rather than testing bits, so None changes nothing.
    /// </summary>
    [Flags]
    public enum SyncSide
    {
        None = 0,
        Side1 = 1,
        Side2 = 2,
        Both = Side1 | Side2
    }

    /// <summary>
    /// Subclasses decide which cables are shown by implementing GetCablesFilter, and returning null
    /// from it leaves the list empty.
    /// </summary>
    abstract class SyncCablesViewModel : WindowViewModel
    {
        public event EventHandler SyncCompleted;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed between the null check and
        /// the call can't leave a null to invoke.
        /// </summary>
        protected virtual void OnSyncCompleted(EventArgs e)
        {
            var handler = SyncCompleted;
            if (!ReferenceEquals(handler, null))
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Passed on to every CableItem and RefCableItem this view model creates.
        /// </summary>
        public ISelectListReadersFactory SelectListReadersFactory { get; private set; }

        /// <summary>
        /// Only ChangeGlandIfNeeded reads this, at apply time. Changing it after loading therefore
        /// affects which sides the next Apply writes, not which cables are listed.
        /// </summary>
        public SyncSide SyncSide
        {
            get { return _SyncSide; }
            set
            {
                if (_SyncSide != value)
                {
                    _SyncSide = value;
                    OnPropertyChanged("SyncSide");
                }
            }
        }
        private SyncSide _SyncSide;

        public bool EnableUserFilters
        {
            get { return _EnableUserFilters; }
            set
            {
                if (_EnableUserFilters != value)
                {
                    _EnableUserFilters = value;
                    OnPropertyChanged("EnableUserFilters");
                }
            }
        }
        private bool _EnableUserFilters;

        /// <summary>
        /// Tri-state value for a select-all check box: true means all selected, false means none
        /// selected, and null means mixed. It starts as false before anything is loaded.
        /// </summary>
        private bool? _SelectionStatus = false;
        public bool? SelectionStatus
        {
            get { return _SelectionStatus; }
            set
            {
                if (_SelectionStatus != value)
                {
                    _SelectionStatus = value;
                    OnPropertyChanged("SelectionStatus");
                }
            }
        }

        public IBOCommon BO { get; private set; }
        public IAppMgr AppMgr { get; private set; }

        /// <summary>
        /// appMgr is required. BO is the same object cast with as, so BO is null when appMgr does
        /// not implement IBOCommon.
        /// </summary>
        public SyncCablesViewModel(IAppMgr appMgr, ISelectListReadersFactory selectListReaderFactory, SyncSide syncSide, bool enableUserFilters)
        {
            if (appMgr == null)
                throw new ArgumentNullException("appMgr", "appMgr is null.");

            AppMgr = appMgr;
            BO = appMgr as IBOCommon;
            SyncSide = syncSide;
            EnableUserFilters = enableUserFilters;
            SelectListReadersFactory = selectListReaderFactory;

            InitializeCommands();
        }

        private void InitializeCommands()
        {
            SelectAll = new DelegateCommand(SelectAllExecute);
            SelectNone = new DelegateCommand(SelectNoneExecute);
            SelectNull = new DelegateCommand(SelectNullExecute);
            SelectDifferent = new DelegateCommand(SelectDifferentExecute);
            SelectUnselectAll = new DelegateCommand(SelectUnselectAllExecute);
        }

        /// <summary>
        /// Example: with three cables of which one is selected, both Any checks are true, so the
        /// status becomes null.
        /// </summary>
        private void RecalculateSelectStatus()
        {
            var someSelected = Cables.Any(c => c.IsSelected);
            var someUnselected = Cables.Any(c => !c.IsSelected);
            if (someSelected && !someUnselected)
            {
                // All selected.
                SelectionStatus = true;
            }
            else if (someUnselected && !someSelected)
            {
                // Nobody is selected.
                SelectionStatus = false;
            }
            else if (Cables.Any())
            {
                // Some selected and some not.
                SelectionStatus = null;
            }
            else
            {
                // No cables, treat it as everybody is unselected.
                SelectionStatus = false;
            }
        }

        /// <summary>
        /// With ignoreNulls true, a side is compared even when the cable's gland there is empty, so
        /// an empty side against a reference gland counts as a difference; with false, empty sides
        /// are skipped. Example: cable side 1 is empty and reference side 1 is "10": true returns
        /// true, while false moves on to side 2. object.Equals makes an empty string and a null ID
        /// unequal. A cable whose RefCableID is the literal "2000" never counts as different. The
        /// first mismatching side returns at once.
        /// </summary>
        private static bool HasDifferentGland(CableItem c, bool ignoreNulls)
        {
            var reference = c.RefCable;

            if (c.RefCableID == "2000")
            {
                return false;
            }
            else
            {
                var isSide1Empty = String.IsNullOrEmpty(c.RefGlandSide1ID);
                if (!isSide1Empty || ignoreNulls)
                {
                    if (!Equals(c.RefGlandSide1ID, reference.RefGlandSide1ID))
                    {
                        return true;
                    }
                }
            }

            var isSide2Empty = String.IsNullOrEmpty(c.RefGlandSide2ID);
            if (!isSide2Empty || ignoreNulls)
            {
                if (!Equals(c.RefGlandSide2ID, reference.RefGlandSide2ID))
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// True when either end has no gland ID. SelectNull uses this to pick cables.
        /// </summary>
        private static bool HasNullSide(CableItem c)
        {
            return String.IsNullOrEmpty(c.RefGlandSide1ID) || String.IsNullOrEmpty(c.RefGlandSide2ID);
        }

        /// <summary>
        /// Returns true only when SyncSide enables this side and the cable's current attribute
        /// differs from newGlandID. The change goes through BO.PropertyChange, and ApplyExecute
        /// adds the cable to the save list when either side returns true.
        /// </summary>
        private bool ChangeGlandIfNeeded(ISPELItem cable, SyncSide side, string propertyName, string newGlandID)
        {
            if (cable == null)
                throw new ArgumentNullException("cable", "cable is null.");
            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentException("propertyName is null or empty.", "propertyName");

            var changed = false;

            // Example: with SyncSide set to Side2, the Side1 call does nothing and returns false
            // while the Side2 call goes ahead; with Both, both calls go ahead.
            if (SyncSide == SyncSide.Both || SyncSide == side)
            {
                if (!cable.Attributes[propertyName].Equals(newGlandID))
                {
                    BO.PropertyChange(cable, propertyName, newGlandID);
                    changed = true;
                }
            }

            return changed;


        }

        /// <summary>
        /// Loading runs in Initialize rather than in the constructor. This way fields that
        /// subclasses set in their own constructors, such as the cable filter, are already assigned
        /// when GetCablesFilter runs.
        /// </summary>
        public override void Initialize()
        {
            ReadCables();
        }

        /// <summary>
        /// The existing collection is reused when there is one, so bindings to Cables keep the same
        /// instance. A null query result leaves the list empty and returns at once. Any failure is
        /// reported through OnExceptionOccured instead of propagating.
        /// </summary>
        protected void ReadCables()
        {
            try
            {
                if (Cables == null)
                    Cables = new ObservableCollection<CableItem>();
                else
                    Cables.Clear();

                var resultCollection = GetFilteredCables();
                if (ReferenceEquals(resultCollection, null))
                    return;

                var allCables = new List<CableItem>();
                foreach (IOrderedDictionary dictionary in resultCollection)
                {
                    // Subscribing here lets a click on any cable's check box re-evaluate whether
                    // Apply can run.
                    var cableItem = new CableItem(dictionary, SelectListReadersFactory, null);
                    cableItem.PropertyChanged += cableItem_PropertyChanged;
                    allCables.Add(cableItem);
                }

                // All reference cables come back from one query. Each one is attached to every
                // cable whose RefCableID equals its SP_ID, so several cables can share one
                // RefCableItem.
                var refCables = GetRequiredRefCables(allCables);
                foreach (IOrderedDictionary dictionary in refCables)
                {
                    var refCable = new RefCableItem(dictionary, SelectListReadersFactory);
                    var cablesToMatchReference =
                        allCables.Where(c => c.RefCableID == refCable.SP_ID);

                    foreach (var cable in cablesToMatchReference)
                    {
                        cable.RefCable = refCable;
                    }
                }

                // Only mismatching cables reach the visible list. Because ignoreNulls is true
                // here, an empty side counts as differing.
                foreach (var c in allCables)
                {
                    if(HasDifferentGland(c, true))
                        Cables.Add(c);
                }

                // The list has just changed, so Apply's enabled state and the select-all status
                // are recomputed.
                WindowButtons.ApplyCommand.RaiseCanExecuteChanged();
                RecalculateSelectStatus();
            }
            catch (Exception e)
            {
                OnExceptionOccured(new ViewModelExceptionEventArgs(e));
            }
        }

        /// <summary>
        /// The dictionary acts as a set, so each distinct reference ID adds one filter item.
        /// Example: cables referencing A, A and B give two SP_ID filters.
        /// </summary>
        private IRetrieveResult GetRequiredRefCables(IEnumerable<CableItem> cablesList)
        {
            var navigtionBuilder = new NavigationXML();
            navigtionBuilder.ItemType("RefCable");
            navigtionBuilder.AddLayoutItems(new[]
            {
                "SP_ID",
                "ItemTag",
                "RefGlandSide1.ItemTag",
                "RefGlandSide2.ItemTag",
                "RefGlandSide1.SP_ID",
                "RefGlandSide2.SP_ID",
                "CableSpecification"
            });

            var processed = new Dictionary<string, string>();
            foreach (var cableItem in cablesList)
            {
                var reference = cableItem.RefCableID;
                if (!processed.ContainsKey(reference))
                {
                    navigtionBuilder.AddFilterItem("SP_ID", "=", reference);
                    processed.Add(reference, reference);
                }
            }

            var result = BO.Retieve(navigtionBuilder.XmlDoc.OuterXml);
            return result;
        }

        /// <summary>
        /// Returns null when the subclass has no filter, which ReadCables treats as nothing to
        /// show. Results are sorted by SP_RefEquipmentID as numbers, in ascending order.
        /// </summary>
        private IRetrieveResult GetFilteredCables()
        {
            var navigationBuilder = new NavigationBuilder("Cable");
            var filter = GetCablesFilter();

            if (ReferenceEquals(filter, null))
                return null;

            navigationBuilder.AddFilter(filter);

            navigationBuilder.AddLayout(new[]
            {
                "SP_ID",
                "ItemTag",
                "RefGlandSide1.ItemTag",
                "RefGlandSide2.ItemTag",
                "SP_RefEquipmentID",
                "RefEquipment.ItemTag",
                "ConnectionSide1PlantItem.ItemTag",
                "ConnectionSide2PlantItem.ItemTag",
                "RefGlandSide1.SP_ID",
                "RefGlandSide2.SP_ID",
                "CableSpecification"
            });

            navigationBuilder.AddOrder(new OrderEntry("SP_RefEquipmentID", OrderType.Ascending, SortType.Numeric));

            var navigationXml = navigationBuilder.GetXml().OuterXml;

            var resultCollection = BO.Retieve(navigationXml);
            return resultCollection;
        }

        /// <summary>
        /// Only IsSelected changes matter here, since CanApply looks at nothing else.
        /// </summary>
        private void cableItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                WindowButtons.ApplyCommand.RaiseCanExecuteChanged();
                RecalculateSelectStatus();
            }
        }

        public ObservableCollection<CableItem> Cables
        {
            get { return _Cables; }
            set
            {
                if (_Cables != value)
                {
                    _Cables = value;
                    OnPropertyChanged("Cables");
                }
            }
        }
        private ObservableCollection<CableItem> _Cables;

        public ICommand SelectAll { get; private set; }
        public ICommand SelectNone { get; private set; }
        public ICommand SelectNull { get; private set; }
        public ICommand SelectDifferent { get; private set; }
        public ICommand SelectUnselectAll { get; private set; }

        private void SelectAllExecute(object o)
        {
            Cables.Each(c => c.IsSelected = true);
            RecalculateSelectStatus();
        }

        private void SelectNoneExecute(object o)
        {
            Cables.Each(c => c.IsSelected = false);
            RecalculateSelectStatus();
        }

        /// <summary>
        /// Selects exactly the cables that have at least one empty side and clears all the others.
        /// </summary>
        private void SelectNullExecute(object o)
        {
            Cables.Each(c => c.IsSelected = HasNullSide(c));
            RecalculateSelectStatus();
        }

        /// <summary>
        /// Uses ignoreNulls false, so only cables whose non-empty sides disagree with the reference
        /// are selected. Cables listed only because of an empty side are cleared.
        /// </summary>
        private void SelectDifferentExecute(object o)
        {
            Cables.Each(c => c.IsSelected = HasDifferentGland(c, false));
            RecalculateSelectStatus();
        }

        /// <summary>
        /// The parameter is the check box state passed as a bool: true selects every cable and
        /// false clears them all.
        /// </summary>
        private void SelectUnselectAllExecute(object obj)
        {
            var selected = (bool)obj;
            if (selected)
            {
                SelectAll.Execute(null);
                return;
            }
            SelectNoneExecute(null);
        }

        /// <summary>
        /// Returns true whenever the transaction finished, whether or not anything was saved, and
        /// false only after an exception. OnBeginProcess and OnFinishProcess bracket the work, and
        /// OnFinishProcess runs even on failure.
        /// </summary>
        public override bool ApplyExecute(object parameter)
        {
            var applied = false;

            try
            {
                AppMgr.BeginTransaction();
                OnBeginProcess(EventArgs.Empty);

                // BO.PropertyChange and SaveItems work on the ISPELItem objects that RetrieveItems
                // returns, so the selected cables are fetched again by SP_ID.
                var selectedCablesIds = Cables.Where(c => c.IsSelected).Select(c => c.SP_ID);
                var filter = new NavigationBuilder("Cable");
                foreach (var id in selectedCablesIds)
                {
                    filter.AddFilter(new Filter("SP_ID", "=", id, NavigationConjunctions.or));
                }
                var filterXml = filter.GetXml().OuterXml;

                var results = BO.RetrieveItems(filterXml);
                var resultsToSave = Factory.CreateSPELItemsCollection();
                foreach (var cable in results)
                {
                    // Single relies on SP_IDs being unique in Cables. Each fetched cable is
                    // matched back to its list entry to find the reference glands to copy.
                    var newReference = Cables.Single(c => c.SP_ID == cable.ID).RefCable;
                    var side1Changed =
                        ChangeGlandIfNeeded(cable, SyncSide.Side1, "SP_RefGlandSide1ID", newReference.RefGlandSide1ID);

                    var side2Changed =
                        ChangeGlandIfNeeded(cable, SyncSide.Side2, "SP_RefGlandSide2ID", newReference.RefGlandSide2ID);

                    var changed = side1Changed || side2Changed;
                    if (changed)
                    {
                        resultsToSave.Add(cable);
                    }
                }

                // Only a non-empty change set is saved and committed. SyncCompleted then fires and
                // the list is reloaded, so cables that now match on both sides drop out. When
                // nothing changed, the transaction is rolled back.
                if (resultsToSave.Any())
                {
                    BO.SaveItems(resultsToSave);
                    AppMgr.CommitTransaction();
                    OnSyncCompleted(EventArgs.Empty);
                    ReadCables();
                }
                else
                {
                    AppMgr.RollBackTransaction();
                }
                applied = true;
            }
            catch (Exception e)
            {
                // This check avoids a rollback when BeginTransaction itself failed or the
                // transaction had already ended.
                if (AppMgr.TransactionInProgress)
                    AppMgr.RollBackTransaction();
                OnExceptionOccured(new ViewModelExceptionEventArgs(e));
            }
            finally
            {
                OnFinishProcess(EventArgs.Empty);
            }
            return applied;
        }

        /// <summary>
        /// Apply is enabled only while at least one listed cable is selected.
        /// </summary>
        public override bool CanApply(object parameter)
        {
            return Cables.Any(c => c.IsSelected);
        }

        public override int HelpTopicID
        {
            get { return 356215; }
        }

        /// <summary>
        /// Returns the filter that picks the cables to list, or null to list none.
        /// </summary>
        public abstract FilterBase GetCablesFilter();
    }
}
