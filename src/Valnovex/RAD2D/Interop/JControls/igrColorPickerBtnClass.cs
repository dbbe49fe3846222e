/*
 * Binds a managed class to a COM control created from the class GUID. Each extern method is filled
 * in by the runtime, which forwards the call to the control member carrying the same dispatch ID.
 * No class interface is generated, so callers go through the implemented interfaces. Event
 * subscriptions pass through the event interface that matches the source interface listed in
 * ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Wrapper class for _AlraraColorPickerBtn.
	/// </summary>
	[Guid("0F3D1D50-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraColorPickerBtnEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrColorPickerBtnClass : _AlraraColorPickerBtn, igrColorPickerBtn, _AlraraColorPickerBtnEvents_Event
	{

		#region Methods of _AlraraColorPickerBtn

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SizeToContent();


		/// <summary>
		/// AddColor returns a 16-bit short here, while the color combo box class's AddColor returns
		/// int. Shared calling code must cast or widen accordingly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		public virtual extern short AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);


		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetRedValue();


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(15)]
		public virtual extern int GetGreenValue();


		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetBlueValue();


		/// <summary>
		/// Color uses the OLE_COLOR layout, so 0x0000FF00 is pure green. IsColorInPicker below
		/// takes the same encoding and returns an int rather than a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(26)]
		public virtual extern void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);


		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ClearCustomColors();


		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int IsColorInPicker([ComAliasName("stdole.OLE_COLOR")] uint Color);

		#endregion

		#region Methods of IProvideAboutBox

		/// <summary>
		/// -552 is the dispatch ID reserved for AboutBox, independent of the numbering used by the
		/// other members.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AboutBox();
		#endregion
	}
}
