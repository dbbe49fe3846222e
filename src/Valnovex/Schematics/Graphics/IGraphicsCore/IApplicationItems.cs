/*
 * String-keyed item store; it extends only non-generic IEnumerable, so foreach yields object and
 * needs a cast.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationItems : System.Collections.IEnumerable
    {
        int Count { get; }
        void Delete(string ID);
        void New(string ID, IApplicationItem ApplicationItem);
        bool ContainsKey(string ID);
        IApplicationItem GetItem(string ID);
    }
}
