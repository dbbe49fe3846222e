/*
 * Maps a host type to a new application object: only Rad is supported, and each call returns a
 * fresh radApplication.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using IGraphicsCore;

    public class ApplicationFactory : IApplicationFactory
    {
        #region IApplicationFactory Members

        public IApplication Create(IApplicationTypes graphicApplicationType)
        {
            try
            {
                IApplication application = null;

                switch (graphicApplicationType)
                {
                    case IApplicationTypes.Rad:

                        application = new radApplication();
                        break;
                    default:

                        // Any other type throws InvalidOperationException, which the catch below
                        // logs and rethrows.
                        throw new System.InvalidOperationException();
                }

                return application;
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        #endregion

    }
}
