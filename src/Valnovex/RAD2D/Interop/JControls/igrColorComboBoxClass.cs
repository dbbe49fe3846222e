/*
 * Binds a managed class to a COM control created from the class GUID. Every extern method is
 * supplied by the runtime and forwards to the control member with the given dispatch ID. Callers
 * use the implemented interfaces rather than a generated class interface. Events arrive through
 * the event interface tied to the source interface named in ComSourceInterfaces, a list ended by a
 * double null.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraColorComboBox.
	/// </summary>
	[Guid("0F3D1D53-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraColorPickerComboBoxEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport ]
	public class igrColorComboBoxClass : _AlraraColorComboBox, igrColorComboBox, _AlraraColorPickerComboBoxEvents_Event
	{
		

		#region Methods of _AlraraColorComboBox

		/// <summary>
		/// OLE_COLOR is a 32-bit value with red in the low byte, green in the next and blue in the
		/// third. For example, pure red is 0x000000FF and pure blue 0x00FF0000. The name is
		/// converted to a BSTR.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);


		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int DeleteColor(int nIndex);


		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetCount();


		/// <summary>
		/// The result uses the same OLE_COLOR layout, so for a value c the red part is c &amp;
		/// 0xFF, green (c &gt;&gt; 8) &amp; 0xFF and blue (c &gt;&gt; 16) &amp; 0xFF. For
		/// 0x0000FF00 this gives 0, 255 and 0.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		public virtual extern uint GetColorFromCB(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		public virtual extern void ResetContent();


		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetRedValue();


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		public virtual extern int GetGreenValue();


		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetBlueValue();

		#endregion

		#region Methods of IProvideAboutBox

		/// <summary>
		/// -552 is the dispatch ID reserved for AboutBox, so this call does not depend on the
		/// control's own numbering.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AboutBox();
		#endregion
	}
}
