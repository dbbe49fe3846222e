/*
 * Declares three COM-imported classes whose members have no managed bodies: the runtime forwards
 * every call to the matching member of a native object activated from the class GUID.
 * SPTPAttributeClass holds one column's settings. SPTPAttributesClass is a keyed collection that
 * takes those objects through Add and returns them through its item accessor, indexer and
 * enumerator. SPTPChildViewClass holds a child view's ID, item type and name. Most properties have
 * several puts: a by-value let_, an IDispatch set_ and a typed set_ from the NET interfaces,
 * chosen by the argument's static type. The classes declare no managed fields, so all state lives
 * in the native object.
 */
namespace WelleLia
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Constructing this class with new makes the runtime create the native coclass named by the
    /// Guid, which FCanCreate marks as creatable; ClassInterfaceType.None gives it no automatic
    /// class interface, so members are reached only through these extern methods or the listed
    /// interfaces.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None), 
        TypeLibType(TypeLibTypeFlags.FCanCreate), 
        Guid("75F6FE41-5B2A-4EEF-BFC7-BEA676204533")
    ]
    [ComImport()]
    public class SPTPAttributeClass : _SPTPAttribute, SPTPAttribute, Valnovex.BELTEVIK.ISPTPAttribute, Valnovex.BELTEVIK.ISPTPAttributeNET
    {
        
        /// <summary>
        /// The let_ISPTPAttribute_* methods carry explicit dispatch IDs, so a late-bound caller
        /// invoking that ID reaches them; the argument travels as a VARIANT, keeping its runtime
        /// type, and null arrives as an empty VARIANT.
        /// </summary>
        [DispId(1745027076)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPAttribute_ColumnName([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// Same VARIANT by-value put as above, for Position.
        /// </summary>
        [DispId(1745027075)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPAttribute_Position([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// Same VARIANT by-value put as above, for Width.
        /// </summary>
        [DispId(1745027074)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPAttribute_Width([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// Same VARIANT by-value put as above, for Name.
        /// </summary>
        [DispId(1745027073)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPAttribute_Name([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// By-value put: the argument is copied into a VARIANT, so any primitive or string can be
        /// passed.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_DisplayFormat([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPAttribute0002);

        /// <summary>
        /// By-reference put that marshals the argument as an IDispatch pointer, so it expects a
        /// COM-visible object; an argument whose static type is bool binds to the bool overload
        /// further down instead.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayFormat([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPAttribute0002);

        /// <summary>
        /// The returned VARIANT is unwrapped into a boxed managed value, or null when empty, so
        /// callers must test or cast it.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DisplayFormat();

        /// <summary>
        /// A property-style Index exists only through the explicit ISPTPAttributeNET implementation
        /// below; these two methods are the public route.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Index([In()] int __MIDL__ISPTPAttribute0004);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Index();

        /// <summary>
        /// ColumnName has three puts: this VARIANT one, an IDispatch one and a BStr one further
        /// down.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ColumnName([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPAttribute0007);

        /// <summary>
        /// An argument typed as string binds to the BStr overload below; the same value typed as
        /// object binds here and is marshalled as IDispatch.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ColumnName([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPAttribute0007);

        /// <summary>
        /// Returns the VARIANT as object; cast it to the expected type.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ColumnName();

        /// <summary>
        /// Position follows the same let_/set_/get_ pattern as ColumnName, including the string
        /// overload below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Position([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPAttribute0010);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Position([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPAttribute0010);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Position();

        /// <summary>
        /// Width follows the same three-put pattern, with a string overload below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Width([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPAttribute0013);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Width([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPAttribute0013);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Width();

        /// <summary>
        /// Name follows the same three-put pattern, with a string overload below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Name([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPAttribute0016);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPAttribute0016);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Name();

        extern object Valnovex.BELTEVIK.ISPTPAttribute.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        extern int Valnovex.BELTEVIK.ISPTPAttribute.AttributeID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// AttributeID is a plain int, also reachable as a property through the explicit
        /// ISPTPAttributeNET implementation below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_AttributeID();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_AttributeID([In()] int __MIDL__ISPTPAttribute0017);

        /// <summary>
        /// Forwarded to the native object; this public method and the explicit
        /// ISPTPAttributeNET.Dispose below are separate entry points, and a call through an
        /// interface reference reaches the latter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// Category is a plain int with a getter and setter pair.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Category();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Category([In()] int __MIDL__ISPTPAttribute0019);

        /// <summary>
        /// IsReadOnly is typed int rather than bool, so callers pass and test a number.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsReadOnly();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_IsReadOnly([In()] int __MIDL__ISPTPAttribute0021);

        /// <summary>
        /// A bool overload of set_DisplayFormat; a bool argument selects it over the IDispatch
        /// version because bool is an exact match.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayFormat([In()] bool __MIDL__ISPTPAttributeNET0001);

        /// <summary>
        /// Reachable only after casting to ISPTPAttributeNET; both accessors are forwarded to the
        /// native object.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPTPAttributeNET.Index
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The string is marshalled as a BSTR, and a null string becomes a null BSTR.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ColumnName([In(), MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPAttributeNET0005);

        /// <summary>
        /// BStr put for Position; selected when the argument's static type is string.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Position([In(), MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPAttributeNET0007);

        /// <summary>
        /// BStr put for Width; selected when the argument's static type is string.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Width([In(), MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPAttributeNET0009);

        /// <summary>
        /// BStr put for Name; selected when the argument's static type is string.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In(), MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPAttributeNET0011);

        /// <summary>
        /// Explicit property: only an ISPTPAttributeNET reference can read or write AttributeID
        /// this way.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPTPAttributeNET.AttributeID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Explicit Dispose reached through an ISPTPAttributeNET reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPTPAttributeNET.Dispose();
        extern object Valnovex.BELTEVIK.ISPTPAttributeNET.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
    
    /// <summary>
    /// Created like the attribute class; it also implements IEnumerable, so foreach works directly
    /// on an instance.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None), 
        TypeLibType(TypeLibTypeFlags.FCanCreate), 
        Guid("BD49CBE8-ACC5-4608-BAD7-8A5E85BECEE9")
    ]
    [ComImport()]
    public class SPTPAttributesClass : _SPTPAttributes, SPTPAttributes, Valnovex.BELTEVIK.ISPTPAttributes, Valnovex.BELTEVIK.ISPTPAttributesNET, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The ref parameter is marshalled in and out, so the native side may replace the caller's
        /// reference; read the variable again after the call, and check the returned bool.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ISPTPAttributes_Add([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPAttribute rSPTPAttribute);

        /// <summary>
        /// The index or key is passed as a VARIANT by reference, so the native side may write back
        /// to the caller's variable.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ISPTPAttributes_Remove([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enumerator ID; the custom marshaler wraps the
        /// native enumerator as an IEnumerator, and each item arrives as object and needs a cast.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Because C# ref arguments must match type exactly, the declared type of the caller's
        /// variable, ISPTPAttribute or ISPTPAttributeNET, decides between this Add and the one
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPAttribute rSPTPAttibute);

        /// <summary>
        /// The key travels as a VARIANT, so either a number or a string may be passed; the result
        /// comes back as an ISPTPAttribute interface reference.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPTPAttribute get_Item([In(), MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

        /// <summary>
        /// Count as reported by the native collection.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Count();

        /// <summary>
        /// Public Remove; like ISPTPAttributes_Remove, it may write back through the ref key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Public Dispose; the explicit ISPTPAttributesNET.Dispose below is a separate entry point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// Enumerator reached only through an ISPTPAttributes reference, wrapped by the same custom
        /// marshaler.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator Valnovex.BELTEVIK.ISPTPAttributes.GetEnumerator();

        extern Valnovex.BELTEVIK.ISPTPAttribute Valnovex.BELTEVIK.ISPTPAttributes.this[[In(), MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool Valnovex.BELTEVIK.ISPTPAttributes.Add([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPAttribute rSPTPAttribute);

        /// <summary>
        /// Add for callers holding an ISPTPAttributeNET variable; the in/out ref allows the native
        /// side to replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In(), Out(), MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPAttributeNET rSPTPAttibute);

        /// <summary>
        /// Indexer available only through an ISPTPAttributesNET reference; it returns
        /// ISPTPAttributeNET rather than ISPTPAttribute.
        /// </summary>
        extern Valnovex.BELTEVIK.ISPTPAttributeNET Valnovex.BELTEVIK.ISPTPAttributesNET.this[[In(), MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only Count for ISPTPAttributesNET callers.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPTPAttributesNET.Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Explicit Remove; the ref key is again marshalled in and out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPTPAttributesNET.Remove([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Explicit Dispose for ISPTPAttributesNET callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPTPAttributesNET.Dispose();

        /// <summary>
        /// Enumerator for ISPTPAttributesNET callers, wrapped by the same custom marshaler.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator Valnovex.BELTEVIK.ISPTPAttributesNET.GetEnumerator();
    }
    
    /// <summary>
    /// Created like the other classes; it exposes ViewID, ItemType and Name with the same
    /// let_/set_/get_ pattern plus typed puts from ISPTPChildViewNET.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None), 
        TypeLibType(TypeLibTypeFlags.FCanCreate), 
        Guid("0318407D-1114-4680-BEA6-BD671F103FB5")
    ]
    [ComImport()]
    public class SPTPChildViewClass : _SPTPChildView, SPTPChildView, Valnovex.BELTEVIK.ISPTPChildView, Valnovex.BELTEVIK.ISPTPChildViewNET
    {
        
        /// <summary>
        /// Dispatch-ID puts for late-bound callers; the value travels as a VARIANT.
        /// </summary>
        [DispId(1745027074)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPChildView_ViewID([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        [DispId(1745027073)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPChildView_ItemType([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPTPChildView_Name([In(), MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// By-value put for ViewID, copied into a VARIANT.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ViewID([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPChildView0002);

        /// <summary>
        /// IDispatch put; an int argument binds to the int overload below instead.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewID([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPChildView0002);

        /// <summary>
        /// ViewID is read back as object even though the typed put takes an int, so cast the
        /// result.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ViewID();

        /// <summary>
        /// ItemType follows the same pattern; an int argument selects the int overload below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ItemType([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPChildView0005);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPChildView0005);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemType();

        /// <summary>
        /// Name follows the same pattern; a string-typed argument selects the BStr overload below.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Name([In(), MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPChildView0008);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In(), MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPChildView0008);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Name();

        /// <summary>
        /// Public Dispose; the explicit ISPTPChildViewNET.Dispose at the end is a separate entry
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// An int literal or int variable binds here, since int is an exact match and beats the
        /// object overloads.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewID([In()] int __MIDL__ISPTPChildViewNET0001);

        /// <summary>
        /// Typed int put for ItemType, chosen the same way as set_ViewID.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([In()] int __MIDL__ISPTPChildViewNET0003);

        /// <summary>
        /// The string is marshalled as a BSTR; a value typed as object would bind to the IDispatch
        /// put instead.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In(), MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPChildViewNET0005);

        /// <summary>
        /// Explicit Dispose reached only through an ISPTPChildViewNET reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPTPChildViewNET.Dispose();
    }
}
