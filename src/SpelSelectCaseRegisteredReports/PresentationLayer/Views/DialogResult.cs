/*
 * What the operating case selection hands back: whether OK closed it, the chosen cases (case id
 * to case name) and the id of the plant's active case.
 */
using System.Collections;

namespace SpelSelectCaseRegisteredReports.PresentationLayer.Views
{
    public class DialogResult
    {
        public bool IsOkBtnPressed { get; set; }

        public IDictionary SelectedOperatingCases { get; set; }

        public string ActiveOperatingCasesId { get; set; }
    }
}
