/*
 * Declares two dispatch-only COM interfaces for symbol pattern styles: a single style and the
 * collection that adds, removes and looks up styles. Every member is bound by its DispId, so calls
 * go through IDispatch by number rather than through a vtable, and the get and set halves of one
 * property share a DispId. A SymbolPatternStyle reached through SymbolPatternStyles.Add or its
 * indexers is then read and changed through its own properties and int-indexed accessors.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch, so the managed member name is never sent to the
    /// server: renaming a member is harmless, but changing a DispId silently redirects the call to
    /// another member.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4112)))]
    [Guid("EAF591D2-22E4-11D0-A1F5-08003652D602")]
    [InterfaceType(((short)(2)))]
    public interface SymbolPatternStyle {
        
        [DispId(1)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(2)]
        string Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(3)]
        string BaseStyleName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(4)]
        StyleUnitsConstants Units {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(5)]
        ColorConstants Color {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispId 0 is the dispatch default value, so late-bound callers that use the style object
        /// itself as a value reach this property, not Name, which has DispId 1.
        /// </summary>
        [DispId(0)]
        string _Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(6)]
        int Count {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(7)]
        bool IsEditable {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetOrigin(
            [MarshalAs(UnmanagedType.I4)] int DisplayIndex, 
            [MarshalAs(UnmanagedType.R8)] double x, 
            [MarshalAs(UnmanagedType.R8)] double y);
        
        /// <summary>
        /// x and y are In/Out by-ref doubles, so C# callers must initialize both and read the
        /// origin from them afterwards, e.g. double x = 0, y = 0; style.GetOrigin(1, ref x, ref y);
        /// SetOrigin takes the same display index first.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetOrigin(
            [MarshalAs(UnmanagedType.I4)] int DisplayIndex, 
            [MarshalAs(UnmanagedType.R8), In(), Out()] ref double x, 
            [MarshalAs(UnmanagedType.R8), In(), Out()] ref double y);
        
        /// <summary>
        /// Supplies all nine values in one call; rotation, scale, stagger and spacing match by name
        /// the per-index accessors below, and the origin pair matches SetOrigin.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddSymbol(
            [MarshalAs(UnmanagedType.I4)] int index, 
            [MarshalAs(UnmanagedType.R8)] double Rotation, 
            [MarshalAs(UnmanagedType.R8)] double scale, 
            [MarshalAs(UnmanagedType.R8)] double OriginX, 
            [MarshalAs(UnmanagedType.R8)] double OriginY, 
            [MarshalAs(UnmanagedType.R8)] double StaggerX, 
            [MarshalAs(UnmanagedType.R8)] double StaggerY, 
            [MarshalAs(UnmanagedType.R8)] double SpacingX, 
            [MarshalAs(UnmanagedType.R8)] double SpacingY);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveSymbol([MarshalAs(UnmanagedType.I4)] int index);
        
        /// <summary>
        /// Symbol is marshaled as a raw IUnknown pointer, so any COM object can be passed and no
        /// interface type is checked on the managed side.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetSymbol([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.IUnknown)] object Symbol);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetDisplayIndex(
            [MarshalAs(UnmanagedType.I4)] int CurrentIndex, 
            [MarshalAs(UnmanagedType.I4)] int NewIndex);
        
        /// <summary>
        /// MarshalAs Error makes the int return the HRESULT value itself, so the caller gets the
        /// status as a number and should test it, negative values meaning failure.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetIsEditable(bool flag);
        
        /// <summary>
        /// IndexerName makes this indexer appear as a property named Rotation to other .NET
        /// languages and reflection, while C# reads it as style[displayIndex]; get and set share
        /// DispId 15.
        /// </summary>
        [IndexerName("Rotation")]
        [DispId(15)]
        double this[int DisplayIndex] {
            [TypeLibFunc(((short)(1)))]
            [DispId(15)]
            [return: MarshalAs(UnmanagedType.R8)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(1)))]
            [DispId(15)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// C# cannot declare named indexed properties, so scale is declared as SpecialName
        /// get_/set_ methods sharing DispId 16 and is called directly, e.g. style.set_scale(0, 2.0)
        /// and style.get_scale(0).
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [DispId(16)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_scale([MarshalAs(UnmanagedType.I4)] int index);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(16)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_scale([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.R8)] double p1);
        
        /// <summary>
        /// SpacingX, SpacingY, StaggerX and StaggerY repeat the same get_/set_ pattern on DispIds
        /// 17 to 20, each taking the entry index first and, for set_, the new value as p1.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [DispId(17)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_SpacingX([MarshalAs(UnmanagedType.I4)] int index);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(17)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SpacingX([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.R8)] double p1);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(18)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_SpacingY([MarshalAs(UnmanagedType.I4)] int index);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(18)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SpacingY([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.R8)] double p1);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(19)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_StaggerX([MarshalAs(UnmanagedType.I4)] int index);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(19)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_StaggerX([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.R8)] double p1);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(20)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double get_StaggerY([MarshalAs(UnmanagedType.I4)] int index);
        
        [TypeLibFunc(((short)(1)))]
        [DispId(20)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_StaggerY([MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.R8)] double p1);
    }
    
    /// <summary>
    /// Unlike SymbolDefinitionParameters, this collection does not extend IEnumerable and declares
    /// no GetEnumerator, so C# foreach cannot walk it and the enumerator must be taken from
    /// _NewEnum.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4112)))]
    [Guid("EAF591D5-22E4-11D0-A1F5-08003652D602")]
    [InterfaceType(((short)(2)))]
    public interface SymbolPatternStyles {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; by COM convention the returned object is an
        /// IEnumVARIANT, delivered here untyped as object.
        /// </summary>
        [DispId(-4)]
        object _NewEnum {
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1)]
        int Count {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Parent and Application are typed as object, so callers must cast them to a concrete
        /// interface themselves.
        /// </summary>
        [DispId(2)]
        object Parent {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(3)]
        object Application {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the new style as an interface pointer; Parent here is a name passed as a BSTR,
        /// not the object-typed Parent property.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        SymbolPatternStyle Add(
            [MarshalAs(UnmanagedType.BStr)] string Name, 
            [MarshalAs(UnmanagedType.BStr)] string Parent);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// index is marshaled as a VARIANT, so a boxed int or string carries its own type tag to
        /// the server, as in styles[0] or styles["Solid"]; Remove, by contrast, takes only a name.
        /// </summary>
        [DispId(6)]
        SymbolPatternStyle this[
        [MarshalAs(UnmanagedType.Struct), In()] object index] {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(6)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the collection's default member for late-bound indexing; it takes
        /// the same VARIANT index and returns the same type as the DispId 6 indexer.
        /// </summary>
        [DispId(0)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        SymbolPatternStyle get__Item([MarshalAs(UnmanagedType.Struct), In()] object index);
    }
}
