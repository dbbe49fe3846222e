/*
 * Declares the drafting application's automation interfaces and enums as .NET types so that
 * managed code can call into the application over COM. Every interface is dispatch-only, so each
 * call becomes an IDispatch invocation keyed by its DispId, not a vtable slot, and each GUID ties
 * an interface to the application's type library. The ribbon types form a chain. RibbonBars
 * creates and indexes RibbonBar objects, each RibbonBar exposes a RibbonBarControls collection,
 * and that collection creates and indexes RibbonbarControl objects whose Parent leads back up. The
 * enums cross as plain integers wherever the application expects a save format or a setting scope.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;
    using System;
    
    
    /// <summary>
    /// Values reach the application as 32-bit integers, so it sees the numbers and not the names;
    /// for example, choosing igSaveAs2004DWG passes 8. The members from 4 to 32 each hold a single
    /// bit, but the type has no Flags attribute, so ToString prints a combined value as a bare
    /// number.
    /// </summary>
    public enum SaveAsFilterType {
        
        /// <summary>
        /// This is the only negative member, so code that treats non-negative values as file
        /// formats leaves it out.
        /// </summary>
        igSaveWithINI = -1,
        
        igSaveAsIGR = 0,
        
        igSaveAsV7DGN = 1,
        
        igSaveAsV8DGN = 2,
        
        igSaveAs2000DWG = 4,
        
        igSaveAs2004DWG = 8,
        
        igSaveAs2007DWG = 16,
        
        igSaveAs2010DWG = 32,
    }
    
    /// <summary>
    /// The numbers have gaps. Casting 1, 2 or 4 gives a value with no name, and Enum.IsDefined
    /// reports false for it, so check any cast from a stored integer.
    /// </summary>
    public enum ScopeCriterionConstants {
        
        igScopeCriterionGlobal = 0,
        
        igScopeCriterionLayer = 3,
        
        igScopeCriterionLayergroup = 5,
    }
    
    /// <summary>
    /// A collection of relationships reached only through IDispatch. Members are matched by DispId,
    /// so renaming a member here changes nothing on the wire, but changing a DispId sends the call
    /// to a different member.
    /// </summary>
    [ComImport()]
    [Guid("02E44221-2E53-11CF-9C34-08003601E3B7")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Relationships2d : IEnumerable {
        
        /// <summary>
        /// DispId 0 makes this the default member. The index travels as a VARIANT, so any boxed
        /// value is passed through unchanged and the application decides what it means. The result
        /// comes back as a plain object holding an IDispatch reference, which callers cast or use
        /// late-bound.
        /// </summary>
        [DispId(0)]
        object this[[MarshalAs(UnmanagedType.Struct)] [In()] object index] {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard enumerator slot. The custom marshaler wraps the application's
        /// IEnumVARIANT as a .NET IEnumerator, and that is what lets foreach walk the collection.
        /// The new modifier hides IEnumerable.GetEnumerator behind this marshaled version.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsha" +
            "ler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Marshaled as IDispatch but typed as object, so the application object comes back untyped
        /// and needs a cast or late binding.
        /// </summary>
        [DispId(10)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Read-only here, unlike the Count on the ribbon collections, which also has a setter.
        /// </summary>
        [DispId(3)]
        int Count {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(4)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(4)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// A dockable bar. DefaultMember names _Name, so late-bound callers and reflection calls with
    /// an empty member name reach the DispId 0 property and not Name at DispId 3. None of its
    /// property accessors use PreserveSig, so a failing call to the application surfaces as an
    /// exception instead of a returned code.
    /// </summary>
    [ComImport()]
    [Guid("39576C2C-72CC-4517-A9EF-87FEFC9FCD2F")]
    [DefaultMember("_Name")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonBar {
        
        [DispId(1)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Separate from _Name: the two have their own DispIds and accessors, and nothing in this
        /// declaration ties one to the other.
        /// </summary>
        [DispId(3)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(0)]
        string _Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Visible and Hide at DispId 13 are distinct properties, and this interface does not
        /// relate their values, so set each one on purpose.
        /// </summary>
        [DispId(4)]
        bool Visible {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Typed by an enum that the application defines. The value crosses as its underlying
        /// integer, so a number cast into the enum without a name is passed on as it is.
        /// </summary>
        [DispId(5)]
        Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants DockedLocation {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(6)]
        Valnovex.RAD2D.Interop.RAD2D.ObjectType Type {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// x and y are separate 32-bit coordinates, each read and written on its own, so moving a
        /// bar takes two dispatch calls.
        /// </summary>
        [DispId(7)]
        int x {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(8)]
        int y {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(9)]
        bool IsFloating {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(10)]
        string Caption {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Returns the bar's controls marshaled as an interface pointer, not a bare IDispatch, so
        /// the collection arrives already typed as RibbonBarControls, and its Parent leads back to
        /// a RibbonBar.
        /// </summary>
        [DispId(11)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonBarControls Controls {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Delete is the only member of this interface marked PreserveSig. The call does not
        /// release the managed wrapper, so drop the reference afterwards.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        [DispId(13)]
        bool Hide {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// Controls hosted on one ribbon bar. They are created through Add and fetched by position
    /// through either the indexer or get_Item.
    /// </summary>
    [ComImport()]
    [Guid("50E7138F-4F54-43CD-9F2C-C6519FBF8CB2")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonBarControls : IEnumerable {
        
        /// <summary>
        /// The raw enumerator object at DispId -4. It is returned as an untyped IUnknown object,
        /// not through the custom marshaler, so it is not an IEnumerator as it stands.
        /// </summary>
        [DispId(-4)]
        object _NewEnum {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonBar Parent {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(3)]
        int Count {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// IndexerName renames this indexer's accessor to get__Item, which keeps it from clashing
        /// with the explicit get_Item method at DispId 5. This route uses DispId 0 with an int
        /// index, while get_Item takes a short, so positions above 32767 can only go through this
        /// indexer.
        /// </summary>
        [IndexerName("_Item")]
        [DispId(0)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonbarControl this[int index] {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Width and Height travel as 16-bit shorts here, although RibbonbarControl reports them as
        /// int. For example, a width of 40000 does not fit and needs a cast, which wraps it to
        /// -25536. A width that large can still be assigned later through the control's Width
        /// property.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonbarControl Add([MarshalAs(UnmanagedType.BStr)] string Name, short Width, short Height);
        
        /// <summary>
        /// SpecialName on an explicit get_Item keeps the DispId 5 call reachable by name. It is a
        /// separate dispatch entry from the DispId 0 indexer above.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonbarControl get_Item(short index);
    }
    
    /// <summary>
    /// The top-level collection of ribbon bars. Add builds a RibbonBar, and that bar's Controls
    /// property leads on to its controls.
    /// </summary>
    [ComImport()]
    [Guid("4D843782-6C13-467D-83F7-5108B02AB1B3")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonBars : IEnumerable {
        
        [DispId(-4)]
        object _NewEnum {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(3)]
        int Count {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The index is a VARIANT, so a boxed number or string passes through unchanged. The same
        /// IndexerName rename avoids a clash with get_Item below.
        /// </summary>
        [IndexerName("_Item")]
        [DispId(0)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonBar this[[MarshalAs(UnmanagedType.Struct)] object index] {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// HelpFile and HelpContextID are optional. When they are left out, the interop layer sends
        /// a missing-argument marker in their place instead of null, so the application sees them
        /// as not supplied. floatX and floatY are plain ints, and the three docking constants cross
        /// as their underlying integers.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonBar Add([MarshalAs(UnmanagedType.BStr)] string Name, Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants dockingFlags, Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants dockingLocation, Valnovex.RAD2D.Interop.RAD2D.DialogBarStyleConstants DialogBarStyle, int floatX, int floatY, [Optional()] [MarshalAs(UnmanagedType.Struct)] object HelpFile, [Optional()] [MarshalAs(UnmanagedType.Struct)] object HelpContextID);
        
        /// <summary>
        /// Takes the same VARIANT index as the indexer, but it is dispatched through DispId 5, a
        /// separate entry from the DispId 0 default member.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Valnovex.RAD2D.Interop.RAD2D.RibbonBar get_Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
    
    /// <summary>
    /// One control on a ribbon bar. Its DispIds are not in declaration order (Type is 7 and Delete
    /// is 6), which does no harm because dispatch goes by DispId. When editing, keep each number
    /// paired with its member.
    /// </summary>
    [ComImport()]
    [Guid("0482B382-0B34-4897-88DB-C05B3C1E4837")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RibbonbarControl {
        
        [DispId(1)]
        object Application {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        object Parent {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// An object marshaled as IDispatch but exposed as a plain object, so callers reach its
        /// members late-bound, for example through dynamic.
        /// </summary>
        [DispId(3)]
        object ControlDispatch {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Width and Height are read and written as int, which is wider than the short values that
        /// RibbonBarControls.Add accepts.
        /// </summary>
        [DispId(4)]
        int Width {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(5)]
        int Height {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(7)]
        Valnovex.RAD2D.Interop.RAD2D.ObjectType Type {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Like RibbonBar.Delete, it is marked PreserveSig while the property accessors are not,
        /// and the managed wrapper outlives the call.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
    }
}
