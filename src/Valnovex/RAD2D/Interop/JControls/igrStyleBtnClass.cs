/*
 * Binds a managed class to a COM control created from the class GUID. The runtime supplies every
 * extern method body and forwards each call to the control member with the matching dispatch ID.
 * Callers use the implemented interfaces, since no class interface is generated. Events flow
 * through the event interface linked to the source interface named in ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Wrapper class for _AlraraStyleBtn.
	/// </summary>
	[Guid("0F3D1D59-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraStyleBtnEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrStyleBtnClass : _AlraraStyleBtn , igrStyleBtn, _AlraraStyleBtnEvents_Event
	{

		#region Methods of _AlraraStyleBtn

		/// <summary>
		/// AddStyle takes an int style ID but returns short. DeleteStyle, ReplaceStyle and
		/// GetStyleIDFromLB take short indexes, so an int index needs an explicit cast, and any
		/// value above 32767 cannot be passed.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);


		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short DeleteStyle(short nIndex);


		/// <summary>
		/// The bitmap goes across as an IDispatch pointer and the name as a BSTR, the same
		/// marshaling AddStyle uses.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);


		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SizeToContent();


		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short GetCount();


		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetStyleIDFromLB(short nIndex);


		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool AddNoStyle();


		/// <summary>
		/// The returned BSTR is converted to a managed string. GetStyleIDbyName takes the name the
		/// other way, as a BSTR argument, and returns an int ID.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetStyleNamebyID(int styleID);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(13)]
		public virtual extern int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);


		#endregion

		#region Methods of IProvideAboutBox

		/// <summary>
		/// -552 is the dispatch ID reserved for AboutBox.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AboutBox();
		#endregion
	}
}
