using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace ElviLio
{
	/// <summary>
	/// A collection of pipe items
	/// </summary>
	[TypeLibType(4160)]
	[Guid("DCAFA20C-505D-4030-ABE7-6F0F86380009")]
	[ComImport]
	public interface IPipeItems : IEnumerable
	{
		#region IEnumerable Members

		/// <summary>
		/// Method to call the default enumerator
		/// </summary>
		/// <returns>enumerator</returns>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		#endregion
	}
}
