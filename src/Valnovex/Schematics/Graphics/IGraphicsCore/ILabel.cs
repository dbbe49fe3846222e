/*
 * Extends IGraphic2D with label settings: offset, leader, terminator, fitting, flip and placement
 * options. ISymbolDefinition declares the same settings, and Place takes the watched graphic, a
 * symbol definition and orientation info.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ILabel : IGraphic2D
    {
        /// <summary>
        /// A String here, unlike the numeric positions in ILabelOrientationInfo.
        /// </summary>
        String OffsetDistance { get; set; }
        bool IsAreaBreakLabel { get; set; }
        bool IsFitToText { get; set; }
        bool IsLeaderVisible { get; set; }
        bool DisableFlipText { get; set; }
        TerminatorStyle TerminatorStyle { get; set; }
        LabelBehavior LabelBehavior { get; set; }
        String LeaderStyle { get; set; }
        OffsetSource OffsetSource { get; set; }
        PlacementType PlacementType { get; set; }
        LabelType LabelType { get; set; }
        /// <summary>
        /// Place takes everything it needs as arguments: the IGraphic2D being labeled, the
        /// ISymbolDefinition and the ILabelOrientationInfo.
        /// </summary>
        void Place(IGraphic2D watchedGraphic, ISymbolDefinition symbolDefinition, ILabelOrientationInfo orientationInfo);
    }
}
