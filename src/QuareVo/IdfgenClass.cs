/*
 * Binds the COM class whose GUID matches the CLSID noted on IIdfgen, so new IdfgenClass() creates
 * the COM object and each extern method forwards to it under its DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [ComImport]
    [Guid("2273DDDF-8AB2-46F2-AFE1-F8F7ED17B01E")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IdfgenClass : IIdfgen, Idfgen
    {
        [DispId(1)]
        public virtual extern int Execute();

        [DispId(8)]
        public virtual extern int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
