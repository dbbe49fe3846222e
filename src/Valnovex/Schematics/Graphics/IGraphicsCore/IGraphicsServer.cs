/*
 * Holds an IApplication and creates it from an IApplicationTypes value through CreateApplication.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicsServer
    {
        IApplication Application { get; }
        void CreateApplication(IApplicationTypes ApplicationType);
    }
}
