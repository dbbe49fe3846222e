namespace InteropSPELWrappers
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Wrapper class for the registry object _SPELAttributes
    /// with the identifier {0D50539E-2740-11D5-B4AB-00D0B74E2A70}
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("0D50539E-2740-11D5-B4AB-00D0B74E2A70")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class SPELAttributesClass :
		_SPELAttributes
        ,
		SPELAttributes,
        InteropISPPropertyInf.ISPProperties,
        Valnovex.BELTEVIK.ISPAttributes
	{
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual  extern InteropISPPropertyInf.ISPProperty Add([In] [MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPProperty Prop, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);


        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InteropISPPropertyInf.ISPProperty get_Item([In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_Count();
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttribute Add([In, Out] [MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttribute rSPAttribute);
        

        //==================================================================
        //     SPELAttributes property method definitions 
        //==================================================================

        //Note: both the explicit and implicit syntax have to be used due to ambiguity in defining a class
        //      that is both an SPELAttributes and a ISPProperties.
        extern Valnovex.BELTEVIK.ISPAttribute Valnovex.BELTEVIK.ISPAttributes.this[[In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey] 
        { 
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        
        extern int Valnovex.BELTEVIK.ISPAttributes.Count 
        { 
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual  extern object ToBeDeleted();


        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPAttributes.Dispose();
        

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPAttributes.GetEnumerator();
    }
}
