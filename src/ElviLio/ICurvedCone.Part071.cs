namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("3DB26DE1-0521-4393-AF0F-B8A7C8A0E2A8")]
    public interface ICurvedCone : IPrimitive
    {
        [DispId(10)]
        XYZValue get_Start();
        [DispId(10)]
        void set_Start([In] ref XYZValue pVal);
        [DispId(0x3f2)]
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
        /// <summary>
        /// Centre uses DispIds 15, 0x3f7 and 0x7df, the same ids ICircle gives its centre, while
        /// start and end use the same ids as ILine.
        /// </summary>
        [DispId(15)]
        XYZValue get_Centre();
        [DispId(15)]
        void set_Centre([In] ref XYZValue pVal);
        [DispId(0x3f7)]
        void GetCentre(out double pX, out double pY, out double pZ);
        [DispId(0x7df)]
        void SetCentre([In] double X, [In] double Y, [In] double Z);
    }
}
