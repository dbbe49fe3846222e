/*
 * Declares an internal class whose only member is an empty public constructor, so instances carry
 * no state.
 */
using Valnovex;
using Valnovex.RAD2D;
using System.Runtime.Remoting;

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Local host Stub, to handle the calls created with a client module assembly.
    /// </summary>
    internal class LinearPatternsStub 
    {
        public LinearPatternsStub()
        {
        }
    }
}
