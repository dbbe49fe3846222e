/*
 * Declares the COM contract for a single attribute of the design application, as a dual automation
 * interface through which .NET callers read and write its name, value, units, format, pick list
 * and flags. Each property is a get_/set_ method pair sharing one DispId. Late-bound automation
 * callers therefore see one property, while early-bound callers reach two separate vtable slots.
 * Values cross the boundary as BSTR strings, VARIANTs, interface pointers or plain ints, doubles
 * and bools, each converted as the attribute on its parameter or return says. ROAttributeClass
 * forwards calls on a live COM object through this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropSPELWrappers
{
	/// <summary>
	/// With no InterfaceType attribute, a ComImport interface is treated as dual, so early-bound
	/// calls go by vtable slot in declaration order. Moving, inserting or removing a member shifts
	/// every later slot and sends calls to the wrong COM method, even though the DispIds still work
	/// for late binding.
	/// </summary>
	[ComImport, Guid("797C5501-D707-11D1-A5A2-080036713B0C"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ROAttribute
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime gives the method no managed body. The runtime
		/// forwards the call to the COM object and converts the .NET string to a BSTR on the way
		/// in.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Calculation([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0001);

		/// <summary>
		/// The returned BSTR is converted to a .NET string and freed by the marshaller, and a null
		/// BSTR comes back as null.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Calculation();

		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Category([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0003);

		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Category();

		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_CheckFunction([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0005);

		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CheckFunction();

		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0007);

		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_DisplayName();

		/// <summary>
		/// A bool with no MarshalAs on a COM interface method travels as VARIANT_BOOL, where true
		/// is -1 and false is 0.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_IsDirty([In] bool __MIDL__ISPProperty0009);

		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_IsDirty();

		/// <summary>
		/// Unlike the other pairs, the list getter is declared before its setter. Because slots
		/// follow declaration order, this sequence has to stay as it is.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		InteropISPPropertyInf.ISPPropertyListItems get_List();

		/// <summary>
		/// The list goes across as an interface pointer; passing null sends a null pointer to the
		/// COM side.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_List([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPPropertyListItems __MIDL__ISPProperty0010);

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_ListReadOnly([In] bool __MIDL__ISPProperty0013);

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_ListReadOnly();

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_PropName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPProperty0015);

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PropName();

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_ReadOnly([In] bool __MIDL__ISPProperty0017);

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_ReadOnly();

		/// <summary>
		/// UnmanagedType.Struct on object means a VARIANT. A .NET double, int, string or bool is
		/// wrapped in the matching VARIANT type, and null becomes VT_EMPTY.
		/// </summary>
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Value([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPProperty0019);

		/// <summary>
		/// The VARIANT coming back is unwrapped into a boxed .NET value, so callers must cast or
		/// test its type before use.
		/// </summary>
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Value();

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_IsBrief([In] bool __MIDL__ISPProperty0021);

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_IsBrief();

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_DependsOnID([In] int __MIDL__ISPProperty0023);

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int get_DependsOnID();

		/// <summary>
		/// From here the parameter names switch to ISPAttribute while the DispIds keep counting up,
		/// so both sets of members sit in one continuous slot order.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Dynamic([In] bool __MIDL__ISPAttribute0001);

		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_Dynamic();

		/// <summary>
		/// The dependent attribute crosses as an interface pointer, so any object implementing
		/// ISPAttribute, including an ROAttributeClass instance, can be passed.
		/// </summary>
		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_DependentAttribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0003);

		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Valnovex.BELTEVIK.ISPAttribute get_DependentAttribute();

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Attribute([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute __MIDL__ISPAttribute0005);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Valnovex.BELTEVIK.ISPAttribute get_Attribute();

		/// <summary>
		/// Only a getter is declared, so this value can be read but not set through this interface;
		/// it returns a plain double with no conversion.
		/// </summary>
		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		double get_SIValue();

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Attribution([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribution __MIDL__ISPAttribute0008);

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Valnovex.BELTEVIK.ISPAttribution get_Attribution();

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Format([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPFormat __MIDL__ISPAttribute0010);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Valnovex.BELTEVIK.ISPFormat get_Format();

		/// <summary>
		/// The pick list travels as IDispatch rather than a typed interface, so any automation
		/// object is accepted, and what comes back needs late binding or a cast.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_DropDownList([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPAttribute0012);

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_DropDownList();

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_EventMarker([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0014);

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_EventMarker();

		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Units([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0016);

		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Units();

		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Index([In] int __MIDL__ISPAttribute0020);

		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int get_Index();

		[DispId(1610809366)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_AttName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPAttribute0022);

		[DispId(1610809366)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_AttName();

		/// <summary>
		/// Both arguments are by reference and [In, Out]. The caller's double and BSTR are sent,
		/// and whatever the COM method leaves in them is copied back, so callers should reread both
		/// variables after the call.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetUOMValue([In, Out] ref double newValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FormatName);

        /// <summary>
        /// With no PreserveSig, a failing HRESULT from this call surfaces as a COMException rather
        /// than a return value.
        /// </summary>
        [DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Copy([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute SourceAttribute);
        
	}
}
