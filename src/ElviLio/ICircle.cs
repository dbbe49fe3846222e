using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Circle primitive object
	/// </summary>
	[ComImport]
	[Guid("24CEDAF7-4D1B-4289-93D0-5455B3536C3A")]
	[TypeLibType(4160)]
	public interface ICircle : IPrimitive
	{
		#region ICircle Members

		/// <summary>
		/// Centre of the circle
		/// </summary>
		/// <returns>centre</returns>
		[DispId(0xf)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_Centre();

		/// <summary>
		/// Set the centre of the circle
		/// </summary>
		/// <param name="pVal">centre</param>
		[DispId(0xf)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_Centre([In] ref XYZValue pVal);

		/// <summary>
		/// Return the centre
		/// </summary>
		/// <param name="pX">x</param>
		/// <param name="pY">y</param>
		/// <param name="pZ">z</param>
		[DispId(0x3f7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCentre(out double pX, out double pY, out double pZ);

		/// <summary>
		/// Set the centre
		/// </summary>
		/// <param name="X">x</param>
		/// <param name="Y">y</param>
		/// <param name="Z">z</param>
		[DispId(0x7df)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetCentre([In] double X, [In] double Y, [In] double Z);

		/// <summary>
		/// Circle direction normal
		/// </summary>
		/// <returns>direction</returns>
		[DispId(0x10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_Direction();

		/// <summary>
		/// Set the circle direction normal
		/// </summary>
		/// <param name="pVal">direction</param>
		[DispId(0x10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_Direction([In] ref XYZValue pVal);

		/// <summary>
		/// Return the direction
		/// </summary>
		/// <param name="pX">x</param>
		/// <param name="pY">y</param>
		/// <param name="pZ">z</param>
		[DispId(0x3f8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDirection(out double pX, out double pY, out double pZ);

		/// <summary>
		/// Set the direction
		/// </summary>
		/// <param name="X">x</param>
		/// <param name="Y">y</param>
		/// <param name="Z">z</param>
		[DispId(0x7e0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDirection([In] double X, [In] double Y, [In] double Z);

		#endregion
	}
}
