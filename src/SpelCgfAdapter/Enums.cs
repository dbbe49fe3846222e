namespace SpelCgfAdapter
{
    #region Document Enums

    /// <summary>
    /// Document type as in SpelApps
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// Unknown Drawing
        /// </summary>
        None = 0,

        /// <summary>
        /// Document type is Schematic
        /// </summary>
        Schematic = 225,

        /// <summary>
        /// Document type is SLD
        /// </summary>
        Sld = 224,

        /// <summary>
        /// Document type is CBD
        /// </summary>
        Cbd = 1011,

        /// <summary>
        /// Document type is Wiring Diagram
        /// </summary>
        WiringDiagram = 1012,

        /// <summary>
        /// Document type is PDB Layout
        /// </summary>
        Pdb = 237
    }

    /// <summary>
    /// Document Sub type
    /// </summary>
    public enum DocumentSubType
    {
        /// <summary>
        /// As Value not found
        /// </summary>
        None = 0,

        /// <summary>
        /// MultiTagSchematic
        /// </summary>
        MultiTagSchematic = 1,

        /// <summary>
        /// ManualSLD
        /// </summary>
        ManualSld = 2,

        /// <summary>
        /// CompositeSLD
        /// </summary>
        CompositeSld = 3,

        /// <summary>
        /// CompositeWiring
        /// </summary>
        CompositeWiring = 4,

        /// <summary>
        /// CompositeSchematic
        /// </summary>
        CompositeSchematic = 5,

        /// <summary>
        /// CompositeCBD
        /// </summary>
        CompositeCbd = 8,

        /// <summary>
        /// Composite Miscellaneous
        /// </summary>
        CompositeMiscellaneous = 7,

        /// <summary>
        /// Composite Pdb
        /// </summary>
        CompositePdb = 6
    }

    #endregion Document Enums

    /// <summary>
    /// Class to contain all string constants related to Documents
    /// </summary>
    public static class DrawingConstant
    {
        /// <summary>
        /// String constant for SLDDrawing
        /// </summary>
        public const string SldDrawing = "SLDDrawing";

        /// <summary>
        /// String constant for CBDDrawing
        /// </summary>
        public const string CbdDrawing = "CBDDrawing";

        /// <summary>
        /// String constant for WiringDrawing
        /// </summary>
        public const string WiringDrawing = "WiringDrawing";

        /// <summary>
        /// String constant for Schematic
        /// </summary>
        public const string SchematicDrawing = "SchematicDrawing";

        /// <summary>
        /// String constant for PDBLayoutDrawing
        /// </summary>
        public const string PdbLayoutDrawing = "PDBLayoutDrawing";

        /// <summary>
        /// String constant for Misc Drawing
        /// </summary>
        public const string MiscellaneousDrawing = "MiscellaneousDrawing";

        /// <summary>
        /// String constant for Document used by Input Protocol
        /// </summary>
        public const string Document = "Document";
    }

    /// <summary>
    /// BooleanList for Old Compatibility
    /// </summary>
    public enum BooleanList
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// False
        /// </summary>
        False = 1,

        /// <summary>
        /// True
        /// </summary>
        True = 2
    }

    /// <summary>
    /// Name present in .sym file of Representation Class
    /// </summary>
    public enum RepresentaionClass
    {
        /// <summary>
        /// Default value: Invalid
        /// </summary>
        None = 0,

        /// <summary>
        /// Symbol
        /// </summary>
        Symbol = 329,

        /// <summary>
        /// Label
        /// </summary>
        LabelPersist = 336,

        /// <summary>
        /// Connector
        /// </summary>
        Connector = 330,

        /// <summary>
        /// Shape
        /// </summary>
        Shape = 350,

        /// <summary>
        /// Group
        /// </summary>
        Group = 351
    }
}
