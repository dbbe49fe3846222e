/*
 * Declares a COM interface with two calls: Execute returns an int, and GetHandshakeTime writes
 * day, month, year, hour and minute into five ref ints.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    // CLSID_Idfgen = 2273DDDF-8AB2-46F2-AFE1-F8F7ED17B01E
    [ComImport]
    [Guid("95CCB4E7-19C0-40F4-A2E1-A846115C1A0C")]
    [TypeLibType(0x1040)]
    public interface IIdfgen
    {
        [DispId(1)]
        int Execute();

        [DispId(8)]
        int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
