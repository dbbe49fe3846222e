namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("A50F549E-4479-4583-96C0-B087E7D3D03D")]
    public interface ICone : IPrimitive
    {
        [DispId(10)]
        XYZValue get_Start();
        [DispId(10)]
        void set_Start([In] ref XYZValue pVal);
        /// <summary>
        /// Written in decimal, 1010 equals the hex 0x3f2 used for GetStart in ILine and
        /// ICurvedCone.
        /// </summary>
        [DispId(1010)]
        void GetStart(out double pX, out double pY, out double pZ);
        [DispId(0x7da)]
        void SetStart([In] double X, [In] double Y, [In] double Z);
        [DispId(11)]
        XYZValue get_End();
        [DispId(11)]
        void set_End([In] ref XYZValue pVal);
        [DispId(0x3f3)]
        void GetEnd(out double pX, out double pY, out double pZ);
        [DispId(0x7db)]
        void SetEnd([In] double X, [In] double Y, [In] double Z);
    }
}
