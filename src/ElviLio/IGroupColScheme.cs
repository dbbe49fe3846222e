using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The group colour scheme object
	/// </summary>
	[TypeLibType(4160)]
	[Guid("513E1640-B096-4D98-84EF-7C282007975C")]
	[ComImport]
	public interface IGroupColScheme : IColourScheme
	{
		#region IGroupColScheme Members

		/// <summary>
		/// Method to return a colour for a component
		/// </summary>
		/// <param name="pComp">component</param>
		/// <returns>colour code</returns>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int GetColour([In, MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);

		#endregion
	}
}
