/*
 * Binds a managed class to a COM control created from the class GUID. Of the control's methods, it
 * declares only AboutBox, which the runtime forwards by dispatch ID. Callers use the implemented
 * interfaces, and events come through the event interface tied to the source interface in
 * ComSourceInterfaces.
 */
namespace Valnovex.RAD2D.Interop.JControls
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wrapper class for _AlraraUnitEdit
	/// </summary>
	[Guid("0F3D1D65-B8E9-11D6-814A-0050DAC52F62")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraUnitEditEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ComImport]
	public class igrUnitEditClass : _AlraraUnitEdit , igrUnitEdit , _AlraraUnitEditEvents_Event
	{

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
