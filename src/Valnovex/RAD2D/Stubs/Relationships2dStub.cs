/*
 * Placeholder signatures for an enumerator and an object-indexed item; each only throws
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.RAD2D.Stubs
{
    class Relationships2dStub
    {
        public System.Collections.IEnumerator GetEnumerator() { throw new NotImplementedException(); }
        public object this[object index] { get { throw new NotImplementedException(); } }
    }


}
