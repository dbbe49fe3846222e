using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Drag action table class
	/// </summary>
	[TypeLibType(2)]
	[Guid("6CC9F30F-DB44-4278-9F9F-87A60E07E6BA")]
	[ClassInterface((short)0)]
	[ComImport]
	public class DragActionTableClass : IDragActionTable, DragActionTable
	{
		#region IDragActionTable Members

		/// <summary>
		/// Add an entry to the drag action table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		/// <param name="DragAction">action to take</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Add([In] MouseKeys MouseKeys, [In] DragAction DragAction);

		/// <summary>
		/// Remove an entry from the table
		/// </summary>
		/// <param name="MouseKeys">keys</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Remove([In] MouseKeys MouseKeys);

		/// <summary>
		/// Remove all entries in the table
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void RemoveAll();

		/// <summary>
		/// Return an array of the keys in the table
		/// </summary>
		/// <returns>keys array</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern MouseKeys[] Keys();

		#endregion
	}
}
