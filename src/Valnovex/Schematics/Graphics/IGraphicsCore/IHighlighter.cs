/*
 * Collects IGraphic2D graphics through Add, Remove and Clear; its Dispose is declared directly,
 * without IDisposable.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IHighlighter
    {
        void Add(IGraphic2D graphicToAdd);
        void Remove(IGraphic2D graphicToRemove);
        void Clear();
        void Dispose();
    }
}
