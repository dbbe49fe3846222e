/*
 * Declares the dispatch interface through which managed code works with a section object held by a
 * COM server. Each property access or method call is sent through IDispatch using the DispId
 * shown, and the runtime supplies the bodies. A section links up to its Document through Parent
 * and down to its sheets through Sheets, whose SectionSheets collection is declared separately.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch and TypeLibType 0x1000 is FDispatchable, so members
    /// are bound late by DispId. The Guid must match the server's interface identifier, or casting
    /// a COM object to this interface fails.
    /// </summary>
    [DefaultMember("_Name"), Guid("936B76F0-188E-11D0-97CE-080036CAF901"), ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface Section
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        /// <summary>
        /// DispId 0 is the COM default-value member and matches the DefaultMember attribute, so
        /// late-bound callers that read the object itself as a value get this property.
        /// </summary>
        [DispId(0)]
        string _Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        [DispId(2)]
        object Application { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        int index { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        RAD2D.Document Parent { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        RAD2D.SectionSheets Sheets { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        RAD2D.ObjectType Type { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Activate();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void Delete();
        /// <summary>
        /// Both arguments are marshalled as VARIANTs, so any managed value convertible to a VARIANT
        /// can be passed; how the pair is resolved is left to the server.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Move([MarshalAs(UnmanagedType.Struct)] object InsertBefore, [MarshalAs(UnmanagedType.Struct)] object InsertAfter);
    }
}
