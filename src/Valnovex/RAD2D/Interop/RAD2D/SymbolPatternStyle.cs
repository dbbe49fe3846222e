/*
 * Defines a COM dispatch interface for a symbol pattern style. It holds named style settings
 * (description, base style name, units, color, editability) plus a list of symbol entries, each
 * with its own origin, rotation, scale, stagger and spacing. AddSymbol creates an entry, SetSymbol
 * attaches a symbol object, SetDisplayIndex moves it and RemoveSymbol drops it. Per-entry values
 * are read and written through members that take an index, because C# can express only one indexed
 * property per interface. All calls are late-bound by DispId.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;

    [ComImport, Guid("EAF591D2-22E4-11D0-A1F5-08003652D602"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface SymbolPatternStyle
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        string BaseStyleName { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        StyleUnitsConstants Units { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        [DispId(5)]
        ColorConstants Color { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        /// <summary>
        /// DispId 0 is the dispatch default value, so _Name is what a late-bound caller gets when
        /// reading the object itself. Name, at DispId 1, is a separate member.
        /// </summary>
        [DispId(0)]
        string _Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        [DispId(6)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        bool IsEditable { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void SetOrigin(int DisplayIndex, double x, double y);
        /// <summary>
        /// x and y are ref, so C# requires both to be assigned before the call. Whatever the COM
        /// object leaves in them for the entry at DisplayIndex comes back to the caller.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetOrigin(int DisplayIndex, ref double x, ref double y);
        /// <summary>
        /// Takes nine values per entry: the position index, rotation and scale, then origin,
        /// stagger and spacing, each as an X and Y pair of doubles. The per-index accessors below
        /// read or write rotation, scale, stagger and spacing afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void AddSymbol(int index, double Rotation, double scale, double OriginX, double OriginY, double StaggerX, double StaggerY, double SpacingX, double SpacingY);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveSymbol(int index);
        /// <summary>
        /// The symbol is passed as a raw IUnknown pointer, so any COM object can be handed over and
        /// nothing on this side checks its type.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSymbol(int index, [MarshalAs(UnmanagedType.IUnknown)] object Symbol);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDisplayIndex(int CurrentIndex, int NewIndex);
        /// <summary>
        /// The int result is marshaled as an HRESULT, so the caller gets a status code to check.
        /// FRestricted hides this method from scripting clients.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Error)]
        int SetIsEditable(bool flag);
        /// <summary>
        /// IndexerName names this indexer Rotation, so other languages see a Rotation property
        /// taking DisplayIndex, readable and writable through one DispId.
        /// </summary>
        [IndexerName("Rotation"), DispId(15)]
        double this[int DisplayIndex] { [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)] get; [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)] set; }
        /// <summary>
        /// Each get_ and set_ pair below shares one DispId and together forms a single indexed
        /// dispatch property. They are declared as two methods because the interface's only indexer
        /// is already Rotation, so pass the same index to both calls.
        /// </summary>
        [DispId(0x10), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        double get_scale(int index);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), SpecialName, DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_scale(int index, double p1);
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        double get_SpacingX(int index);
        [DispId(0x11), TypeLibFunc(TypeLibFuncFlags.FRestricted), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SpacingX(int index, double p1);
        [DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FRestricted), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_SpacingY(int index);
        [SpecialName, DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SpacingY(int index, double p1);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0x13)]
        double get_StaggerX(int index);
        [SpecialName, DispId(0x13), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_StaggerX(int index, double p1);
        /// <summary>
        /// StaggerY's DispId 20 is 0x14, continuing the run that starts at 0x10 for scale.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20), SpecialName]
        double get_StaggerY(int index);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(20)]
        void set_StaggerY(int index, double p1);
    }
}
