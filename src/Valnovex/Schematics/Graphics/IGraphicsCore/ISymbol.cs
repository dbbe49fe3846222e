/*
 * An INestedGraphic that has read-only coordinates and settable mirror, rotate and scale flags.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISymbol : INestedGraphic
    {
        /// <summary>
        /// Place takes a symbol definition and a double position.
        /// </summary>
        void Place(ISymbolDefinition symbolDefinition, double xCoord, double yCoord);
        double XCoord { get; }
        double YCoord { get; }
        bool IsMirrorable { get; set; }
        bool IsRotatable { get; set; }
        bool IsScalable { get; set; }
    }
}
