/*
 * Declares the late-bound COM dispatch interface through which managed code reaches a RAD2D
 * selection set. The runtime supplies every member body from the COM object, and each call is
 * routed by its DispId, not its name or position. Callers can read the set's count, parent
 * document and object type, and change membership one object or a batch at a time. Copy, cut,
 * delete and transform act on whatever the set holds when they are called, so membership changes
 * must come first. Items are fetched by a VARIANT index, and foreach works through IEnumerable
 * backed by DispId -4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using System.Collections;

namespace Valnovex.RAD2D.Interop.RAD2D
{
	/// <summary>
	/// ComImport with an IDispatch interface type makes the runtime wrap the COM object in a proxy.
	/// This Guid must match the interface the server reports, or casting the object to SelectSet
	/// throws InvalidCastException.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("AFE570A1-0D77-11D0-9DA2-08003642D202")]
    public interface SelectSet : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM, which the runtime calls to get the enumerator
		/// behind IEnumerable.GetEnumerator, so foreach over the set depends on this member.
		/// </summary>
		[DispId(-4)]
		object _NewEnum
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
			set;
		}

		[DispId(1)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			set;
		}

		[DispId(2)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			set;
		}

		[DispId(3)]
		Document Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			set;
		}

		[DispId(12)]
		ObjectType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			set;
		}

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Copy();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Cut();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Delete();

		/// <summary>
		/// The index goes to the COM object as a VARIANT, so the server alone decides which index
		/// types and ranges it accepts.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Remove([MarshalAs(UnmanagedType.Struct)] object index);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RemoveAll();

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Add([MarshalAs(UnmanagedType.IDispatch)] object Obj);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AddAll();

		[DispId(11)]
		object this[[MarshalAs(UnmanagedType.Struct)] object index]
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Objects travels as a VARIANT, so an array can be passed whole. Count is Optional, so
		/// omitting it sends a missing-argument VARIANT and leaves the element count to the COM
		/// side.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AddObjects([MarshalAs(UnmanagedType.Struct)] object Objects, [MarshalAs(UnmanagedType.Struct), Optional] object Count);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RemoveObjects([MarshalAs(UnmanagedType.Struct)] object Objects, [MarshalAs(UnmanagedType.Struct), Optional] object Count);

		/// <summary>
		/// The Transform argument is marshalled as a typed interface pointer, not IDispatch, and
		/// the Copy flag passes to the COM object unchanged.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Transform([MarshalAs(UnmanagedType.Interface)] Transform Transform, bool Copy);

		/// <summary>
		/// DispId 0 is the default member, so late-bound callers that index the set without naming
		/// a member reach get__Item. The C# indexer uses DispId 11 instead; both return the item as
		/// an IDispatch pointer.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item([MarshalAs(UnmanagedType.Struct)] object index);
	}
}
