/*
 * Reads, writes, updates and clears ILabel values; Get and Clear each have one overload that takes
 * a stream name and one that takes nothing.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IDocumentStorage
    {
        ILabel Read();
        void Write(ILabel label);
        ILabel Get(string streamName);
        ILabel Get();
        void Clear();
        void Clear(string streamName);
        void Update(ILabel label);
    }
}
