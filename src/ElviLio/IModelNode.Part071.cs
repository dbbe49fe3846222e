namespace ElviLio
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport, Guid("69BA0CD8-8C32-440F-8F2A-805146780072"), TypeLibType((short) 4160)]
	public interface IModelNode
	{
		
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Dump();
		
		[DispId(3)]
		void AddChild([In, MarshalAs(UnmanagedType.Interface)] ModelNode ChildNode);
		
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ModelNode SearchSubtree([In, MarshalAs(UnmanagedType.IDispatch)] object Object);
		
		[DispId(5)]
		void RemoveSubtree([In, MarshalAs(UnmanagedType.IDispatch)] object Object);
		
		/// <summary>
		/// Key and item are marshalled as VARIANTs, so the store accepts any value COM can carry in
		/// one.
		/// </summary>
		[DispId(8)]
		void SetAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key, [In, MarshalAs(UnmanagedType.Struct)] object Item);
		
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);
		
		[DispId(10)]
		void ClearAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);
		
		[DispId(11)]
		bool HasAssociatedItem([In, MarshalAs(UnmanagedType.Struct)] object Key);
	}
}
