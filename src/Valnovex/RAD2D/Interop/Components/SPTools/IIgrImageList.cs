/*
 * Declares the dual COM interface of the file icon list, which looks up icons by a file path
 * passed as a BSTR. Its members return either plain int values or stdole IPictureDisp pictures, in
 * small and large sizes and in normal and inverted forms. The two image list getters and
 * GetIconCache take no path and return an int.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[Guid("0E929682-6963-46E0-959F-1AA2003004D6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface IIgrImageList
	{
		/// <summary>
		/// The result arrives as a 32-bit int; nothing on the managed side checks or converts it.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetSmallIcon([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetLargeIcon([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetIconIndex([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		int GetSmallIconImageList();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int GetLargeIconImageList();

		/// <summary>
		/// The ComAliasName records the stdole.IPictureDisp type from the type library; the picture
		/// comes back as a COM interface reference wrapped by the runtime.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IPictureDisp GetSmallIconPicture([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		IPictureDisp GetLargeIconPicture([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		IPictureDisp GetSmallIconPictureInverted([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		[DispId(9)]
		IPictureDisp GetLargeIconPictureInverted([In][MarshalAs(UnmanagedType.BStr)] string Filepath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		int GetIconCache();
	}
}
