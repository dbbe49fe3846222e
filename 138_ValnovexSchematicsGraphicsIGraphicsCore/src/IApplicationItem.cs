namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationItem
    {
        string Name { get; }
        string SPID { get; }
        string Type { get; }
        string Description { get; set; }
        bool IsAssociated();
        bool IsAssociated(bool InAnydocument);
        void GetProperties(IGraphic graphic, bool fullRetrieve);
        string GetProperty(string AttributeID, string ItemID, string RelationID);
    }
}
