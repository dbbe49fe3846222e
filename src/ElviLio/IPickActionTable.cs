using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Pick action table
	/// </summary>
	[Guid("A8C086C1-C067-4C66-9FFB-2B3CFD3E1BC2")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IPickActionTable
	{
		#region IPickActionTable Members

		/// <summary>
		/// Add an entry to the pick action table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		/// <param name="PickAction">action to take</param>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] MouseKeys MouseKeys, [In] PickAction PickAction);

		/// <summary>
		/// Remove an entry from the table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] MouseKeys MouseKeys);

		/// <summary>
		/// Remove all entries in the table
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void RemoveAll();

		/// <summary>
		/// Return an array of the keys in the table
		/// </summary>
		/// <returns>keys array</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		MouseKeys[] Keys();

		#endregion
	}
}
