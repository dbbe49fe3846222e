/*
 * Declares the dispatch interface for a document's selection set, whose members are any server
 * objects, passed as raw IDispatch pointers rather than as one interface type. Members are added
 * or removed one at a time through Add and Remove, or in bulk through AddObjects, RemoveObjects,
 * AddAll and RemoveAll. Copy, Cut and Delete take no arguments, so what they act on is decided
 * entirely by the server.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("AFE570A1-0D77-11D0-9DA2-08003642D202"), InterfaceType((short) 2), ComImport, TypeLibType((short) 0x1000)]
    public interface SelectSet
    {
        [DispId(-4)]
        object _NewEnum { [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1)]
        object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        RAD2D.Document Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(12)]
        RAD2D.ObjectType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Copy();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Cut();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void RemoveAll();
        /// <summary>
        /// Obj is marshalled as an IDispatch pointer, so any COM object from the server can be
        /// passed without a specific interface type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void Add([MarshalAs(UnmanagedType.IDispatch)] object Obj);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void AddAll();
        /// <summary>
        /// Items come back as IDispatch-backed objects that callers cast to whatever interface the
        /// object supports; casting to an interface the object does not support throws
        /// InvalidCastException.
        /// </summary>
        [DispId(11)]
        object this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Objects and Count both travel as VARIANTs. Count is Optional, so a C# caller may omit
        /// it, and a missing-argument value is then sent in its place; how many entries of Objects
        /// are used is decided by the server.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddObjects([MarshalAs(UnmanagedType.Struct)] object Objects, [MarshalAs(UnmanagedType.Struct), Optional] object Count);
        /// <summary>
        /// Takes the same argument shapes as AddObjects, including the optional Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void RemoveObjects([MarshalAs(UnmanagedType.Struct)] object Objects, [MarshalAs(UnmanagedType.Struct), Optional] object Count);
        /// <summary>
        /// DispId 0 is the default member; it takes the same VARIANT index and returns the same
        /// IDispatch result as the DispId 11 indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
}
