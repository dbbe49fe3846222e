/*
 * Binds a managed class to a COM control created from the class GUID. Every extern method is
 * supplied by the runtime and forwards to the control member with the listed dispatch ID. Callers
 * work through the implemented interfaces, as no class interface is generated. Event handlers
 * attach through the event interface associated with the source interface named in
 * ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraUnitComboBox.
	/// </summary>
	[Guid("0F3D1D5F-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraUnitComboBoxEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrUnitComboBoxClass : _AlraraUnitComboBox , igrUnitComboBox, _AlraraUnitComboBoxEvents_Event
	{

		#region Methods of _AlraraUnitComboBox
		
		/// <summary>
		/// AddValue and AddValueInDBUnits share the same signature, a double in and an int out.
		/// Only their dispatch IDs, 16 and 26, decide which control member runs, so swapping the
		/// numbers swaps the behavior.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int AddValue(double dValue);


		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern double GetValueFromCB(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		public virtual extern int GetCount();


		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int DeleteValue(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(20)]
		public virtual extern void ResetContent();


		/// <summary>
		/// The text is converted to a BSTR for the call. Unlike AddValue, this method returns
		/// nothing.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);


		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ClearEditField();


		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int AddValueInDBUnits(double dValue);


		/// <summary>
		/// LoadAngleDefaults, LoadDistanceDefaults and LoadScalarDefaults each take no arguments
		/// and report their outcome only as a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(28)]
		public virtual extern bool LoadAngleDefaults();


		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool LoadDistanceDefaults();


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(30)]
		public virtual extern bool LoadScalarDefaults();


		/// <summary>
		/// Refresh uses dispatch ID 33, so it depends only on that number matching the control, not
		/// on its position in the class.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Refresh();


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
