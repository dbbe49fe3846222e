/*
 * Declares a COM interface with Load, Execute and Unload, plus GetHandshakeTime, which fills five
 * ref ints with day, month, year, hour and minute.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    // CLSID_Isogen = 7F6608F5-277F-41F9-8668-8244A41BF5B7
    [ComImport]
    [Guid("4AB9CE13-721A-42B2-A435-F50D31D3D34F")]
    [TypeLibType(0x1040)]
    public interface IIsogen
    {
        [DispId(1)]
        void Load();

        [DispId(2)]
        int Execute();

        [DispId(3)]
        void Unload();

        [DispId(6)]
        int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
