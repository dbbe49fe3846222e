/*
 * Wraps a creatable, licensed COM class as a managed type whose members are all extern, so the
 * runtime carries out each method call, property access and event subscription against the COM
 * object. ComImport with the GUID ties the class to a coclass, so constructing igCommandClass asks
 * COM to create the object registered under that CLSID. Methods and properties are reached by the
 * DispIds shown, which must stay equal to those on _DCommand. Events come from the _DCommandEvents
 * source interface and are typed by the delegates declared alongside.
 */
namespace Valnovex.RAD2D.I2dComndlib
{
    using STAThreadAttribute = global::System.STAThreadAttribute;
    using Guid = global::System.Runtime.InteropServices.GuidAttribute;
    using ClassInterface = global::System.Runtime.InteropServices.ClassInterfaceAttribute;
    using ComSourceInterfaces = global::System.Runtime.InteropServices.ComSourceInterfacesAttribute;
    using ComVisible = global::System.Runtime.InteropServices.ComVisibleAttribute;
    using ComImport = global::System.Runtime.InteropServices.ComImportAttribute;
    using In = global::System.Runtime.InteropServices.InAttribute;
    using Out = global::System.Runtime.InteropServices.OutAttribute;
    using InterfaceType = global::System.Runtime.InteropServices.InterfaceTypeAttribute;
    using StructLayout = global::System.Runtime.InteropServices.StructLayoutAttribute;
    using LayoutKind = global::System.Runtime.InteropServices.LayoutKind;
    using DispIdAttribute = global::System.Runtime.InteropServices.DispIdAttribute;
    using LCIDConversionAttribute = global::System.Runtime.InteropServices.LCIDConversionAttribute;
    using ComAliasNameAttribute = global::System.Runtime.InteropServices.ComAliasNameAttribute;
    using IUnknown = global::System.Object;
    using IDispatch = global::System.Object;
    using UnsignedChar = global::System.Byte;
    using Short = global::System.Int16;
    using UnsignedShort = global::System.UInt16;
    using Int = global::System.Int32;
    using UnsignedInt = global::System.UInt32;
    using Long = global::System.Int32;
    using UnsignedLong = global::System.UInt32;
    using Float = global::System.Single;
    using Double = global::System.Double;
    using LongLong = global::System.Int64;
    using BOOL = global::System.Int16;
    using LongPtr = global::System.IntPtr;
    using Cardinal = global::System.UInt32;

    using ComTypes = global::System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using Valnovex.RAD2D.Interop.MacroControls.I2dcmctl;

    /// <summary>
    /// The sub class of igCommand abstract coclass.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImportAttribute, global::System.Runtime.InteropServices.GuidAttribute("2FE1FD43-76FD-11D1-9F64-080036944303"), global::System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_DCommandEvents))]
    public class igCommandClass : _DCommand, igCommand, _DCommandEvents_Event
    {
        /// <summary>
        /// ComSourceInterfaces names _DCommandEvents, so events subscribed through
        /// _DCommandEvents_Event arrive as calls on that interface. The runtime supplies each
        /// extern body and forwards the call to the COM object by DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(8)]
		public virtual extern void BeginUndoTransaction([MarshalAs(UnmanagedType.BStr)] string TransactionName);

        /// <summary>
        /// Omitting SaveTransaction from C# sends a parameter-not-found VARIANT, the same as on
        /// _DCommand.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(9)]
		public virtual extern void EndUndoTransaction([Optional, MarshalAs(UnmanagedType.Struct)] object SaveTransaction);

        /// <summary>
        /// These DispIds must equal those on _DCommand, which this class implements with the same
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-552)]
		public virtual extern void AboutBox();

        // The _DCommand properties and the _DCommandEvents_Event events, by the same DispIds and names.
        [global::System.Runtime.InteropServices.DispId(1)]
        public virtual extern object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

        /// <summary>
        /// Like Application, the value crosses as an IDispatch pointer in both the getter and the
        /// setter, routed by DispId 2.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        public virtual extern object Command { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: MarshalAs(UnmanagedType.IDispatch)] set; }

        /// <summary>
        /// Done is a COM boolean under DispId 3, converted to and from a managed bool on each
        /// access.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool Done { get; set; }

        /// <summary>
        /// hWndForm is typed as a 32-bit int under DispId 4 and is passed through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern int hWndForm { get; set; }

        /// <summary>
        /// OnEditOwnerChange and OnEnvironmentChange share the CommandConstants type and sit at
        /// consecutive DispIds 5 and 6.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern CommandConstants OnEditOwnerChange { get; set; }

        [global::System.Runtime.InteropServices.DispId(6)]
        public virtual extern CommandConstants OnEnvironmentChange { get; set; }

        /// <summary>
        /// CmdLineArgs crosses as a BSTR in both directions, so the runtime allocates and frees a
        /// COM string copy on each get and set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        public virtual extern string CmdLineArgs { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DispId 10 follows 8 and 9, which belong to BeginUndoTransaction and EndUndoTransaction.
        /// A new member needs an unused number, or its calls reach the wrong COM member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(10)]
        public virtual extern bool CommandControlsUndo { get; set; }

        /// <summary>
        /// Each event's delegate must keep the parameters of the _DCommandEvents method of the same
        /// name. The runtime, not C# code, supplies attaching and detaching.
        /// </summary>
        public virtual extern event _DCommandEvents_ActivateEventHandler Activate;
        public virtual extern event _DCommandEvents_DeactivateEventHandler Deactivate;
        public virtual extern event _DCommandEvents_TerminateEventHandler Terminate;
        /// <summary>
        /// A KeyDown handler may write KeyCode through its ref parameter, and the written value
        /// goes back to the control.
        /// </summary>
        public virtual extern event _DCommandEvents_KeyDownEventHandler KeyDown;
        /// <summary>
        /// KeyPress likewise passes KeyAscii by ref.
        /// </summary>
        public virtual extern event _DCommandEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DCommandEvents_KeyUpEventHandler KeyUp;
        /// <summary>
        /// An Idle handler receives Count by value and reports back only through the ref More flag.
        /// </summary>
        public virtual extern event _DCommandEvents_IdleEventHandler Idle;
        /// <summary>
        /// Initialize, like Activate, Deactivate and Terminate, carries no arguments.
        /// </summary>
        public virtual extern event _DCommandEvents_InitializeEventHandler Initialize;
    }
}
