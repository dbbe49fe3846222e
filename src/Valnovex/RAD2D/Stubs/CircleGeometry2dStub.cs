/*
 * Empty internal placeholder type with only a parameterless constructor and no behavior.
 */
#region


#endregion

namespace Valnovex.RAD2D.Stubs
{
    internal class CircleGeometry2dStub
    {
        public CircleGeometry2dStub()
        {
        }
    }
}
