namespace SpelCgfAdapter
{
    using System;

    /// <summary>
    /// Document type as considered to SpelApps
    /// </summary>
    public static class ContextConstants
    {
        /// <summary>
        /// Context constant for CompositeSLDDrawing Document Type
        /// </summary>
        public const string CompositeDocumentContext = "CompositSLDDrawing";

        /// <summary>
        /// Context constant for Cgf Associate command
        /// </summary>
        public const string CgfAssociateAvailable = "CgfAssociateAvailable";

        /// <summary>
        /// Context constant for Cgf Dissociate command
        /// </summary>
        public const string CgfDissociateAvailable = "CgfDissociateAvailable";

        /// <summary>
        /// Context constant for Group command
        /// </summary>
        public const string GroupAvailable = "GroupAvailable";

        /// <summary>
        /// Context constant for Ungroup command
        /// </summary>
        public const string UngroupAvailable = "UngroupAvailable";

        /// <summary>
        /// Context constant for Cgf Remove Available
        /// </summary>
        public const string DrawingRemoveEnabled = "DrawingRemoveEnabled";

        /// <summary>
        /// Context constant for Readonly Document
        /// </summary>
        public const string ReadonlyDrawing = "ReadonlyDrawing";

        /// <summary>
        /// Context constant for Item Selected
        /// </summary>
        public const string ItemSelected = "ItemSelected";

        /// <summary>
        /// Context constant for Smart Selection Available
        /// </summary>
        public const string SmartSelectionAvailable = "SmartSelectionAvailable";
    }
}
