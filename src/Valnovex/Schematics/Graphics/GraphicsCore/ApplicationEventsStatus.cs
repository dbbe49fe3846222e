/*
 * Holds process-wide flags for document and application events, such as closing, saving, printing,
 * activation, selection and drag-and-drop. They are settable static properties, so code elsewhere
 * can check what the host is doing. All flags start false and are shared by every caller, so a
 * flag that is set and not cleared stays set for the whole process.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region



    #endregion

    internal static class ApplicationEventsStatus
    {
        internal static bool BeforeDocumentClose { get; set; }
        internal static bool BeforeDocumentSave { get; set; }
        internal static bool DocumentSaved { get; set; }
        internal static bool BeforeApplicationExit { get; set; }
        internal static bool DocumentDeactivated { get; set; }

        internal static bool DocumentActivated { get; set; }
        internal static bool BeforeDrawingObjectsDeselected { get; set; }
        internal static bool BeforeDrawingObjectsSelected { get; set; }
        internal static bool DocumentOpened { get; set; }
        internal static bool BeforeDocumentPrinted { get; set; }

        internal static bool AfterDocumentPrinted { get; set; }
        internal static bool DocumentPrinting { get; set; }
        internal static bool DocumentSavingAs { get; set; }
        internal static bool ApplyingTemplate { get; set; }
        internal static bool AfterDocumentClose { get; set; }

        internal static bool DragDropActive { get; set; }
        internal static bool DeleteGraphics { get; set; }

        internal static bool SaveNotPersistent { get; set; }
    }

    /// <summary>
    /// Unlike the flags above, these two are public and can be read and set from outside this
    /// assembly.
    /// </summary>
    public static class EventsStatus
    {
        public static bool BeforeDocumentSaveAs { get; set; }
        public static bool IsIntendedToSelectNested { get; set; }
    }
}
