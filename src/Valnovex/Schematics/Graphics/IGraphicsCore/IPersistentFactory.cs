/*
 * Produces IApplicationItem objects from a SPID, optionally with a name and type, and
 * IPersistentGraphic objects by GraphicTypes.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IPersistentFactory
    {
        IApplicationItem GetApplicationItem(string SPID);
        IApplicationItem GetApplicationItem(string SPID, string Name, string Type);
        IPersistentGraphic GetPersistent(GraphicTypes GraphicType);
    }
}
