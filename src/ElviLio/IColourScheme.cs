using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The colour scheme object for the pipe model importer.
	/// </summary>
	[Guid("2BE0919B-B437-4FED-A995-C600829F0900")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IColourScheme
	{
		/// <summary>
		/// Method to return a colour for a component
		/// </summary>
		/// <param name="pComp">component</param>
		/// <returns>colour code</returns>
		[DispId(0x1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetColour([In, MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);
	}
}
