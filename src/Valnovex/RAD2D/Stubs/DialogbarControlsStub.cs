/*
 * Declares an internal type whose only member, GetEnumerator, always throws
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Valnovex.RAD2D.Stubs
{
    //This is the type Stub for DialogbarControls.
    internal class DialogbarControlsStub
    {
        public IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();       
        }
    }
}
