namespace Valnovex.Schematics.Common.UI
{
    /// <summary>
    /// The manager for a model no view shows, or for a view that is not to be shown: it shows nothing.
    /// </summary>
    internal class NullViewManager : IViewManager
    {
        public void ShowView()
        {
        }

        public void CloseView()
        {
        }

        public void Dispose()
        {
        }
    }
}
