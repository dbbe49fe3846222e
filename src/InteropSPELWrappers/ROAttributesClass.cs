/*
 * Binds .NET code to the creatable COM collection of attributes, so one object answers to
 * ROAttributes, ISPProperties, ISPAttributes and plain IEnumerable. Members the contracts share by
 * name are split by signature. Add has three overloads differing by argument type, and Remove has
 * a by-reference and a by-value form. Count, the indexer, Dispose and GetEnumerator each have a
 * public form and an explicit one for ISPAttributes. Which form runs depends on the static type
 * the caller holds. ComSourceInterfaces names __ROAttributes as the event source, letting .NET
 * handlers subscribe to COM events through __ROAttributes_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


    namespace InteropSPELWrappers
    {
	
				/// <summary>
				/// The \0\0 after the source interface name ends the null-separated list that
				/// ComSourceInterfaces reads.
				/// </summary>
				[ComImport, ComSourceInterfaces("InteropSPELWrappers.__ROAttributes\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C1630D44-BE15-4A79-883E-2E354E8FB297"), ClassInterface(ClassInterfaceType.None)]
		public class ROAttributesClass : _ROAttributes, ROAttributes, __ROAttributes_Event, InteropISPPropertyInf.ISPProperties, Valnovex.BELTEVIK.ISPAttributes, System.Collections.IEnumerable
		{
		// Methods


		[DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ROAttribute Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ROAttribute ExistingItem, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sKey) ;

		
		/// <summary>
		/// This by-reference Remove serves ROAttributes; the ISPAttributes form is implemented
		/// separately below.
		/// </summary>
		[DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey) ;

		/// <summary>
		/// DispId -4 is the standard automation id for a new-enumerator member. The custom
		/// marshaller turns the COM IEnumVARIANT into an IEnumerator, which lets foreach walk the
		/// collection.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator() ;

		/// <summary>
		/// This Add takes the property by value and returns the stored one, unlike the ROAttributes
		/// Add, which passes its item by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InteropISPPropertyInf.ISPProperty Add([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPProperty Prop, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sKey) ;

		/// <summary>
		/// vntIndexKey is a VARIANT, so a number or a string can be passed; how it is matched is
		/// left to the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InteropISPPropertyInf.ISPProperty get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey) ;

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_Count() ;

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey) ;

		/// <summary>
		/// Both this public Dispose and the explicit ISPAttributes form below forward to the COM
		/// object; neither one frees the runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Dispose() ;

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern System.Collections.IEnumerator InteropISPPropertyInf.ISPProperties.GetEnumerator() ;

		/// <summary>
		/// The ISPAttributes Add takes no key, and since the item is by reference, the caller's
		/// variable may be replaced after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPAttribute Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttribute rSPAttribute) ;

		/// <summary>
		/// As an explicit, getter-only indexer, items cannot be replaced by index, and only
		/// ISPAttributes references can use attrs[key].
		/// </summary>
		extern Valnovex.BELTEVIK.ISPAttribute Valnovex.BELTEVIK.ISPAttributes.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int Valnovex.BELTEVIK.ISPAttributes.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// ISPAttributes references reach this explicit by-reference Remove rather than the public
		/// ones above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void Valnovex.BELTEVIK.ISPAttributes.Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey) ;

		/// <summary>
		/// The result is an IDispatch pointer returned as a plain object, so it needs late binding
		/// or a cast to be used.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object ToBeDeleted() ;

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void Valnovex.BELTEVIK.ISPAttributes.Dispose() ;

		/// <summary>
		/// ISPAttributes gets its own explicit enumerator. foreach on an ISPAttributes reference
		/// runs this one, while the class itself uses the public GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPAttributes.GetEnumerator() ;

		}
 
    }
