/*
 * Binds a COM class that exposes the IPersonalIsogen2 calls along with two events, PostIDFGEN and
 * PostISOGEN, which the server raises to subscribed handlers.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    /// <summary>
    /// ComSourceInterfaces names _IPersonalIsogen2Events as the source of the events, with the name
    /// list ending in a double null.
    /// </summary>
    [ComImport]
    [Guid("B0ECDEA0-443C-48D1-B08E-A4B6142796E4")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("QuareVo._IPersonalIsogen2Events\0\0")]
    public class PersonalIsogen2Class : IPersonalIsogen2, PersonalIsogen2, _IPersonalIsogen2Events_Event
    {
        [DispId(11)]
        public virtual extern int Execute();

        [DispId(12)]
        public virtual extern void LoadIsogen();

        [DispId(13)]
        public virtual extern void UnloadIsogen();

        [DispId(16)]
        public virtual extern int GetHandshakeTime(ref int lDay, ref int lMonth, ref int lYear, ref int lHour, ref int lMinute);

        [DispId(23)]
        public virtual extern void BeginBatch();

        [DispId(24)]
        public virtual extern void EndBatch();

        /// <summary>
        /// Adding a handler subscribes to the server's event through the runtime's connection-point
        /// support, and the handler's delegate type fixes the event's signature.
        /// </summary>
        public virtual extern event _IPersonalIsogen2Events_PostIDFGENEventHandler PostIDFGEN;

        public virtual extern event _IPersonalIsogen2Events_PostISOGENEventHandler PostISOGEN;
    }
}
