/*
 * Declares the source dispatch interface the control raises events through; it invokes DispId 1,
 * passing the selected command's integer ID.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport()]
	[GuidAttribute("483153BB-14BC-11D1-A3F7-08003643A402")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier()]
	public interface _DJPopUpMenuEvents
	{
		
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void MenuSelected(int cmdId);
	}
}
