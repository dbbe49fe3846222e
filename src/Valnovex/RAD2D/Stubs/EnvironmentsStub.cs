/*
 * Provides EnvironmentsStub, whose only member, GetEnumerator, always throws
 * NotSupportedException, so it cannot be enumerated.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using I = Valnovex.RAD2D;


namespace Valnovex.RAD2D.Stubs
{
    class EnvironmentsStub
    {
        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
    }
}
