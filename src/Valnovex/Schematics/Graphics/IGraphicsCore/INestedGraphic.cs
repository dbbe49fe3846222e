/*
 * An IGraphic2D that holds other graphics, with associated and persistent counts and collections.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface INestedGraphic : IGraphic2D
    {
        int AssociatedGraphicsCount { get; }
        int PersistentGraphicsCount { get; }
        IGraphics AssociatedGraphics();
        IGraphics PersistentGraphics();
        /// <summary>
        /// DissociateAll comes with and without a WithEvents flag.
        /// </summary>
        void DissociateAll(bool WithEvents);
        void DissociateAll();
        IGraphics InternalGraphics();
    }
}
