/*
 * One operating case as a row of the case selection: its id, name and description, whether it
 * is the plant's active case (SP_IsActive index 2) and whether the user has ticked it.
 */
using System.ComponentModel;
using Valnovex.Spel.SpelItems;

namespace SpelSelectCaseRegisteredReports.PresentationLayer.Models
{
    public class SelectCaseModel : INotifyPropertyChanged
    {
        private const int IS_ACTIVE_TRUE = 2;
        private readonly SPELItem _operatingCaseItem;
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public SelectCaseModel(SPELItem operatingCaseItem)
        {
            _operatingCaseItem = operatingCaseItem;
        }

        /// <summary>
        /// Read from the item on every get, with no change notification; a missing attribute or a
        /// null value reads as an empty string.
        /// </summary>
        public string Id => Text("SP_ID");

        public string CaseName => Text("SP_CaseName");

        public string CaseDescription => Text("Description");

        /// <summary>
        /// Compares the attribute's Index, not its text: Index 2 gives true and Index 1 false, and
        /// a missing attribute or a null value gives false.
        /// </summary>
        public bool IsActiveCase => _operatingCaseItem.IsAttributeExist("SP_IsActive") && _operatingCaseItem.Attributes["SP_IsActive"].Value != null
            && _operatingCaseItem.Attributes["SP_IsActive"].Index == IS_ACTIVE_TRUE;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Raises PropertyChanged only on a real change, so ticking a row that is already
                // ticked notifies nobody.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSelected"));
                }
            }
        }

        /// <summary>
        /// Checks that the attribute exists before indexing Attributes, so an item without the
        /// attribute yields an empty string instead of an indexer lookup.
        /// </summary>
        private string Text(string attributeName)
        {
            if (_operatingCaseItem.IsAttributeExist(attributeName) && _operatingCaseItem.Attributes[attributeName].Value != null)
            {
                return _operatingCaseItem.Attributes[attributeName].Value.ToString();
            }
            return string.Empty;
        }
    }
}
