/*
 * Exposes one native attribute object to .NET as a creatable COM class whose members have no
 * managed body: the runtime forwards each call to the underlying COM object through one of the
 * interfaces the class lists. Values are changed and read through separate set_ and get_ methods
 * rather than properties, and every value lives in the native object, not in managed fields.
 * Strings travel as BSTRs and object arguments as VARIANTs, IDispatch or interface pointers, as
 * each marshaling attribute says. The ISPProperty view of Value goes through its own explicit
 * member at the end.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    /// <summary>
    /// ComImport with a Guid means that constructing the class with new asks COM to create the
    /// object registered under that class ID, and the call fails with a COMException when nothing
    /// is registered. With ClassInterface None, only the listed interfaces are exposed, and
    /// late-bound callers reach the members through them.
    /// </summary>
    [ComImport, Guid("BE888697-4347-490A-A844-F057DE45B00F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BOAttributeClass : _BOAttribute, BOAttribute, Valnovex.BELTEVIK.ISPAttribute, InteropISPPropertyInf.ISPProperty, InteropigrClientData3V412._SPAttribute, InteropigrClientData3V412._SPAttributeSetup
    {
        /// <summary>
        /// In COM interop a bool crosses as a VARIANT_BOOL by default, so true reaches the native
        /// side as -1 and false as 0; the same holds for every bool setter and getter below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Dynamic([In] bool __MIDL__ISPAttribute0001);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DependentAttribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0003);
        /// <summary>
        /// The argument crosses as a COM interface pointer, so the object passed must implement
        /// ISPAttribute or the marshaler rejects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Attribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0005);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Attribution([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribution __MIDL__ISPAttribute0008);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Format([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPFormat __MIDL__ISPAttribute0010);
        /// <summary>
        /// The list crosses as an IDispatch pointer, so the object passed must be exposable to COM
        /// through IDispatch; get_DropDownList hands back the same kind of pointer as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DropDownList([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPAttribute0012);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_EventMarker([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0014);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Units([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0016);
        /// <summary>
        /// The value is marshaled as a VARIANT, so a managed null goes across as an empty VARIANT;
        /// the ValueIsNull accessors carry a flag of their own that this setter does not touch in
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Value([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPAttribute0018);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Index([In] int __MIDL__ISPAttribute0020);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_AttName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0022);
        /// <summary>
        /// Both arguments travel by reference in both directions: the native side receives the
        /// caller's number and format name and may write new ones back, so read both variables
        /// after the call instead of assuming they are unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetUOMValue([In, Out] ref double newValue, [Out, MarshalAs(UnmanagedType.BStr), In] ref string FormatName);
        /// <summary>
        /// The source crosses as an ISPAttribute interface pointer, so any object passed must
        /// implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Copy([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute SourceAttribute);
        /// <summary>
        /// The setters from here on belong to the property interface but still forward to the same
        /// native object as the attribute setters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Calculation([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0001);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Category([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0003);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CheckFunction([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0005);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0007);
        /// <summary>
        /// IsDirty and HasChanged are separate accessor pairs; nothing in this class links one to
        /// the other, so each is read back only through its own getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_IsDirty([In] bool __MIDL__ISPProperty0009);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_List([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPPropertyListItems __MIDL__ISPProperty0010);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ListReadOnly([In] bool __MIDL__ISPProperty0013);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PropName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0015);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ReadOnly([In] bool __MIDL__ISPProperty0017);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_IsBrief([In] bool __MIDL__ISPProperty0021);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DependsOnID([In] int __MIDL__ISPProperty0023);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HasChanged([In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ValueIsNull([In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CodeListIndex([In] int pVal);
        /// <summary>
        /// The SI value passes as a plain double by value, unlike SetUOMValue, which also carries a
        /// format name and passes both by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_SIValue([In] double p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DBUniqueID([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// The pointer crosses as IDispatch, so the object given must be exposable to COM through
        /// that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSPItemPtr([In, MarshalAs(UnmanagedType.IDispatch)] object ptr);

        /// <summary>
        /// Each getter mirrors a setter above and returns what the native object holds at the
        /// moment of the call; no managed cache sits in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Dynamic();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribute get_DependentAttribute();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribute get_Attribute();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_SIValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribution get_Attribution();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPFormat get_Format();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_DropDownList();
        /// <summary>
        /// The marshaler copies a returned BSTR into a managed string and frees the native one, so
        /// the string stays valid whatever later calls do to the attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_EventMarker();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Units();
        /// <summary>
        /// The VARIANT result becomes an object: an empty VARIANT arrives as null and a VT_NULL one
        /// as DBNull.Value, so callers must handle both, as well as boxed numbers or strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Value();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Index();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AttName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Calculation();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Category();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CheckFunction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_IsDirty();
        /// <summary>
        /// The returned interface pointer is wrapped for managed use, and calls on it go straight
        /// to the native list object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InteropISPPropertyInf.ISPPropertyListItems get_List();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ListReadOnly();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PropName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ReadOnly();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_IsBrief();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DependsOnID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ValueIsNull();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_CodeListIndex();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBUniqueID();
        /// <summary>
        /// Returns an ISPAttribute interface pointer wrapped for managed use, typed as the
        /// attribute interface rather than as this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribute Clone();

        /// <summary>
        /// An explicit implementation of Value for the ISPProperty interface, reachable only after
        /// casting to that interface; callers holding the class itself use get_Value and set_Value,
        /// which marshal the value the same way.
        /// </summary>
        extern object InteropISPPropertyInf.ISPProperty.Value
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // Marked In only, the VARIANT travels into the native object and nothing is copied
            // back to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        extern string Valnovex.BELTEVIK.ISPAttribute.AttName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPAttribution Valnovex.BELTEVIK.ISPAttribute.Attribution { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPAttribute.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double Valnovex.BELTEVIK.ISPAttribute.SIValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPFormat Valnovex.BELTEVIK.ISPAttribute.Format { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object Valnovex.BELTEVIK.ISPAttribute.Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
