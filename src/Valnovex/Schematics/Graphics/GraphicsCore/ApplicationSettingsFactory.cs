/*
 * Gives out one shared settings object, created on first access for the type of the current
 * application.
 */
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public static class ApplicationSettingsFactory {

        private static IApplicationSettings _appSettings; 
        
        static ApplicationSettingsFactory()
        {
        }

        public static IApplicationSettings ApplicationSettingsInstance 
        {
            get
            {
                if (_appSettings == null)
                {
                    // Creation needs General.GetApplication() to return the application already;
                    // the result is kept for later reads, and if Create throws the field stays
                    // null so the next read tries again.
                    _appSettings = Create();
                }
                return _appSettings;
            }
        }

        private static IApplicationSettings Create()
        {
            try
            {
                var type = General.GetApplication().Type;
                switch (type)
                {
                    case IApplicationTypes.Rad:
                        return new Valnovex.Schematics.Graphics.GraphicsCore.RadApplicationSettings();
                    default:
                        throw new System.InvalidOperationException();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
    }
}
