/*
 * Wraps a single COM sort rule made of a sort type, an order and the attribute to sort on, which
 * can be given by name or by numeric ID. Each value can be reached two ways: through public get_,
 * set_ and let_ accessor methods, and through explicit ISPSortNET properties, and the runtime
 * forwards both to the COM object. Because the class implements both ISPSort and ISPSortNET, an
 * instance can be passed to either Add overload of SPSorts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace WelleLia
{
	/// <summary>
	/// Created through COM by this class ID; the wrapper keeps no state of its own.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("42B6AC41-9B27-46A2-A95A-53F1B2B8EEB8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SPSortClass : _SPSort, SPSort, ISPSort, ISPSortNET
	{
		/// <summary>
		/// let_ maps to the COM by-value property put for the attribute name, while the set_
		/// overload that takes IDispatch maps to the by-reference put.
		/// </summary>
		[SpecialName]
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void let_ISPSort_AttributeName([In][MarshalAs(UnmanagedType.Struct)] object p0);

		/// <summary>
		/// Enum values cross to COM as their underlying integer.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_SortType([In] SortTypes __MIDL__ISPSort0001);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern SortTypes get_SortType();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_Order([In] OrderTypes __MIDL__ISPSort0003);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern OrderTypes get_Order();

		/// <summary>
		/// VARIANT path for the name; a string given here reaches COM wrapped in a VARIANT rather
		/// than as a bare BSTR.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void let_AttributeName([In][MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPSort0006);

		/// <summary>
		/// By-reference put, so the argument must be an object that COM can expose as IDispatch.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_AttributeName([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPSort0006);

		/// <summary>
		/// Returns the name as a VARIANT unwrapped to object, so callers cast it, for example to
		/// string.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_AttributeName();

		/// <summary>
		/// Numeric way to name the attribute; how the ID and the name relate is kept by the COM
		/// object.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_AttributeID();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_AttributeID([In] int __MIDL__ISPSort0007);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Dispose();

		/// <summary>
		/// Explicit ISPSortNET property, reachable only through an ISPSortNET reference.
		/// </summary>
		extern SortTypes ISPSortNET.SortType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		extern OrderTypes ISPSortNET.Order
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// For a string argument C# overload resolution picks this BSTR version over
		/// set_AttributeName(object), so set_AttributeName("Name") lands here, and
		/// let_AttributeName is the way to send the same string as a VARIANT.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void set_AttributeName([In][MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPSortNET0005);

		extern int ISPSortNET.AttributeID
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISPSortNET.Dispose();
	}
}
