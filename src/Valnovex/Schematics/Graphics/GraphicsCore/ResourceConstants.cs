namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Serves as a centralized location containing name constants for indexing all 
    /// strings and images used by this service.
    /// Note: This class is for theoretical purpose only, to mitigate change in external interface. Like external values 
    /// for Help, RCW etc.
    /// </summary>
    public static class ResourceConstants
    {
        /// <summary>
        /// Serves as the index of social style font's name.
        /// </summary>
        public const int FontName = 0;

        /// <summary>
        /// Serves as the index of social style font's size.
        /// </summary>
        public const int FontSize = 1;

        /// <summary>
        /// Serves as the index of the name suffix given to non-associated graphics layer.
        /// </summary>
        public const int NonAssociatedGraphicsLayerNameSuffix = 2;

        /// <summary>
        /// Serves as the index of the tooltip text to be showed during 
        /// Drag and Drop.
        /// </summary>
        public const int DragAndDropTooltipText = 3;

        /// <summary>
        /// SmartSelection tree nodeName for Group
        /// </summary>
        public const int SmartSelectionNodeNameForGroup = 1301;

        /// <summary>
        /// SmartSelection tree nodeName for Dumb Graphic
        /// </summary>
        public const int SmartSelectionNodeNameForDumbGraphic = 1302;

        /// <summary>
        /// Toggles logging an error with name of the source from which error was reported.
        /// </summary>
        public const bool LogWithSource = true;

        /// <summary>
        /// Toggles logging an error with name of the routine in which error was reported.
        /// </summary>
        public const bool LogWithRoutine = true;


        /// <summary>
        /// Index for 'Associated graphics not found' string value.
        /// </summary>
        public const int AssociatedGraphicsNotFound = 1001;

        /// <summary>
        /// Index for 'Association not allowed' string value.
        /// </summary>
        public const int AssociationNotAllowed = 1002;

        /// <summary>
        /// Index for 'Batch print message' string value.
        /// </summary>
        public const int BatchPrintMessage = 1003;

        /// <summary>
        /// Index for 'Batch print out of date message' string value.
        /// </summary>
        public const int BatchPrintOutOfDateMessage = 1004;

        /// <summary>
        /// Index for 'Batch save message' string value.
        /// </summary>
        public const int BatchSaveMessage = 1005;

        /// <summary>
        /// Index for 'Batch save out of date message' string value.
        /// </summary>
        public const int BatchSaveOutOfDateMessage = 1006;

        /// <summary>
        /// Index for 'Confirm ungroup operation on associated graphics' string value.
        /// </summary>
        public const int ConfirmUngroupingAssociated = 1007;

        /// <summary>
        /// Index for 'Confirm ungroup operation
        /// on labelled graphics' string value.
        /// </summary>
        public const int ConfirmUngroupingLabelled = 1008;

        /// <summary>
        /// Index for 'Confirm ungroup operation on labeled and associated graphics' string value.
        /// </summary>
        public const int ConfirmUngroupingLabelledAssociated = 1009;

        /// <summary>
        /// Index for 'Copying internal symbols of a collection not allowed' string value.
        /// </summary>
        public const int CopyingInternalSymbolsNotAllowed = 1010;

        /// <summary>
        /// Index for 'Copying a label without its parent graphic' string value.
        /// </summary>
        public const int CopyingLabelLeavingOutParentNotAllowed = 1011;

        /// <summary>
        /// Index for 'Grouping internal symbols of a collection not allowed' string value.
        /// </summary>
        public const int GroupingInternalSymbolsNotAllowed = 1012;

        /// <summary>
        /// Index for 'Delete batch graphic confirmation' string value.
        /// </summary>
        public const int DeleteBatchGraphicQuestion = 1013;

        /// <summary>
        /// Index for 'Delete graphic confirmation' string value.
        /// </summary>
        public const int DeleteGraphicQuestion = 1014;

        /// <summary>
        /// Index for 'Delete not associated graphic confirmation' string value.
        /// </summary>
        public const int DeleteNotAssocGraphicQuestion = 1015;

        /// <summary>
        /// Index for 'Deletion of internal symbols of a collection not allowed' string value.
        /// </summary>
        public const int DeletionOfInternalSymbolsNotAllowed = 1016;

        /// <summary>
        /// Index for 'Deletion of last sheet not allowed' string value.
        /// </summary>
        public const int DeletionOfLastSheetNotAllowed = 1017;

        /// <summary>
        /// Index for 'Dissociate all' string value.
        /// </summary>
        public const int DissociateAll = 1018;

        /// <summary>
        /// Index for 'Dissociate multiple graphics confirmation' string value.
        /// </summary>
        public const int DissociateMultipleGraphics = 1019;

        /// <summary>
        /// Index for 'Dissociate single graphic confirmation' string value.
        /// </summary>
        public const int DissociateSingleGraphic = 1020;

        /// <summary>
        /// Index for 'Empty selection not allowed' string value.
        /// </summary>
        public const int EmptySelectionNotAllowed = 1021;

        /// <summary>
        /// Index for 'Folder path does not exit' string value.
        /// </summary>
        public const int FolderPathDoesNotExist = 1022;

        /// <summary>
        /// Index for 'Graphic is already associated' string value.
        /// </summary>
        public const int GraphicAlreadyAssociated = 1023;

        /// <summary>
        /// Index for 'Graphic is already associated with this item' string value.
        /// </summary>
        public const int GraphicAndItemAlreadyAssociated = 1024;

        /// <summary>
        /// Index for 'Grouping a label without its parent graphic' string value.
        /// </summary>
        public const int GroupingLabelLeavingOutParentNotAllowed = 1025;

        /// <summary>
        /// Index for 'Grouping of already grouped graphic not allowed' string value.
        /// </summary>
        public const int GroupingOfAlreadyGroupedGraphicNotAllowed = 1026;

        /// <summary>
        /// Index for 'Grouping on group not allowed' string value.
        /// </summary>
        public const int GroupingOnlyAGroupNotAllowed = 1027;

        /// <summary>
        /// Index for 'Invalid symbol' string value.
        /// </summary>
        public const int InvalidSymbol = 1028;

        /// <summary>
        /// Index for 'Item is already associated' string value.
        /// </summary>
        public const int ItemAlreadyAssociated = 1029;

        /// <summary>
        /// Index for 'Item is not a group' string value.
        /// </summary>
        public const int ItemIsNotAGroup = 1030;

        /// <summary>
        /// Index for 'Message box title' string value.
        /// </summary>
        public const int MessageBoxTitle = 1031;

        /// <summary>
        /// Index for 'Sheet delete message ' string value.
        /// </summary>
        public const int SheetDeleteMessage = 1032;

        /// <summary>
        /// Index for 'Single print out of date' string value.
        /// </summary>
        public const int SinglePrintOutOfDateMessage = 1033;

        /// <summary>
        /// Index for 'Single save out of date message' string value.
        /// </summary>
        public const int SingleSaveOutOfDateMessage = 1034;

        /// <summary>
        /// Index for 'Attached symbol file not found' string value.
        /// </summary>
        public const int AttachedSymbolFileNotFound = 1035;

        /// <summary>
        /// Index for 'Ungrouping of internal group is not allowed' string value.
        /// </summary>
        public const int UngroupingInternalGroupNotAllowed = 1036;

        /// <summary>
        /// Index for 'Converting a non-symbol graphic into symbol will cause association/labels of the non-symbol
        /// graphic to be dissociated. Proceed conversion?' string value.
        /// </summary>
        public const int ConvertDissociateConfirmation = 1037;

        /// <summary>
        /// Index for 'Conversion of symbol graphic will cause associated/labels of the graphic to be dissociated/deleted.'
        /// Proceed conversion?' string value.
        /// </summary>
        public const int ConversionOfGraphicDeletesLabels = 1038;

        /// <summary>
        /// Index for 'Cannot perform edit of the document which is in read-only mode.' string value.
        /// </summary>
        public const int DocumentReadOnly = 1039;

        /// <summary>
        /// Index for 'Cannot perform refresh on the document which is in read-only mode.' string value.
        /// </summary>
        public const int RefreshInDocumentReadOnly = 1040;

        /// <summary>
        /// Index for 'Symbol file not found'
        /// </summary>
        public const int SymbolFileNotFound = 1041;

        /// <summary>
        /// Index for 'ARGError' as part of Association not allowed string value.
        /// </summary>
        public const int AssociationOfNonAssociableGraphicsNotAllowedException = 1042;

        //Command names

        /// <summary>
        /// Index for 'Print' as part of command name.
        /// </summary>
        public const int PrintActionName = 1219;

        /// <summary>
        /// Index for 'printing friends.cqp' as part of command description.
        /// </summary>
        public const int PrintOperationDescription = 1220;

        /// <summary>
        /// Index for 'Save As...' as part of command name.
        /// </summary>
        public const int SaveAsActionName = 1221;

        /// <summary>
        /// Index for 'Saving friends.cqp as friends1.cqp' as part of command description.
        /// </summary>
        public const int SaveAsOperationDescription = 1222;

        /// <summary>
        /// Index for 'Differentiate' as part of command name.
        /// </summary>
        public const int DifferentiateActionName = 1223;

        /// <summary>
        /// Index for 'Change size of table' as part of command description.
        /// </summary>
        public const int DifferentiateOperationDescription = 1224;

        /// <summary>
        /// Index for 'Cut' as part of command name.
        /// </summary>
        public const int CutActionName = 1225;

        /// <summary>
        /// Index for 'Cutting 1 line' as part of command description.
        /// </summary>
        public const int CutOperationDescription = 1226;

        /// <summary>
        /// Index for 'Paste' as part of command name.
        /// </summary>
        public const int PasteActionName = 1227;

        /// <summary>
        /// Index for 'Pasting 2 curve, 4 text strings' as part of command description.
        /// </summary>
        public const int PasteOperationDescription = 1228;

        /// <summary>
        /// Index for 'Paste Special' as part of command name.
        /// </summary>
        public const int PasteSpecialActionName = 1229;

        /// <summary>
        /// Index for 'Pasting 2 curve, 4 text strings ' as part of command description.
        /// </summary>
        public const int PasteSpecialOperationDescription = 1230;

        /// <summary>
        /// Index for 'Delete' as part of command name.
        /// </summary>
        public const int DeleteActionName = 1231;

        /// <summary>
        /// Index for 'Deleting 1 point' as part of command description.
        /// </summary>
        public const int DeleteOperationDescription = 1232;

        /// <summary>
        /// Index for 'Delete Sheet' as part of command name.
        /// </summary>
        public const int DeleteSheetActionName = 1233;

        /// <summary>
        /// Index for 'Deleting Sheet 3' as part of command description.
        /// </summary>
        public const int DeleteSheetOperationDescription = 1234;

        /// <summary>
        /// Index for 'Refresh' as part of command name.
        /// </summary>
        public const int RefreshActionName = 1235;

        /// <summary>
        /// Index for 'Refreshing ' as part of command description.
        /// </summary>
        public const int RefreshOperationDescription = 1236;

        /// <summary>
        /// Index for 'Copying internals of symbols not allowed' string value.
        /// </summary>
        public const int CutOfInternalsOfSymbolsNotAllowed = 1237;

        /// <summary>
        /// Index for 'Copying a label without its parent graphic' string value.
        /// </summary>
        public const int CutOfLabelLeavingOutParentNotAllowed = 1238;
    }
}
