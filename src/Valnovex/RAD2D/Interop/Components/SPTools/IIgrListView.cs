/*
 * Declares the dual COM interface of the list view for scrolling, sorting, starting a label edit
 * and redrawing. GetScrollData fills eight shorts by reference: first the horizontal range, page,
 * position and line size, then the same four for the vertical axis. All values are 16-bit, so they
 * stay within -32768 to 32767.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[Guid("16036150-A22E-48F2-A347-8F3B6E90066A")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface IIgrListView
	{
		[DispId(2)]
		obbeliaStyle Style
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetScrollData(ref short HRange, ref short HPage, ref short HPos, ref short HLineSize, ref short VRange, ref short VPage, ref short VPos, ref short VLineSize);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void VScroll(short Pos);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void HScroll(short Pos);

		[DispId(10)]
		bool AllowLabelEditing
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(12)]
		IgrListItems412 ListItems
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(13)]
		IgrColumnHeaders412 ColumnHeaders
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}


		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Sort();

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StartLabelEdit();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void Refresh();

		[DispId(17)]
		bool DisableScrollBars
		{
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(18)]
		bool WriteIconCacheToFile
		{
			[DispId(18)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
