/*
 * Binds a managed class to a COM control created from the class GUID. The runtime provides each
 * extern method and routes the call to the control member with the matching dispatch ID. Callers
 * use the implemented interfaces because no class interface is generated. Events are raised
 * through the event interface tied to the source interface named in ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraUnitButton
	/// </summary>
	[Guid("0F3D1D56-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraUnitButtonEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrUnitButtonClass : _AlraraUnitButton , igrUnitButton, _AlraraUnitButtonEvents_Event
	{

		#region Methods of _AlraraUnitButton

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SizeToContent();


		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ResetContent();


		/// <summary>
		/// The value is passed as a 64-bit floating-point number and the result is an int.
		/// GetValueFromLB returns the same double type for an int index.
		/// </summary>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int AddValue(double dValue);


		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int DeleteValue(int nIndex);


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(26)]
		public virtual extern int GetCount();


		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(27)]
		public virtual extern double GetValueFromLB(int nIndex);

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
