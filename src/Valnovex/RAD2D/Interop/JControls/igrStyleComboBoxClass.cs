/*
 * Binds a managed class to a COM control created from the class GUID. Its extern methods have no
 * managed bodies; the runtime forwards each one to the control member with the stated dispatch ID.
 * Callers use the implemented interfaces instead of a generated class interface. Events reach
 * handlers through the event interface connected to the source interface in ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraStyleComboBox
	/// </summary>
	[Guid("0F3D1D68-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraStyleComboBoxEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrStyleComboBoxClass : _AlraraStyleComboBox , igrStyleComboBox, _AlraraStyleComboBoxEvents_Event
	{

		#region Methods of _AlraraStyleComboBox

		/// <summary>
		/// The style ID is an int, but the returned value is a short. DeleteStyle, ReplaceStyle and
		/// GetStyleFromCB also take short indexes, so callers holding int indexes must cast, and
		/// values above 32767 do not fit.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);


		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short DeleteStyle(short nIndex);


		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);


		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short GetCount();


		/// <summary>
		/// Takes a short index and returns an int, matching the int style IDs passed to AddStyle
		/// and ReplaceStyle.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		public virtual extern int GetStyleFromCB(short nIndex);


		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ResetContent();


		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool AddNoStyle();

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
