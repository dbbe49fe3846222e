/*
 * Declares the same four calls as IPersonalIsogen under the same DispIds, plus BeginBatch and
 * EndBatch at 23 and 24, and it has its own GUID, so the runtime treats it as a separate
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [ComImport]
    [TypeLibType(0x1040)]
    [Guid("A1874D06-1FB4-4351-BFB5-FCD29C662D2A")]
    public interface IPersonalIsogen2
    {
        [DispId(11)]
        int Execute();

        [DispId(12)]
        void LoadIsogen();

        [DispId(13)]
        void UnloadIsogen();

        [DispId(16)]
        int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);

        [DispId(23)]
        void BeginBatch();

        [DispId(24)]
        void EndBatch();
    }
}
