/*
 * Resolves plant items by SPID into application items and supplies the persistent handler for each
 * graphic type. Each call to GetPersistent builds a fresh handler instance.
 */
namespace SpelCgfAdapter
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.BELTEVIK;
    using Valnovex.Spel.ApplicationManager;
    using Valnovex.Spel.BO;
    using Factory = Valnovex.Spel.ApplicationManager.Factory;
    using SpelUtilities;
    using CgfEntity;

    public class PersistentFactory : IPersistentFactory
    {
        #region Implemented Interfaces

        #region IPersistentFactory

        /// <summary>
        /// Queries PlantItem by SP_ID on the application connection and builds a CompositeItem from
        /// the item at index 1 of the result, carrying its tag and type name. Returns null when
        /// nothing is found.
        /// </summary>
        public IApplicationItem GetApplicationItem(string SPID)
        {
            var navigationXml = new NavigationXML();
            navigationXml.ItemType("PlantItem");
            navigationXml.AddFilterItem("SP_ID", "=", SPID, NavigationConjunctions.NavigationConjunctionAnd);
            navigationXml.AddLayoutItem("SP_ID");
            navigationXml.AddLayoutItem("ItemType");
            navigationXml.AddLayoutItem("ItemTag");
            var connectionId = Factory.GetAppMgr().ConnectionID;
            var representation = new Representation(connectionId);
            var plantItems = representation.RetrieveItems(navigationXml);
            if ((plantItems != null) && (plantItems.Count > 0))
            {
                var plantItem = plantItems[1];
                return new CompositeItem
                           { ID = SPID, ItemTag = plantItem.Attributes["ItemTag"].Value.ToString(), ItemType = plantItem.Attributes["ItemTypeName"].Value.ToString() };
            }
            return null;
        }

        /// <summary>
        /// Name and Type are ignored; the lookup uses SPID only.
        /// </summary>
        public IApplicationItem GetApplicationItem(string SPID, string Name, string Type)
        {
            return GetApplicationItem(SPID);
        }

        /// <summary>
        /// Returns a new handler on every call; graphic types not listed return null.
        /// </summary>
        public IPersistentGraphic GetPersistent(GraphicTypes GraphicType)
        {
            IPersistentGraphic retValue = null;
            switch (GraphicType)
            {
                case GraphicTypes.Document:
                    retValue = new PersistentDocument();
                    break;
                case GraphicTypes.Group:
                    retValue = new PersistentGroup();
                    break;
                case GraphicTypes.Shape:
                    retValue = new PersistentShape();
                    break;
                case GraphicTypes.Connector:
                    retValue = new PersistentConnector();
                    break;
                case GraphicTypes.Symbol:
                    retValue = new PersistentSymbol();
                    break;
                case GraphicTypes.SymbolDefinition:
                    retValue = new PersistentSymbolDefinition();
                    break;
                case GraphicTypes.Label:
                    retValue = new PersistentLabel();
                    break;
                case GraphicTypes.SmartText:
                    retValue = new PersistentSmartText();
                    break;
            }

            return retValue;
        }

        #endregion

        #endregion
    }
}
