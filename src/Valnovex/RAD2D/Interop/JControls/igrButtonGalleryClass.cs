/*
 * Binds a managed class to a COM control: creating an instance creates the COM object registered
 * under the class GUID. No method here has a managed body, so the runtime forwards each call to
 * the control member with the matching dispatch ID. Callers use the implemented interfaces,
 * because no class interface is generated. Events reach subscribers through the event interface,
 * which the runtime connects to the source interface named in ComSourceInterfaces. That attribute
 * holds a null-separated list ended by a double null, so the trailing characters must stay.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraButtonGallery
	/// </summary>
	[Guid("0F3D1D62-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraButtonGalleryEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrButtonGalleryClass : _AlraraButtonGallery , igrButtonGallery, _AlraraButtonGalleryEvents_Event
	{

		#region Methods of _AlraraButtonGallery

		/// <summary>
		/// Each DispId must equal the ID the control publishes for that member. Attribute order
		/// does not matter, but editing a number sends the call to a different member.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsSelected(int nIndex);


		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsEnabled(int nIndex);


		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetEnable(int nIndex, bool bEnabled);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(13)]
		public virtual extern bool IsVisible(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		public virtual extern void SetVisible(int nIndex, bool bVisible);


		/// <summary>
		/// The bitmap is marshaled as an IDispatch pointer, so the argument must be a COM object
		/// exposing IDispatch. The tooltip is converted to a BSTR for the call. Insert and SetAt
		/// marshal their arguments the same way.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);


		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);


		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);


		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper typed as
		/// stdole.StdPicture. It holds a COM reference until the wrapper is released or collected.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern stdole.StdPicture GetBitmap(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetToolTip(int nIndex);


		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Remove(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(21)]
		public virtual extern void RemoveAll();


		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SizeToContent();

		#endregion

		#region Methods of IProvideAboutBox

		/// <summary>
		/// -552 is the dispatch ID reserved for AboutBox, so this call does not depend on where the
		/// control numbers its own members.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AboutBox();
		#endregion
	}
}
