using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Drag action table
	/// </summary>
	[TypeLibType(4160)]
	[Guid("9FB28F60-C5C1-4188-8BAD-6EE264DA85B6")]
	[ComImport]
	public interface IDragActionTable
	{
		/// <summary>
		/// Add an entry to the drag action table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		/// <param name="DragAction">action to take</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add([In] MouseKeys MouseKeys, [In] DragAction DragAction);

		/// <summary>
		/// Remove an entry from the table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Remove([In] MouseKeys MouseKeys);

		/// <summary>
		/// Remove all entries in the table
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();

		/// <summary>
		/// Return an array of the keys in the table
		/// </summary>
		/// <returns>keys array</returns>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		MouseKeys[] Keys();
	}
}
