/*
 * A generic, enumerable collection of T with an int indexer and a Count; New, Delete and Contains
 * each take a single element.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IEventsListners<T> : IEnumerable<T>
    {
        void Delete(T Events);
        void New(T Events);
        bool Contains(T Events);
        T this[int index] { get; }
        int Count { get; }
    }
}
