/*
 * Carries a label's location on a graphic, an offset position, a double angle and a mirror flag.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ILabelOrientationInfo
    {
        IPosition LocationOnGraphic { get; set; }
        /// <summary>
        /// Read-only, whereas LocationOnGraphic can be set.
        /// </summary>
        IPosition OffsetPosition { get; }
        double Angle { get; set; }
        bool NeedMirror { get; set; }
    }
}
