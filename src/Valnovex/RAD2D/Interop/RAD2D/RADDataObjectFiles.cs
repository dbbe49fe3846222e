/*
 * Dispatch interface that takes a data object through Initialize, then exposes a count and string
 * entries read by integer index, each returned as a BSTR.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short)4096), Guid("62412321-6382-11D2-B569-080036C1D103"), ComImport, InterfaceType((short)2)]
    public interface RADDataObjectFiles
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        /// <summary>
        /// TypeLibFunc 64 hides this member in the type library; the data object crosses as a bare
        /// IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)64), DispId(2)]
        void Initialize([MarshalAs(UnmanagedType.IUnknown)] object DataObject);
        [DispId(3)]
        string this[int index] { 
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// DispId 0 is the dispatch default member, so a late-bound item lookup resolves to
        /// get__Item, alongside the indexer on DispId 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get__Item(int index);
    }
}
