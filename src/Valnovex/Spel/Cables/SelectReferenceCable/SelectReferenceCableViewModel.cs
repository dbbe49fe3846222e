/*
 * Backs a dialog for picking a reference cable. Four select lists, read once from the "RefCable"
 * reader, act as filters, and FillRefernceCablesCommand queries the business object for reference
 * cables that match the chosen filters. Changing any filter clears the result list, which lets the
 * next fill query again, while an unchanged non-empty list is kept. A preselected cable passed to
 * the constructor is loaded alone and selected. Choosing a cable copies its CableFormation value
 * into SelectedCableInformation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;

using Valnovex.Spel.BO.Common;
using Valnovex.Spel.WPF.Utilities;
using SpelUtilities;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.Cables.SelectReferenceCable
{
    /// <summary>
    /// This is the ViewModel class for a <see cref="SelectReferenceCable"/> view.
    /// </summary>
    /// <seealso cref="ViewModelBase"/>
    public class SelectReferenceCableViewModel :
        ViewModelBase
    {
        /// <summary>
        /// True only while the list holds just the cable loaded for the constructor's preselection.
        /// It lets FillReferenceCablesExecute query even though the list is not empty, and the
        /// first fill resets it.
        /// </summary>
        private bool _ListContainsSelectedCableOnly;

        /// <summary>
        /// A private field to support the public <see cref="ReferenceCables"/> property.
        /// </summary>
        private ObservableCollection<RefCableReader> _ReferenceCables;

        /// <summary>
        /// A private field to support the public <see cref="SelectedConductorArrangement"/> property.
        /// </summary>
        private SelectListEntry _SelectedConductorArrangement;

        /// <summary>
        /// A private field to support the public <see cref="SelectedCableSpecification"/> property.
        /// </summary>
        private SelectListEntry _SelectedCableSpecification;

        /// <summary>
        /// A private field to support the public <see cref="SelectedConductorSize"/> property.
        /// </summary>
        private SelectListEntry _SelectedConductorSize;

        /// <summary>
        /// A private field to support the public <see cref="SelectedCableCategory"/> property.
        /// </summary>
        private SelectListEntry _SelectedCableCategory;

        /// <summary>
        /// A private field to support the public <see cref="SelectedReferenceCable"/> property.
        /// </summary>
        private RefCableReader _SelectedReferenceCable;

        /// <summary>
        /// A private field to support the public <see cref="SelectedCableInformation"/> property.
        /// </summary>
        private string _SelectedCableInformation;

        /// <summary>
        /// Gets the business object.
        /// </summary>
        /// <value>The business object.</value>
        public IBOCommon BO { get; private set; }

        /// <summary>
        /// Gets the available cable categories.
        /// </summary>
        /// <value>The cable categories.</value>
        public IEnumerable<SelectListEntry> CableCategories { get; private set; }

        /// <summary>
        /// Gets the available conductor sizes.
        /// </summary>
        /// <value>The conductor sizes.</value>
        public IEnumerable<SelectListEntry> ConductorSizes { get; private set; }

        /// <summary>
        /// Gets the available cable specifications.
        /// </summary>
        /// <value>The cable specifications.</value>
        public IEnumerable<SelectListEntry> CableSpecifications { get; private set; }

        /// <summary>
        /// Gets the available conductor arrangements.
        /// </summary>
        /// <value>The conductor arrangements.</value>
        public IEnumerable<SelectListEntry> ConductorArrangements { get; private set; }

        /// <summary>
        /// Gets or sets the reference cables.
        /// </summary>
        public ObservableCollection<RefCableReader> ReferenceCables
        {
            get { return (_ReferenceCables); }
            set
            {
                // Reference comparison: only assigning a different collection instance notifies
                // here; the ObservableCollection reports added or cleared items itself.
                if (!Object.ReferenceEquals(_ReferenceCables, value))
                {
                    _ReferenceCables = value;
                    OnPropertyChanged("ReferenceCables");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected conductor arrangement.
        /// </summary>
        public SelectListEntry SelectedConductorArrangement
        {
            get { return (_SelectedConductorArrangement); }
            set
            {
                if (!Object.ReferenceEquals(_SelectedConductorArrangement, value))
                {
                    _SelectedConductorArrangement = value;
                    // Clearing the results when a filter changes empties the list, so the next
                    // fill is not stopped by its Count check and runs the query with the new
                    // filter. ReferenceCables must already exist, which the constructor
                    // guarantees.
                    ReferenceCables.Clear();
                    OnPropertyChanged("SelectedConductorArrangement");
                }
            }
        }


        /// <summary>
        /// Gets or sets the selected cable specification.
        /// </summary>
        public SelectListEntry SelectedCableSpecification
        {
            get { return (_SelectedCableSpecification); }
            set
            {
                if (!Object.ReferenceEquals(_SelectedCableSpecification, value))
                {
                    _SelectedCableSpecification = value;
                    ReferenceCables.Clear();
                    OnPropertyChanged("SelectedCableSpecification");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected conductor size.
        /// </summary>
        public SelectListEntry SelectedConductorSize
        {
            get { return (_SelectedConductorSize); }
            set
            {
                if (!Object.ReferenceEquals(_SelectedConductorSize, value))
                {
                    _SelectedConductorSize = value;
                    ReferenceCables.Clear();
                    OnPropertyChanged("SelectedConductorSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected cable category.
        /// </summary>
        public SelectListEntry SelectedCableCategory
        {
            get { return (_SelectedCableCategory); }
            set
            {
                if (!Object.ReferenceEquals(_SelectedCableCategory, value))
                {
                    _SelectedCableCategory = value;
                    // The category filter clears the list the same way, so a change to any of the
                    // four filters forces a new query on the next fill.
                    ReferenceCables.Clear();
                    OnPropertyChanged("SelectedCableCategory");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected reference cable.
        /// </summary>
        public RefCableReader SelectedReferenceCable
        {
            get { return (_SelectedReferenceCable); }
            set
            {
                if (!Object.ReferenceEquals(_SelectedReferenceCable, value))
                {
                    _SelectedReferenceCable = value;
                    // The selection is announced before the information text, and the text is then
                    // derived from the new cable; a null selection clears the text to an empty
                    // string.
                    OnPropertyChanged("SelectedReferenceCable");
                    if (_SelectedReferenceCable == null)
                    {
                        SelectedCableInformation = String.Empty;
                        return;
                    }
                    // String.Empty as the default keeps ToString from failing when the cable has
                    // no CableFormation value, for example when it is null or DBNull.
                    SelectedCableInformation = _SelectedReferenceCable.GetValue("CableFormation", String.Empty).ToString();                    
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected cable information.
        /// </summary>
        public string SelectedCableInformation
        {
            get { return (_SelectedCableInformation); }
            set
            {
                // String inequality compares by value, so setting the same text twice raises the
                // event only once.
                if (_SelectedCableInformation != value)
                {
                    _SelectedCableInformation = value;
                    OnPropertyChanged("SelectedCableInformation");
                }
            }
        }

        /// <summary>
        /// This is the layout for the cables reference object to read.
        /// </summary>
        private string[] _RefCablesLayout = new string[] { "SP_ID", "ItemTag", "CableFormation" };

        /// <summary>
        /// The contructor.
        /// </summary>
        /// <param name="bo"> The Business Object</param>
        /// <param name="selectListReaderfactory"> The SelectListSelectList Readers</param>
        /// <param name="selectedRefCable"> The preselected Referencecable SpId</param>
        public SelectReferenceCableViewModel(IBOCommon bo, ISelectListReadersFactory selectListReaderfactory, string selectedRefCable)
        {
            // Both dependencies are checked before any use, because InitializeSelectLists and the
            // preselection query below need them.
            if (bo == null)
            {
                throw new ArgumentNullException("bo", "bo is null.");
            }

            if (selectListReaderfactory == null)
            {
                throw new ArgumentNullException("selectListReaderfactory", "selectListReaderfactory is null.");
            }

            this.BO = bo;
            // Order matters: the select lists are read first, and ReferenceCables must be created
            // before the preselected cable is added to it.
            InitializeSelectLists(selectListReaderfactory);
            ReferenceCables = new ObservableCollection<RefCableReader>();

            if ( !String.IsNullOrEmpty(selectedRefCable))
            {
                // No filter is selected yet, so CreateNavigationBuilder contributes only the
                // "RefCable" query and its layout, and the SP_ID filter narrows it to the one
                // preselected cable.
                NavigationBuilder navBuilder = CreateNavigationBuilder();
                navBuilder.AddFilter(new Filter("SP_ID", "=", selectedRefCable));
                ISPELItem item = bo.RetrieveItem(navBuilder.GetXml().OuterXml);
                RefCableReader cable = new RefCableReader(item);
                ReferenceCables.Add(cable);
                // Selecting the cable also fills SelectedCableInformation from its CableFormation
                // value.
                SelectedReferenceCable = cable;
                // Marks the one-item list as a preselection so the first fill still runs the
                // query.
                _ListContainsSelectedCableOnly = true;
            }

            // The command wraps FillReferenceCablesExecute and ignores its parameter.
            this.FillRefernceCablesCommand = new DelegateCommand(o => FillReferenceCablesExecute());

        }

        /// <summary>
        /// Initializes the select lists.
        /// </summary>
        /// <param name="selectListReaderfactory">The selectListReaderfactory.</param>
        private void InitializeSelectLists(ISelectListReadersFactory selectListReaderfactory)
        {
            if (selectListReaderfactory == null)
            {
                throw new ArgumentNullException("selectListReaderfactory", "selectListReaderfactory is null.");
            }
            
            // All four lists come from the "RefCable" reader, the same item type the query
            // targets; only the category list is read with true as the second argument.
            ISelectListReader reader = selectListReaderfactory.GetReader("RefCable");
            this.CableSpecifications = reader.GetSelectList("CableSpecification", false);
            this.ConductorSizes = reader.GetSelectList("ConductorSize", false);
            this.ConductorArrangements = reader.GetSelectList("ConductorArrangement", false);
            this.CableCategories = reader.GetSelectList("CableCategory", true);               
        }

        /// <summary>
        /// Fills the reference cables that match the selected filters.
        /// </summary>
        private void FillReferenceCablesExecute()
        {
            // Skips the query when the list already holds results of an earlier fill and no filter
            // has changed since. Example: after the preselection the flag is true and Count is 1,
            // so the query runs. After that fill the flag is false, so a second fill showing 12
            // results returns at once, while a fill that found nothing leaves Count at 0 and
            // queries again.
            if (!_ListContainsSelectedCableOnly && ReferenceCables.Count > 0)
            {
                return;
            }

            NavigationBuilder navBuilder = CreateNavigationBuilder();

            // The query is sent as the outer XML text of the built navigation document.
            ISPELItemsCollection items = this.BO.RetrieveItems(navBuilder.GetXml().OuterXml);

            // Clearing before adding replaces the previous contents, including a preselected
            // cable, with the new results.
            ReferenceCables.Clear();

            foreach (ISPELItem item in items)
            {
                ReferenceCables.Add(new RefCableReader(item));
            }

            _ListContainsSelectedCableOnly = false;
        }

        /// <summary>
        /// Create the Navigation for the Reference Cable Query
        /// </summary>
        /// <returns>The NavigationBuilder</returns>
        private NavigationBuilder CreateNavigationBuilder()
        {
            NavigationBuilder navBuilder = new NavigationBuilder("RefCable");
            
            // A filter is added only for a chosen entry with a non-empty Value, and it compares
            // the attribute with the entry's Index, not its Value; when nothing is chosen, only
            // the layout is added.
            if (!object.ReferenceEquals(this.SelectedCableCategory, null) && this.SelectedCableCategory.Value.Length > 0)
            {
                navBuilder.AddFilter(new Filter("CableCategory", "=", this.SelectedCableCategory.Index.ToString(), NavigationConjunctions.NONE));
            }
            if (!object.ReferenceEquals(this.SelectedConductorArrangement, null) && this.SelectedConductorArrangement.Value.Length > 0)
            {
                navBuilder.AddFilter(new Filter("ConductorArrangement", "=", this.SelectedConductorArrangement.Index, NavigationConjunctions.NONE));
            }
            if (!object.ReferenceEquals(this.SelectedCableSpecification, null) && this.SelectedCableSpecification.Value.Length > 0)
            {
                navBuilder.AddFilter(new Filter("CableSpecification", "=", this.SelectedCableSpecification.Index, NavigationConjunctions.NONE));
            }
            if (!object.ReferenceEquals(this.SelectedConductorSize, null) && this.SelectedConductorSize.Value.Length > 0)
            {
                navBuilder.AddFilter(new Filter("ConductorSize", "=", this.SelectedConductorSize.Index, NavigationConjunctions.NONE));
            }
            // The layout lists the attributes read later: SP_ID, ItemTag for
            // RefCableReader.ToString, and CableFormation for SelectedCableInformation.
            navBuilder.AddLayout(_RefCablesLayout);
            
            return navBuilder;
        }

        /// <summary>
        /// Gets the Command to fill the reference cables.
        /// </summary>
        public ICommand2 FillRefernceCablesCommand { get; private set; }
    }
}
