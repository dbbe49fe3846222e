/*
 * Empty placeholder type for balloons; it holds no state or behaviour.
 */
#region Interop.RAD2D

using Interop_RAD2D = Valnovex.RAD2D.Interop.RAD2D;

#endregion


namespace Valnovex.RAD2D.Stubs
{
    internal class BalloonStub
    {
        public BalloonStub()
        {            
        }
    }
}
