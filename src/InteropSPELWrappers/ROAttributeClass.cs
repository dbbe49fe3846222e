/*
 * Binds .NET code to the creatable COM class behind an attribute: `new ROAttributeClass()` creates
 * the COM object, and every member call is forwarded to it. The class keeps no fields or managed
 * state; all state lives in the COM object. It implements _ROAttribute, ROAttribute, ISPProperty
 * and ISPAttribute together. Each public virtual extern method serves the member of the same name
 * and signature in whichever of those interfaces declares it, so one runtime callable wrapper
 * answers callers holding any of those types. Only Value for ISPAttribute is declared as an
 * explicit property, giving that interface a different calling shape from the get_/set_ pair used
 * elsewhere.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropSPELWrappers
{
	/// <summary>
	/// ComImport with FCanCreate lets the class be constructed with new, which creates the COM
	/// object using the Guid as its class id. ClassInterfaceType.None means no class interface is
	/// generated, so members are reached through the implemented interfaces or these public
	/// methods.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B262E08E-B2D9-4525-86D1-77E101BCFF66"), ClassInterface(ClassInterfaceType.None)]
	public class ROAttributeClass : _ROAttribute, InteropSPELWrappers.ROAttribute, InteropISPPropertyInf.ISPProperty, Valnovex.BELTEVIK.ISPAttribute
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Calculation([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0001);

		/// <summary>
		/// None of these extern methods has a managed body. When one is called through the class,
		/// the runtime dispatches through the interface member it implements, so each signature
		/// here must stay identical to its interface declaration, marshalling attributes included.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Calculation();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Category([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0003);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Category();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_CheckFunction([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0005);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CheckFunction();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0007);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DisplayName();

		/// <summary>
		/// The dirty flag is a plain bool in both directions. Because nothing in this class sets
		/// it, the only changes come from callers or from the COM object itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_IsDirty([In] bool __MIDL__ISPProperty0009);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_IsDirty();

		/// <summary>
		/// The returned list pointer is wrapped in a runtime callable wrapper. If the COM side
		/// hands back the same list object twice, the runtime reuses one wrapper, so reference
		/// equality holds between the two results.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InteropISPPropertyInf.ISPPropertyListItems get_List();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_List([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPPropertyListItems __MIDL__ISPProperty0010);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_ListReadOnly([In] bool __MIDL__ISPProperty0013);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_ListReadOnly();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_PropName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0015);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_PropName();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_ReadOnly([In] bool __MIDL__ISPProperty0017);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_ReadOnly();

		/// <summary>
		/// These methods serve ROAttribute and ISPProperty callers. ISPAttribute callers use the
		/// explicit Value property below instead, and both forms go to the same COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Value([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPProperty0019);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Value();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_IsBrief([In] bool __MIDL__ISPProperty0021);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_IsBrief();

		/// <summary>
		/// The id is a 32-bit int, so the marshaller passes it unchanged with no conversion or
		/// range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_DependsOnID([In] int __MIDL__ISPProperty0023);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_DependsOnID();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Dynamic([In] bool __MIDL__ISPAttribute0001);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_Dynamic();

		/// <summary>
		/// Because this class implements ISPAttribute, another ROAttributeClass instance can be
		/// passed here; its interface pointer, not a copy, crosses to COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_DependentAttribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0003);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPAttribute get_DependentAttribute();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Attribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0005);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPAttribute get_Attribute();

		/// <summary>
		/// This is a getter with no setter pair, so it cannot be written through this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern double get_SIValue();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Attribution([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribution __MIDL__ISPAttribute0008);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPAttribution get_Attribution();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Format([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPFormat __MIDL__ISPAttribute0010);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPFormat get_Format();

		/// <summary>
		/// The argument must be something the marshaller can hand over as IDispatch, such as
		/// another COM wrapper; a .NET object is exposed through a COM-callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_DropDownList([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPAttribute0012);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_DropDownList();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_EventMarker([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0014);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_EventMarker();

		/// <summary>
		/// Units cross as a BSTR and are not checked on the .NET side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Units([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0016);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Units();

		/// <summary>
		/// This is an explicit implementation, reachable only through an ISPAttribute reference.
		/// For example, ((Valnovex.BELTEVIK.ISPAttribute)attr).Value = 5.0 sends the double 5.0 as a
		/// VARIANT of type VT_R8, and reading it back returns a boxed value.
		/// </summary>
		extern object Valnovex.BELTEVIK.ISPAttribute.Value
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			// MarshalAs for the setter's implicit value parameter can only be attached through the
			// param: target used here.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// Index is a plain int, passed unchanged in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Index([In] int __MIDL__ISPAttribute0020);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_Index();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_AttName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0022);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_AttName();

		/// <summary>
		/// SetUOMValue is early-bound through the class. For example, with double d = 10.0 and a
		/// string f, after the call d and f hold whatever the COM method wrote back, which may
		/// differ from what was passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetUOMValue([In, Out] ref double newValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FormatName);

        /// <summary>
        /// The spacing around MethodCodeType differs from the lines above but has the same effect:
        /// the runtime supplies the call to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Copy([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute SourceAttribute);
		extern string Valnovex.BELTEVIK.ISPAttribute.AttName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		extern Valnovex.BELTEVIK.ISPAttribution Valnovex.BELTEVIK.ISPAttribute.Attribution { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		extern int Valnovex.BELTEVIK.ISPAttribute.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		extern double Valnovex.BELTEVIK.ISPAttribute.SIValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Valnovex.BELTEVIK.ISPFormat Valnovex.BELTEVIK.ISPAttribute.Format { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern object InteropISPPropertyInf.ISPProperty.Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
