/*
 * Wraps a creatable native options object that raises events through the _IOptionsEvents source
 * interface.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("63B37CF0-B2D0-451C-8883-48DE63C55CCE"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ElviLio._IOptionsEvents\0\0")]
    public class OptionsClass : Options, IOptions, _IOptionsEvents_Event {
        
        /// <summary>
        /// Contents go out and come in as a VARIANT, so the object returned here has the same type
        /// that TestSetContents accepts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object TestGetContents();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TestSetContents([In(), MarshalAs(UnmanagedType.Struct)] object newVal);
    }
}
