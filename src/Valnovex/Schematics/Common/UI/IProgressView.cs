/*
 * Marker for a progress view; it adds no members to IView.
 */
namespace Valnovex.Schematics.Common.UI
{
    public interface IProgressView : IView
    {
    }
}
