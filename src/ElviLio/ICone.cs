using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Cone primitive object
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("A50F549E-4479-4583-96C0-B087E7D3D03D")]
	public interface ICone : IPrimitive
	{
		#region ICone Members

		/// <summary>
		/// Start of cone
		/// </summary>
		/// <returns>start</returns>
		[DispId(0xa)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_Start();

		/// <summary>
		/// Set the start of cone
		/// </summary>
		/// <param name="pVal">start</param>
		[DispId(0xa)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_Start([In] ref XYZValue pVal);

		/// <summary>
		/// Return the start
		/// </summary>
		/// <param name="pX">x</param>
		/// <param name="pY">y</param>
		/// <param name="pZ">z</param>
		[DispId(0x3f2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStart(out double pX, out double pY, out double pZ);

		/// <summary>
		/// Set the start
		/// </summary>
		/// <param name="X">x</param>
		/// <param name="Y">y</param>
		/// <param name="Z">z</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x7da)]
		void SetStart([In] double X, [In] double Y, [In] double Z);

		/// <summary>
		/// End of cone
		/// </summary>
		/// <returns>end</returns>
		[DispId(0xb)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_End();

		/// <summary>
		/// Set the end of cone
		/// </summary>
		/// <param name="pVal">end</param>
		[DispId(0xb)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_End([In] ref XYZValue pVal);

		/// <summary>
		/// Return the end
		/// </summary>
		/// <param name="pX">x</param>
		/// <param name="pY">y</param>
		/// <param name="pZ">z</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x3f3)]
		void GetEnd(out double pX, out double pY, out double pZ);

		/// <summary>
		/// Set the end
		/// </summary>
		/// <param name="X">x</param>
		/// <param name="Y">y</param>
		/// <param name="Z">z</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x7db)]
		void SetEnd([In] double X, [In] double Y, [In] double Z);

		#endregion
	}
}
