/*
 * Declares an empty class with a fixed COM GUID and ProgID. Its Obsolete error flag makes any
 * reference to it fail to compile.
 */
using System;
using Valnovex.RAD2D.Stubs;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Stubs
{
    [Guid("7545B90B-D7EC-4d73-BE17-8D12E9E43EE2")]
    [ProgId("ValnovexRAD.RadObjectEX.19")]
    [ClassInterface(ClassInterfaceType.None)]
    [Obsolete("This wrapper is now obsolte. Please use equvalent RADObject class.", true)]
    internal class RadObjectEXStub
    {
    }
}
