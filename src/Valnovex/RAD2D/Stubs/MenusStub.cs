/*
 * Declares an internal enumerator method whose every call throws NotImplementedException.
 */
using System;
using System.Collections;


namespace Valnovex.RAD2D.Stubs
{
    internal class MenusStub
    {
        public IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }
    }
}
