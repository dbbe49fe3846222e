/*
 * Indexed list of action parameters with predicate search; unlike IBaseActionCollection it
 * implements IEnumerable<IBaseActionParameter>, so foreach and LINQ work on it directly.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IBaseActionParameterCollection : IEnumerable<IBaseActionParameter>
    {
        IBaseActionParameter Find(Predicate<IBaseActionParameter> match);
        int FindIndex(Predicate<IBaseActionParameter> match);
        IBaseActionParameter[] getParameterCollection();
        Int32 Count { get; }
        void Add(IBaseActionParameter aParam);
        void Clear();
        void Remove(IBaseActionParameter aParam);
        IBaseActionParameter this[int index] { get; }
    }
}
