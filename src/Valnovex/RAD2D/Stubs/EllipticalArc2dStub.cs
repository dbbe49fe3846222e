namespace Valnovex.RAD2D.Stubs
{
    class EllipticalArc2dStub
    {
    }
}
