using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// The curved cone primitive
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("3DB26DE1-0521-4393-AF0F-B8A7C8A0E2A8")]
	public interface ICurvedCone : IPrimitive
	{
		#region ICurvedCone Members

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
		[DispId(0x7da)]
		[MethodImpl(MethodImplOptions.InternalCall)]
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
		[DispId(0x3f3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetEnd(out double pX, out double pY, out double pZ);

		/// <summary>
		/// Set the end
		/// </summary>
		/// <param name="X">x</param>
		/// <param name="Y">y</param>
		/// <param name="Z">z</param>
		[DispId(0x7db)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetEnd([In] double X, [In] double Y, [In] double Z);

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
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x7df)]
		void SetCentre([In] double X, [In] double Y, [In] double Z);

		#endregion
	}
}
