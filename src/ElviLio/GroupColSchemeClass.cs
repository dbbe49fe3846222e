using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The group colour scheme object
	/// </summary>
	[TypeLibType(2)]
	[Guid("49CBA647-5AC5-405C-B4A8-5A7BFC8255E9")]
	[ClassInterface((short)0)]
	[ComImport]
	public class GroupColSchemeClass : IGroupColScheme, GroupColScheme, IColourScheme
	{
		#region IGroupColScheme Members

		/// <summary>
		/// Method to return a colour for a component
		/// </summary>
		/// <param name="pComp">component</param>
		/// <returns>colour code</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int GetColour([In, MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);
		/// <summary>
		/// Explicit IColourScheme.GetColour binding; the class also exposes a public GetColour with
		/// the same DispId, so callers through either interface reach the same native slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int IColourScheme.GetColour([In, MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);

		#endregion
	}
}
