using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CalraTix;

namespace ElviLio {

	/// <summary>
	/// The model builder object
	/// </summary>
	[TypeLibType(4160)]
	[Guid("A0A6A300-C74A-4539-859E-23AB6C3B3367")]
	[ComImport]
	public interface IModelBuilder
	{
		#region IModelBuilder Members

		/// <summary>
		/// Build a model into a model tree
		/// </summary>
		/// <param name="PODFile">the POD file</param>
		/// <returns>the model node or null if error</returns>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ModelNode BuildModel([In, MarshalAs(UnmanagedType.Interface)] POD PODFile);

		/// <summary>
		/// Sync a model tree while recursing downwards
		/// </summary>
		/// <param name="Model">model node</param>
		/// <param name="Item">item</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SyncBelow([In, MarshalAs(UnmanagedType.Interface)] ModelNode Model, [In, MarshalAs(UnmanagedType.IDispatch)] object Item);

		/// <summary>
		/// Update the model tree with any differences between it and the
		/// content of the file.
		/// </summary>
		/// <param name="Model">model node</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SyncModel([In, MarshalAs(UnmanagedType.Interface)] ModelNode Model);

		/// <summary>
		/// Set the external config for dimensions
		/// </summary>
		/// <param name="ConfigXML">the XML config string</param>
		/// <param name="Errors">output error list</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void SetExternalDimensionConfig([In, MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);

		#endregion
	}
}
