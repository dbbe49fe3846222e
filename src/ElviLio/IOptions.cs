using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The options object for the source 3d file
	/// </summary>
	[TypeLibType(4160)]
	[Guid("9AC6EACF-6A53-42AB-BFED-56CDDBC935CB")]
	[ComImport]
	public interface IOptions
	{
		#region IOptions Members

		/// <summary>
		/// Test the get contents accessor
		/// </summary>
		/// <returns>some object</returns>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(0x2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object TestGetContents();

		/// <summary>
		/// Test the contents setter
		/// </summary>
		/// <param name="newVal">new value</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x3)]
		void TestSetContents([In, MarshalAs(UnmanagedType.Struct)] object newVal);

		#endregion
	}
}
