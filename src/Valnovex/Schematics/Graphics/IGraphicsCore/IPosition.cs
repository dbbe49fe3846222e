/*
 * Declares two settable double values; ILabelOrientationInfo uses this type for both of its
 * positions.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IPosition
    {
        double X { get; set; }
        double Y { get; set; }
    }
}
