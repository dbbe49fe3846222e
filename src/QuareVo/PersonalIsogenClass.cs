/*
 * Binds the COM class for IPersonalIsogen so that new PersonalIsogenClass() creates it, and unlike
 * PersonalIsogen2Class it has no batch calls and no events, though it shares that class's DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C28FF079-C962-4E41-95F1-7175DFE76350")]
    [TypeLibType(2)]
    public class PersonalIsogenClass : IPersonalIsogen, PersonalIsogen
    {
        [DispId(11)]
        public virtual extern int Execute();

        [DispId(12)]
        public virtual extern void LoadIsogen();

        [DispId(13)]
        public virtual extern void UnloadIsogen();

        [DispId(16)]
        public virtual extern int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
