namespace ElviLio
{
	using AliasPOD;
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;


	/// <summary>
	/// A dual and dispatchable collection, enumerated through DISPID_NEWENUM.
	/// </summary>
	[ComImport, TypeLibType((short) 4160), Guid("DCAFA20C-505D-4030-ABE7-6F0F86380009")]
	public interface IPipeItems : IEnumerable
	{
		
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The marshaler turns IEnumVARIANT into a .NET IEnumerator.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
	}
}
