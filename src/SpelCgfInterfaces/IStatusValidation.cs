/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the command-enable queries (SpelCgfAdapter.StatusValidation).
 */
using System.Runtime.InteropServices;

namespace SpelCgfInterfaces
{
    [ComVisible(true)]
    [Guid("6A243EB8-AB8F-40AB-AF70-098094EE97E2")]
    public interface IStatusValidation
    {
        bool HasActiveDocument();
        bool IsAvailableForAssociate();
        bool IsAvailableForDissociate();
        bool IsAvailableForDissociateAll();
        bool SelectedGraphicAssociated();
        bool IsDocumentOpened(string id);
        bool IsAvailableForGroup();
        bool IsAvailableForUngroup();
        bool IsAvailableForRemove();
        string GetCurrentUser();
        bool IsLockedDocument();
        bool IsAvailableForMultiPlacement();
        bool AnySelectedGraphicAssociated();
        bool IsRelevantType(string itemType);
        bool IsAvailableForConvert();
        bool IsLabelSelected();
        bool IsAvailableForSmartSelection();
        bool SelectedLabelParentAssociated();
        bool HasSelectedItems();
        bool IsDifferentiateMode();
    }
}
