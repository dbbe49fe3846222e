/*
 * Exposes the shared application through IGraphicsServer by delegating to the one
 * GraphicsSingleton instance, so every GraphicsServer sees the same application. Application
 * returns null until CreateApplication has run, and failures during creation are logged and
 * rethrown.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    /// <summary>
    /// Class that provides access to the Graphic Application Object.
    /// </summary>
    public sealed class GraphicsServer : IGraphicsServer
    {
        IApplication IGraphicsServer.Application
        {
            get { return (GraphicSingleTone.Application); }
        }

        private GraphicsSingleton GraphicSingleTone = GraphicsSingleton.GetInstance();

        public GraphicsServer()
        {

        }

        void IGraphicsServer.CreateApplication(IApplicationTypes ApplicationType)
        {
            try
            {
                GraphicSingleTone.CreateApplication(ApplicationType);
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

    }//GraphicsServer 
}
