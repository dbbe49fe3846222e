/*
 * Fixed integer codes that classify drawings, reasons for being out of date and drawing elements;
 * every member has an explicit value, so the numbers, not declaration order, define each member.
 */
namespace Valnovex.Spel.OutOfDateUtility.Common
{

    /// <summary>
    /// Enum for DocumentType
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// DocumentType and DocumentSubType name the same drawing kinds with different numbers and
        /// order, so a value of one cannot simply be cast to the other.
        /// </summary>
        SLD = 224,
        Schematic = 225,
        PDBLayout = 237,
        Miscellaneous = 1010,
        CBD = 1011,
        Wiring = 1012
    }

    /// <summary>
    /// Enum for DocumentSubType
    /// </summary>
    public enum DocumentSubType
    {
        SLD = 3,
        Wiring = 4,
        Schematic = 5,
        PDBLayout = 6,
        Miscellaneous = 7,
        CBD = 8
    }

    /// <summary>
    /// Enum for Boolean List
    /// </summary>
    public enum BooleanList
    {
        /// <summary>
        /// None sits at zero, so a default or unset BooleanList stays distinct from both False and
        /// True.
        /// </summary>
        None = 0,
        False = 1,
        True = 2
    }

    /// <summary>
    /// Enum for Category 
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// Numbering starts at 1, so a default CategoryType of 0 matches no named member.
        /// </summary>
        ChangeOfPropertyOrDeletePlantItem = 1,
        ChangeInDrawingOrTitleBlockData = 2,
        ChangeInOrReplaceTemplate = 3,
        ModificationOfSymbols = 4,
        MissingSymbols = 5,
        ChangeInCustomSymbol = 6,
        ChangeInSelectList = 7,
        ChangeInUoM = 8,
        ModificationOfLablel = 9,
        MissingLabels = 10,
        ChangeInSymbology = 11,
        // The names 039 reads for the six categories its drawing sheets show, in its columns' order.
        Pipe = ModificationOfSymbols,
        HgrNonIso = MissingSymbols,
        Hgr = ModificationOfLablel,
        HgrIso = MissingLabels,
        CableTray = ChangeInCustomSymbol,
        ConduitRun = ChangeInSymbology
    }

    /// <summary>
    /// Enum for Representation
    /// </summary>
    public enum RepresentaionClass
    {
        Symbol = 329,
        LabelPersist = 336,
        Connector = 330,
        Shape = 350,
        Group = 351,
        SmartText = 356
    }
}
