/*
 * Wraps one operating-case item from the database as a bindable grid row. It reads the item's id,
 * name and description attributes, and reads or writes its active flag through that attribute's
 * index. Two static members hold state shared by every row and the view model: whether the checked
 * row differs from the one active at load, and the name of the newly chosen case. The constructor
 * snapshots the active flag, so a row can tell its original state apart from the user's choice
 * until UpdateOriginalActiveCase moves the snapshot.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Valnovex.Spel.SpelItems;
using SpelSwitchCase.Common;
using static SpelSwitchCase.Common.Constants;

namespace SpelSwitchCase.PresentationLayer.Models
{
    public class SwitchCaseModel : INotifyPropertyChanged
    {
        private readonly SPELItem _operatingCaseitem;
        /// <summary>
        /// Active state at load time; it stays fixed while the user picks rows and changes only
        /// through UpdateOriginalActiveCase.
        /// </summary>
        private bool _originalActiveCase;
        /// <summary>
        /// Read by the view model's CanSwitch to enable the Switch command, and cleared by its
        /// Close and Switch.
        /// </summary>
        public static bool IsActiveCaseRowChanged = false;
        public static string ActiveCaseName { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public SwitchCaseModel(SPELItem operatingCaseItem)
        {
            _operatingCaseitem = operatingCaseItem;
            _originalActiveCase = IsActiveCase;
        }

        public SPELItem OperatingCaseitem => _operatingCaseitem;

        public bool OriginalActiveCase => _originalActiveCase;

        public string Id
        {
            get
            {
                // A missing attribute and a null value both give an empty string, never null;
                // CaseName and CaseDescription follow the same rule.
                if (_operatingCaseitem.IsAttributeExist(SP_ID_NUMBER))
                {
                    return _operatingCaseitem.Attributes[SP_ID_NUMBER].Value != null ? _operatingCaseitem.Attributes[SP_ID_NUMBER].Value.ToString() : string.Empty;
                }
                return string.Empty;
            }
        }

        public string CaseName
        {
            get
            {
                if (_operatingCaseitem.IsAttributeExist(CASE_NAME))
                {
                    return _operatingCaseitem.Attributes[CASE_NAME].Value != null ? _operatingCaseitem.Attributes[CASE_NAME].Value.ToString() : string.Empty;
                }
                return string.Empty;
            }
        }

        public string CaseDescription
        {
            get
            {
                if (_operatingCaseitem.IsAttributeExist(CASE_DESCRIPTION))
                {
                    return _operatingCaseitem.Attributes[CASE_DESCRIPTION].Value != null ? _operatingCaseitem.Attributes[CASE_DESCRIPTION].Value.ToString() : string.Empty;
                }
                return string.Empty;
            }
        }

        public bool IsActiveCase
        {
            get
            {
                // Active only when the attribute exists, has a value and its index equals
                // TrueFalse.True (2); any other index, such as None (0), reads as inactive.
                return _operatingCaseitem.IsAttributeExist(IS_ACTIVE) && _operatingCaseitem.Attributes[IS_ACTIVE].Value != null &&
                       _operatingCaseitem.Attributes[IS_ACTIVE].Index == (int)TrueFalse.True;
            }

            set
            {
                if ((string)_operatingCaseitem.Attributes[IS_ACTIVE].Value != value.ToString())
                {
                    if (!_operatingCaseitem.IsAttributeExist(IS_ACTIVE))
                        return;

                    if (value)
                    {
                        _operatingCaseitem.Attributes[IS_ACTIVE].Index = (int)TrueFalse.True;
                        // Checking the row that was already active clears the flag, so Switch
                        // stays disabled. Example: A was active and the user checks B, so the flag
                        // is true; checking A again sets it back to false.
                        IsActiveCaseRowChanged = !_originalActiveCase;
                        ActiveCaseName = CaseName;
                    }
                    else
                    {
                        // Unchecking leaves the shared flag alone; the radio group unchecks the
                        // previous row, while the newly checked row sets the flag.
                        _operatingCaseitem.Attributes[IS_ACTIVE].Index = (int)TrueFalse.False;
                    }
                    OnPropertyChanged("IsActiveCase");
                }
            }
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void UpdateOriginalActiveCase()
        {
            _originalActiveCase = IsActiveCase;
            OnPropertyChanged("OriginalActiveCase");
        }
    }
}
