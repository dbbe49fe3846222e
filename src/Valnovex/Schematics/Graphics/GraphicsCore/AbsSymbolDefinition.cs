/*
 * Base class for symbol definition documents: a GraphicDocument whose placement, rotation, scaling
 * and label settings are plain auto-properties with no checks. Its item type is read from
 * SymbolDefinitionApplicationItemType and its graphic type is always SymbolDefinition.
 * ActionParameterDDMove sets Filename before calling Get, and reads SymbolDefinitionType to decide
 * on smart sketch.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;


namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsSymbolDefinition : GraphicDocument, ISymbolDefinition
    {
        public string Filename { get; set; }
        public bool IsMirrorable { get; set; }
        public bool IsRotatable { get; set; }
        public bool IsScalable { get; set; }
        public string OffsetDistance { get; set; }
        public bool IsAreaBreakLabel { get; set; }
        public bool IsFitToText { get; set; }
        public bool IsLeaderVisible { get; set; }
        public TerminatorStyle TerminatorStyle { get; set; }
        public bool DisableFlipText { get; set; }
        public LabelBehavior LabelBehavior { get; set; }
        public string LeaderStyle { get; set; }
        public OffsetSource OffsetSource { get; set; }
        public PlacementType PlacementType { get; set; }
        public LabelType LabelType { get; set; }
        public SymbolDefinitionType SymbolDefinitionType { get; set; }
        /// <summary>
        /// Read-only; forwards to SymbolDefinitionApplicationItemType instead of storing a value of
        /// its own.
        /// </summary>
        public override string ApplicationItemType
        {
            get
            {
                return this.SymbolDefinitionApplicationItemType;
            }
        }
        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.SymbolDefinition; }
        }
    }
}
