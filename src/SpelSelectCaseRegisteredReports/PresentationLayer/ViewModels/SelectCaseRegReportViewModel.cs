/*
 * Drives the operating case selection of the registered reports: it lists the plant's operating
 * cases; OK (enabled once a case is ticked) keeps the ticked cases, by id with their names, and the
 * active case's id as the dialog's result; Cancel keeps an empty selection. Both close the window
 * through IsClose.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using SpelSelectCaseRegisteredReports.PresentationLayer.Models;
using SpelSelectCaseRegisteredReports.PresentationLayer.Views;
using SpelUtilities;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;
using static Valnovex.Spel.BO.Factory;

namespace SpelSelectCaseRegisteredReports.PresentationLayer.ViewModels
{
    /// <summary>
    /// Builds the dialog's data from the plant's operating cases: the constructor reads every
    /// OperatingCase item over the given connection, wraps each one in a SelectCaseModel and
    /// prepares a Result. The view binds to OperatingCasesCollection and to the two commands. Ok
    /// copies the ticked cases into Result and sets IsClose. Cancel sets only IsClose, so the
    /// caller gets Result exactly as the constructor left it. The view closes the window when it
    /// sees IsClose change to true.
    /// </summary>
    public class SelectCaseRegReportViewModel : DependencyObject
    {
        private const string OPERATING_CASE_BO_OBJECT = "OperatingCase";
        /// <summary>
        /// Registered as a dependency property because the view watches its value changes to close
        /// the window; it starts as false.
        /// </summary>
        public static DependencyProperty IsCloseProperty = DependencyProperty.Register("IsClose", typeof(bool), typeof(SelectCaseRegReportViewModel), new PropertyMetadata(false));

        private readonly ObservableCollection<SelectCaseModel> _operatingCases = new ObservableCollection<SelectCaseModel>();

        public SelectCaseRegReportViewModel(int connectionId)
        {
            IBOCommon operatingCaseBo = BOFactory.OpenBO(OPERATING_CASE_BO_OBJECT, connectionId);
            NavigationXML navigationXml = new NavigationXML();
            navigationXml.ItemType(OPERATING_CASE_BO_OBJECT);
            // The navigation XML names only the item type, so every OperatingCase item the
            // business object returns becomes a row.
            foreach (SPELItem item in operatingCaseBo.RetrieveItems(navigationXml.Xml))
            {
                _operatingCases.Add(new SelectCaseModel(item));
            }

            // If no case is marked active, the id falls back to an empty string rather than null.
            SelectCaseModel activeCase = _operatingCases.FirstOrDefault(operatingCase => operatingCase.IsActiveCase);
            // Result is filled here, not in Ok, so after Cancel the caller still gets a non-null
            // dictionary (empty) and IsOkBtnPressed keeps its default of false.
            Result = new DialogResult
            {
                SelectedOperatingCases = new Dictionary<string, string>(),
                ActiveOperatingCasesId = activeCase == null ? string.Empty : activeCase.Id
            };
            // CanOk decides whether OK is enabled, so OK can only run once at least one case is
            // ticked.
            OnOkBtnClickCommand = new DelegateCommand(Ok, CanOk);
            OnCancelBtnClickCommand = new DelegateCommand(Cancel);
        }

        public ObservableCollection<SelectCaseModel> OperatingCasesCollection => _operatingCases;

        public DialogResult Result { get; private set; }

        public DelegateCommand OnOkBtnClickCommand { get; private set; }

        public DelegateCommand OnCancelBtnClickCommand { get; private set; }

        public bool IsClose
        {
            get { return (bool)GetValue(IsCloseProperty); }
            set { SetValue(IsCloseProperty, value); }
        }

        public bool CanOk(object obj)
        {
            return _operatingCases.Any(operatingCase => operatingCase.IsSelected);
        }

        public void Ok(object obj)
        {
            // Writes into the dictionary made in the constructor, keyed by case id, with the case
            // name as the value.
            IDictionary selected = Result.SelectedOperatingCases;
            foreach (SelectCaseModel operatingCase in _operatingCases.Where(operatingCase => operatingCase.IsSelected))
            {
                selected.Add(operatingCase.Id, operatingCase.CaseName);
            }
            Result.IsOkBtnPressed = true;
            // Set last, so the window closes only after Result is complete.
            IsClose = true;
        }

        public void Cancel(object obj)
        {
            // Leaves Result as the constructor built it.
            IsClose = true;
        }
    }
}
