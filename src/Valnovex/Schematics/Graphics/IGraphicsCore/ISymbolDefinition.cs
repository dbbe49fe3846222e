/*
 * A symbol definition is itself a document, since it extends IGraphicDocument. It carries a file
 * name, a SymbolDefinitionType, the same mirror, rotate and scale flags as ISymbol, and the same
 * label settings as ILabel.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISymbolDefinition : IGraphicDocument
    {
        string Filename { get; set; }
        bool IsMirrorable { get; set; }
        bool IsRotatable { get; set; }
        bool IsScalable { get; set; }
        string OffsetDistance { get; set; }
        bool IsAreaBreakLabel { get; set; }
        bool IsFitToText { get; set; }
        bool IsLeaderVisible { get; set; }
        TerminatorStyle TerminatorStyle { get; set; }
        bool DisableFlipText { get; set; }
        LabelBehavior LabelBehavior { get; set; }
        string LeaderStyle { get; set; }
        OffsetSource OffsetSource { get; set; }
        PlacementType PlacementType { get; set; }
        LabelType LabelType { get; set; }
        /// <summary>
        /// Several SymbolDefinitionType names share one value, so comparisons go by value, not by
        /// name.
        /// </summary>
        SymbolDefinitionType SymbolDefinitionType { get; set; }
    }
}
