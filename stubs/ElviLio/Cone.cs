/*
 * Stand-in for the native POD3D server's cone primitive (the coclass that ElviLio.ConeClass
 * declares, same CLSID): a cone segment from a start to an end point, with its colour. The COM
 * runtime stand-in creates it for `new ConeClass()`.
 */
using System.Runtime.InteropServices;

namespace ElviLio.StandIn
{
    [ComVisible(true), Guid("8B1BD0EB-86DF-4849-9450-EB4B474A61A1"), ClassInterface(ClassInterfaceType.None)]
    public class Cone : ICone
    {
        private XYZValue m_start;
        private XYZValue m_end;

        public PrimitiveType Type { get { return PrimitiveType.ptCone; } }

        public int Colour { get; set; }

        public XYZValue get_Start() { return m_start; }
        public void set_Start(ref XYZValue pVal) { m_start = pVal; }
        public void GetStart(out double pX, out double pY, out double pZ) { pX = m_start.X; pY = m_start.Y; pZ = m_start.Z; }
        public void SetStart(double X, double Y, double Z) { m_start = new XYZValue { X = X, Y = Y, Z = Z }; }

        public XYZValue get_End() { return m_end; }
        public void set_End(ref XYZValue pVal) { m_end = pVal; }
        public void GetEnd(out double pX, out double pY, out double pZ) { pX = m_end.X; pY = m_end.Y; pZ = m_end.Z; }
        public void SetEnd(double X, double Y, double Z) { m_end = new XYZValue { X = X, Y = Y, Z = Z }; }
    }
}
