/*
 * Declares an internal class with only an empty public constructor; it holds no state and defines
 * no other members.
 */
using Valnovex;
using Valnovex.RAD2D;
using System.Runtime.Remoting;

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Local host Stub, to handle the calls created with a client module assembly.
    /// </summary>
    internal class LinearPatternStub
    {
        public LinearPatternStub()
        {
        }
    }
}
