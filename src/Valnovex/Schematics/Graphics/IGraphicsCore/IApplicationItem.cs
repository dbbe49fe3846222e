/*
 * An item with name, SPID, type and description strings that reports whether it is associated,
 * optionally in any document, and reads its properties.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationItem
    {
        string Name { get; set; }
        string SPID { get; set; }
        string Type { get; set; }
        string Description { get; set; }
        bool IsAssociated();
        bool IsAssociated(bool InAnydocument);
        void GetProperties(IGraphic graphic, bool fullRetrieve);
        string GetProperty(string AttributeID, string ItemID, string RelationID);
    }
}
