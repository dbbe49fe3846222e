namespace ElviLio
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;


	/// <summary>
	/// TypeLibType 4288 adds the non-extensible flag to the dual and dispatchable flags.
	/// </summary>
	[ComImport, Guid("BCA76E7A-6D77-4A9D-B361-BC6DFEAD38C1"), TypeLibType((short) 4288)]
	public interface IModelNodes : IEnumerable
	{
		
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT so
		/// foreach works.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
	}
}
