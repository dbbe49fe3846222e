namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("24CEDAF7-4D1B-4289-93D0-5455B3536C3A")]
    public interface ICircle : IPrimitive
    {
        /// <summary>
        /// The get_ and set_ pair share one DispId because COM treats them as the read and write
        /// halves of a single property.
        /// </summary>
        [DispId(15)]
        XYZValue get_Centre();
        [DispId(15)]
        void set_Centre([In] ref XYZValue pVal);
        [DispId(0x3f7)]
        void GetCentre(out double pX, out double pY, out double pZ);
        [DispId(0x7df)]
        void SetCentre([In] double X, [In] double Y, [In] double Z);
        [DispId(0x10)]
        XYZValue get_Direction();
        [DispId(0x10)]
        void set_Direction([In] ref XYZValue pVal);
        [DispId(0x3f8)]
        void GetDirection(out double pX, out double pY, out double pZ);
        [DispId(0x7e0)]
        void SetDirection([In] double X, [In] double Y, [In] double Z);
    }
}
