using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace ElviLio
{
	/// <summary>
	/// The model nodes enumerator
	/// </summary>
	[Guid("BCA76E7A-6D77-4A9D-B361-BC6DFEAD38C1")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IModelNodes : IEnumerable
	{
		#region IEnumerable Members

		/// <summary>
		/// Method to call the default enumerator
		/// </summary>
		/// <returns>enumerator</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new IEnumerator GetEnumerator();

		#endregion
	}
}
