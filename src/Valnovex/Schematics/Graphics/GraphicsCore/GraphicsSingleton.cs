/*
 * Holds one process-wide GraphicsSingleton that owns a single IApplication. GetInstance creates
 * the instance on its first call. CreateApplication builds the application through
 * ApplicationFactory only while none exists, so a later call with another type keeps the first
 * application, and Application stays null until CreateApplication has run.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    internal class GraphicsSingleton
    {
        private static GraphicsSingleton s_instance;
        private IApplication objApplication;

        public IApplication Application
        {
            get
            {
                return objApplication;
            }
        }

        protected GraphicsSingleton()
        {
            objApplication = null;
        }

        public static GraphicsSingleton GetInstance()
        {
            if (s_instance == null)
            {
                s_instance = new GraphicsSingleton();
            }
            return s_instance;
        }

        public void CreateApplication(IApplicationTypes ApplicationType)
        {
            if (objApplication == null)
            {
                IApplicationFactory CreateApplicationAPI = new ApplicationFactory();
                objApplication = CreateApplicationAPI.Create(ApplicationType);
            }
        }
    }
}
