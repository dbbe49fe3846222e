/*
 * Defines the event data the combo box sends when its selection changes, and a name/value search
 * filter that may also carry a conjunction. It also defines a COM-exposed class whose one method
 * passes an XML string to a new dialog form and returns the string that form gives back. The COM
 * class keeps no state between calls, because each call builds a fresh dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SpelUtilities;
namespace Valnovex.Spel.Documents.TypicalCBD
{
    /// <summary>
    /// Carries a cloned CellItem, which is null when the chosen entry was a plain string, together
    /// with the text the cell should show.
    /// </summary>
    class ComboBoxUpdateEventArgs : EventArgs
    {
        public CellItem CellItem { get; private set; }   
        public string selectedValue { get; set; }
        public ComboBoxUpdateEventArgs(CellItem item, string value)
        {
            this.CellItem = item;
            selectedValue = value;
        }
    }  
    public class Filter
    {
        #region Properties
        /// <summary>
        /// Gets or Sets the PropertyFilter Name.
        /// </summary>
        public string FilterName { get; set; }
        /// <summary>
        /// Gets or Sets the Filter Value.
        /// </summary>
        public string FilterValue { get; set; }
        /// <summary>
        /// Gets or Sets the Current Navigtion Conjunction of the Filter.
        /// </summary>
        public NavigationConjunctions FilterConjuctions { get; set; }
        /// <summary>
        ///Gets or Sets the Boolean Value indicating whether ConjuctionOperator Exists for the Filter.
        /// </summary>
        public bool ConjuctionExist { get; set; }
        #endregion

        #region Class Methods

        /// <summary>
        /// FilterConjuctions keeps the enum's default value here, so read ConjuctionExist before
        /// relying on the conjunction.
        /// </summary>
        public Filter(string filterName, string filterValue)
        {
            FilterName = filterName;
            FilterValue = filterValue;
            ConjuctionExist = false;
        }

        /// <summary>
        /// This is the only constructor that sets ConjuctionExist to true.
        /// </summary>
        public Filter(string filterName, string filterValue, NavigationConjunctions filterConjuctions)
        {
            FilterName = filterName;
            FilterValue = filterValue;
            FilterConjuctions = filterConjuctions;
            ConjuctionExist = true;
        }

        #endregion
    }

    [Guid("0785C0B2-5E64-4260-A87D-0D2C45D33C0E"),
        ClassInterface(ClassInterfaceType.AutoDual),
        ComVisible(true)
    ]
    public class TCBDCircuits
    {
        [DispId(1)]
        public string ShowSelectionDialog(string sXML)
        {
            string sRet = "";
            frmTCBDCircuits dlg = new frmTCBDCircuits();
            sRet = dlg.ShowCircuitDialog(sXML);
            return sRet;
        }
    }
}
