/*
 * Ids of the message-box texts that the action parameters show, under the names they use; each is
 * the id ResourceConstants gives the same text. The one that ResourceConstants lacks takes the next
 * free id after its messages.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class StringResourceIDConstants
    {
        public const int Message = ResourceConstants.MessageBoxTitle;
        public const int DeleteSheetMsg = ResourceConstants.SheetDeleteMessage;
        public const int MsgDeleteLastSheet = ResourceConstants.DeletionOfLastSheetNotAllowed;
        public const int DissociateAllMsg = ResourceConstants.DissociateAll;
        public const int MsgSaveActiveSheet = ResourceConstants.SingleSaveOutOfDateMessage;
        public const int ErrMsgPopupForNoAssociableSelectionSSErrLog = ResourceConstants.AssociationOfNonAssociableGraphicsNotAllowedException;
        public const int Msg_InvalidSelection = ResourceConstants.EmptySelectionNotAllowed;
        public const int Msg_EmptyGroup = ResourceConstants.ItemIsNotAGroup;
        public const int Msg_UngroupingInternalGroup = ResourceConstants.UngroupingInternalGroupNotAllowed;
        public const int MsgItemAlreadyPlacedDoYouWantToPlaceAnotherInstance = 1043;
    }
}
