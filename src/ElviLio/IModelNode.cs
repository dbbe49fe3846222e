using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The generic model node associated with a POD item
	/// </summary>
	[Guid("69BA0CD8-8C32-440F-8F2A-805146780072")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IModelNode
	{
		#region IModelNode Members

		/// <summary>
		/// Dump the content of the object as readable text
		/// </summary>
		/// <returns>text string</returns>
		[DispId(0x2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Dump();

		/// <summary>
		/// Add a child node to a node
		/// </summary>
		/// <param name="ChildNode">child node</param>
		[DispId(0x3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddChild([In, MarshalAs(UnmanagedType.Interface)] ModelNode ChildNode);

		/// <summary>
		/// Search a subtree for a specific object
		/// </summary>
		/// <param name="Object">object to find</param>
		/// <returns>model node found</returns>
		[DispId(0x4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ModelNode SearchSubtree([In, MarshalAs(UnmanagedType.IDispatch)] object Object);

		/// <summary>
		/// Find and remove a subtree
		/// </summary>
		/// <param name="Object">object of the subtree node</param>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveSubtree([In, MarshalAs(UnmanagedType.IDispatch)] object Object);

		/// <summary>
		/// Method to set associated items dynamically at the node
		/// </summary>
		/// <param name="Key">key</param>
		/// <param name="Item">associated item</param>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key, [In, MarshalAs(UnmanagedType.Struct)] object Item);

		/// <summary>
		/// Method to get the associated object
		/// </summary>
		/// <param name="Key">key</param>
		/// <returns>associated item</returns>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		object GetAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);

		/// <summary>
		/// Clear the associated item
		/// </summary>
		/// <param name="Key">key</param>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);

		/// <summary>
		/// Method to return if there is an associated item
		/// </summary>
		/// <param name="Key">key</param>
		/// <returns>true if set</returns>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HasAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);

		#endregion
	}
}
