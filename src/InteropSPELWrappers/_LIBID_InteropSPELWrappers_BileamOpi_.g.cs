namespace InteropSPELWrappers
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Wrapper class for the registry object _SPELAttribute
    /// with the identifier {0D50539C-2740-11D5-B4AB-00D0B74E2A70}
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("0D50539C-2740-11D5-B4AB-00D0B74E2A70")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class SPELAttributeClass :
		_SPELAttribute,
		SPELAttribute,
        Valnovex.BELTEVIK.ISPAttribute,
        InteropISPPropertyInf.ISPProperty,
        InteropigrClientData3V412._SPAttribute
	{
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Dynamic([In] bool __MIDL__ISPAttribute0001);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		public virtual  extern bool get_Dynamic();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DependentAttribute([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0003);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual  extern Valnovex.BELTEVIK.ISPAttribute get_DependentAttribute();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Attribute([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0005);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual  extern Valnovex.BELTEVIK.ISPAttribute get_Attribute();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		public virtual  extern double get_SIValue();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Attribution([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribution __MIDL__ISPAttribute0008);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribution get_Attribution();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Format([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPFormat __MIDL__ISPAttribute0010);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPFormat get_Format();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DropDownList([In] [MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPAttribute0012);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_DropDownList();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_EventMarker([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0014);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_EventMarker();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Units([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0016);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Units();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Value([In] [MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPAttribute0018);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual  extern object get_Value();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Index([In] int __MIDL__ISPAttribute0020);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		public virtual  extern int get_Index();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_AttName([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0022);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AttName();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetUOMValue([In] [Out] ref double newValue, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string FormatName);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Copy([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute SourceAttribute);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Calculation([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0001);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Calculation();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Category([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0003);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Category();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_CheckFunction([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0005);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CheckFunction();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DisplayName([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0007);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_IsDirty([In] bool __MIDL__ISPProperty0009);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_IsDirty();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual  extern InteropISPPropertyInf.ISPPropertyListItems get_List();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_List([In] [MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPPropertyListItems __MIDL__ISPProperty0010);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ListReadOnly([In] bool __MIDL__ISPProperty0013);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_ListReadOnly();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_PropName([In] [MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0015);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PropName();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ReadOnly([In] bool __MIDL__ISPProperty0017);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_ReadOnly();

        //Note: both the explicit and implicit syntax have to be used due to ambiguity in defining a class
        //      that is both an SPELAttribute and a ISPProperty.
        extern object InteropISPPropertyInf.ISPProperty.Value 
        {   
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get; 
            
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set; 
        }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_IsBrief([In] bool __MIDL__ISPProperty0021);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_IsBrief();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DependsOnID([In] int __MIDL__ISPProperty0023);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_DependsOnID();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_HasChanged();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_HasChanged([In] bool pVal);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_ValueIsNull();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ValueIsNull([In] bool pVal);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_CodeListIndex();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_CodeListIndex([In] int pVal);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_SIValue([In] double p0);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBUniqueID();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
		public virtual  extern void set_DBUniqueID([In] [MarshalAs(UnmanagedType.BStr)] string pVal);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribute Clone();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetSPItemPtr([In] [MarshalAs(UnmanagedType.IDispatch)] object ptr);
        extern string Valnovex.BELTEVIK.ISPAttribute.AttName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPAttribution Valnovex.BELTEVIK.ISPAttribute.Attribution { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPAttribute.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double Valnovex.BELTEVIK.ISPAttribute.SIValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPFormat Valnovex.BELTEVIK.ISPAttribute.Format { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object Valnovex.BELTEVIK.ISPAttribute.Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
