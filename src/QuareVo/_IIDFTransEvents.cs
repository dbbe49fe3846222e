/*
 * Declares three callbacks, Header, Component and Trailer, identified by DispIds 1 to 3, each
 * taking ref ints so the receiver can write values back.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [InterfaceType(2)]
    [Guid("9B417A86-ECDF-48C6-8B95-98D02A2DB676")]
    [TypeLibType(0x1000)]
    [ComImport]
    public interface _IIDFTransEvents
    {
        [DispId(1)]
        void Header(ref int ppprops, ref int pVal);

        [DispId(2)]
        void Component(ref int pcprops, ref int pnprops, ref int pVal);

        [DispId(3)]
        void Trailer(ref int pcprops, ref int pnprops, ref int pVal);
    }
}
