namespace ElviLio
{
	using AliasPOD;
	using System;
	using System.Runtime.InteropServices;


	[ComImport, Guid("A0A6A300-C74A-4539-859E-23AB6C3B3367"), TypeLibType((short) 4160)]
	public interface IModelBuilder
	{
		
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ModelNode BuildModel([In, MarshalAs(UnmanagedType.Interface)] POD PODFile);
		
		[DispId(3)]
		void SyncBelow([In, MarshalAs(UnmanagedType.Interface)] ModelNode Model, [In, MarshalAs(UnmanagedType.IDispatch)] object Item);
		
		[DispId(4)]
		void SyncModel([In, MarshalAs(UnmanagedType.Interface)] ModelNode Model);
		
		/// <summary>
		/// Takes the configuration as an XML string and reports problems through the Errors out
		/// string rather than a return value.
		/// </summary>
		[DispId(7)]
		void SetExternalDimensionConfig([In, MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);
	}
}
