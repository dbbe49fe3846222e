/*
 * Indexed list of actions with predicate search shaped like List<T>; it is not enumerable, so
 * callers loop by index up to Count or use getActionCollection.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IBaseActionCollection
    {
        IBaseAction Find(Predicate<IBaseAction> match);
        int FindIndex(Predicate<IBaseAction> match);
        IBaseAction[] getActionCollection();
        int Count { get; }
        void Add(IBaseAction aParam);
        void Clear();
        void Remove(IBaseAction aParam);
        IBaseAction this[int index] { get; }
    }
}
