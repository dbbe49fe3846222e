/*
 * Empty marker type for the argument that IActionDelay.DeletegatedMethod receives.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IActionDelayProperties
    {
    }
}
