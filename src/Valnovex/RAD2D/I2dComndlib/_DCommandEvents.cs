/*
 * Declares the delegate types for the eight _DCommandEvents events. Managed code attaches these
 * delegates to igCommandClass's events, and _DCommandEvents_SinkHelper keeps one of each in a
 * field and calls it when the matching event method runs. Of the type aliases above, only Int
 * appears in the declarations.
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
    /// <summary>
    /// These delegates are hidden from COM and exist only for managed subscribers. Each must keep
    /// the same parameters as its interface method, including ref, because the sink passes its
    /// arguments straight through.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_ActivateEventHandler();

    /// <summary>
    /// Takes no arguments and returns nothing, so a handler can neither receive nor return data.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_DeactivateEventHandler();

    /// <summary>
    /// Same empty shape as Activate and Deactivate; the sink calls it only when a handler is
    /// attached.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_TerminateEventHandler();

    /// <summary>
    /// KeyCode is ref, so a handler can replace the key code the sink hands back; Shift arrives by
    /// value. Both are short (Int16), matching the sink's KeyDown.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

    /// <summary>
    /// The single ref short means the value a handler leaves in KeyAscii is what the sink's
    /// KeyPress returns.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_KeyPressEventHandler(ref short KeyAscii);

    /// <summary>
    /// Same parameters as KeyDown; the sink's KeyUp forwards them the same way.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

    /// <summary>
    /// Int aliases System.Int32, so this matches the sink's Idle(int, ref bool); More is the only
    /// value a handler returns.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_IdleEventHandler(Int Count, ref bool More);

    /// <summary>
    /// Takes no arguments, like Activate, Deactivate and Terminate.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCommandEvents_InitializeEventHandler();
}
