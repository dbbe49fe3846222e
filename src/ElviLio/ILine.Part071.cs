namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 4160), Guid("7132569F-9FDD-409B-92FC-703C8F93D933")]
    public interface ILine : IPrimitive
    {
        [DispId(10)]
        XYZValue get_Start();
        [DispId(10)]
        void set_Start([In] ref XYZValue pVal);
        /// <summary>
        /// The coordinate variants return through out parameters and use DispIds separate from the
        /// XYZValue property.
        /// </summary>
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
    }
}
