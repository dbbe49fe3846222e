using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviLio
{
	/// <summary>
	/// Line primitive object
	/// </summary>
	[ComImport]
	[Guid("7132569F-9FDD-409B-92FC-703C8F93D933")]
	[TypeLibType(4160)]
	public interface ILine : IPrimitive
	{
		#region ILine Members

		/// <summary>
		/// Start of the line
		/// </summary>
		/// <returns>start</returns>
		[DispId(0xa)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_Start();

		/// <summary>
		/// Set the start of the line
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
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x3f2)]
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
		/// End of the line
		/// </summary>
		/// <returns>end</returns>
		[DispId(0xb)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		XYZValue get_End();

		/// <summary>
		/// Set the end of the line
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
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x7db)]
		void SetEnd([In] double X, [In] double Y, [In] double Z);

		#endregion
	}
}
