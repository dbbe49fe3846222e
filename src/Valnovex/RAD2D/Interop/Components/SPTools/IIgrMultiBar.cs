/*
 * Declares the dual COM interface of the tab bar, through which tabs are added, inserted, read,
 * changed, found by caption, selected and deleted, and scroll data is set. The clicks and scrolls
 * it raises come back through the event sink. Tab indexes and most results are 16-bit shorts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[Guid("4850929C-542F-4816-A380-CD3027945137")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface IIgrMultiBar
	{
		[DispId(5)]
		obbeliaOrientation Orientation
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(6)]
		bool ScrollBarEnabled
		{
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The four values follow the same order as one axis of the list view's GetScrollData:
		/// range, page, position, line size.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void SetScrollData([In] short Range, [In] short Page, [In] short Pos, [In] short LineSize);

		/// <summary>
		/// Every argument is optional; ApplObject is marshaled as IDispatch, so it must be a
		/// COM-visible object or null.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		short AddTab([In][Optional][MarshalAs(UnmanagedType.BStr)] string Caption, [In][Optional] bool Selected, [In][Optional][MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In][Optional] int HelpId, [In][Optional][MarshalAs(UnmanagedType.IDispatch)] object ApplObject);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void DeleteAllTabs();

		[DispId(12)]
		float SplitterFactor
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(13)]
		bool TabsEnabled
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(14)]
		short MinimumTabLength
		{
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		short InsertTab([In] short Index, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Caption, [In][Optional] bool Selected, [In][Optional][MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In][Optional] int HelpId, [In][Optional][MarshalAs(UnmanagedType.IDispatch)] object ApplObject);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		short DeleteTab([In] short Index);

		/// <summary>
		/// All five tab properties come back through out parameters, in the same order that SetTab
		/// and AddTab take them.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTab([In] short Index, [Optional][MarshalAs(UnmanagedType.BStr)] out string Caption, [Optional] out bool Selected, [Optional][MarshalAs(UnmanagedType.BStr)] out string ToolTipText, [Optional] out int HelpId, [Optional][MarshalAs(UnmanagedType.IDispatch)] out object ApplObject);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetTab([In] short Index, [Optional][MarshalAs(UnmanagedType.BStr)] [In] string Caption, [Optional] [In] bool Selected, [Optional][MarshalAs(UnmanagedType.BStr)] [In] string ToolTipText, [Optional] [In] int HelpId, [Optional][MarshalAs(UnmanagedType.IDispatch)] [In] object ApplObject);

		[DispId(19)]
		short TabCount
		{
			[DispId(19)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		short FindTab([In][Optional][MarshalAs(UnmanagedType.BStr)] string Caption);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetSelected([In] short Index, [In] bool Selected);

		[DispId(23)]
		bool ActiveTabMode
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(24)]
		short ActiveTab
		{
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(25)]
		bool TabDragEnabled
		{
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
