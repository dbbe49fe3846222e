/*
 * Declares a COM interface with Execute, LoadIsogen, UnloadIsogen and GetHandshakeTime under
 * DispIds 11, 12, 13 and 16, which differ from IIsogen's.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [TypeLibType(0x1040)]
    [Guid("6723CBF7-F6F1-4103-BA97-2E53090E4354")]
    [ComImport]
    public interface IPersonalIsogen
    {
        [DispId(11)]
        int Execute();

        [DispId(12)]
        void LoadIsogen();

        [DispId(13)]
        void UnloadIsogen();

        [DispId(16)]
        int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
