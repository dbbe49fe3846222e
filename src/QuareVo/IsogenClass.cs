/*
 * Lets managed code create the COM class whose GUID matches the CLSID noted on IIsogen and call
 * Load, Execute, Unload and GetHandshakeTime on it; the extern members have no managed body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [Guid("7F6608F5-277F-41F9-8668-8244A41BF5B7")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class IsogenClass : IIsogen, Isogen
    {
        /// <summary>
        /// InternalCall tells the runtime to supply the body, which it routes to the COM object,
        /// and the other three members carry the same marking.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Load();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int Execute();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Unload();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);
    }
}
