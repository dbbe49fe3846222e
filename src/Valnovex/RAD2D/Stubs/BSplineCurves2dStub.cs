namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Stub class for BSplineCurves2d collection.
    /// This class will never be instantiated but will be used mainly as a workaround to avoid 
    /// wrapper compile time errors due to missing dependencies.
    ///</summary>
    internal class BSplineCurves2dStub
    {
    }
}
