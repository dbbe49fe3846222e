/*
 * Fills the fields of drawing labels from the plant database. The graphics layer calls
 * GetProperties with a graphic. GetProperties gathers the label properties that need values, and
 * FillPropertyValues reads them all with one query on the item's SP_ID. Properties that belong to
 * another item type are fetched one at a time through the plant hierarchy service in
 * FillHieararchyAttributeValue. Blank results show either the NoValue placeholder or an empty
 * string, depending on the temporary ID option. The database reads go through a representation
 * object created lazily on the connection in use.
 */
using Valnovex.BELTEVIK;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO;
using Valnovex.Spel.PlantSettings;
using InteropigrVB6Helper;
using InteropSPELCOInf;
using SpelCgfInterfaces;
using SpelUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IGraphicsCore = Valnovex.Schematics.Graphics.IGraphicsCore;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
namespace CgfEntity
{
    /// <summary>
    /// Visible to COM with a fixed GUID and no generated class interface, so COM callers reach it
    /// only through ICompositeItem and IApplicationItem.
    /// </summary>
    [ComVisible(true)]
    [Guid("2DC90011-CDA4-4F95-8197-70FC82130D2D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CompositeItem : ICompositeItem, IGraphicsCore.IApplicationItem
    {
        #region Members
        Representation _representationBo;

        #region ICompositeItem Members

        /// <summary>
        ///     Gets or sets the ID.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        ///     Gets or sets the ItemType.
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        ///     Gets or sets the ItemTag.
        /// </summary>
        public string ItemTag { get; set; }

        #endregion
        #region Protected Members

        /// <summary>
        /// Gets the reference to the representation.
        /// </summary>
        /// <value>The representation.</value>
        protected Representation RepresentationBo
        {
            get
            {
                // Created once, on first use, so the connection ID is read when the first query
                // needs it; a later connection change doesn't reach an existing instance.
                if (_representationBo == null)
                {
                    _representationBo = new Representation(ConnectionId);
                }
                return _representationBo;
            }
        }

        protected int ConnectionId
        {
            // Read from the application manager on every access; nothing is cached here.
            get { return Factory.GetAppMgr().ConnectionID; }
        }

        #endregion Protected Members

        #region IApplicationItem Members

        /// <summary>
        /// Name, SPID and Type are views over ItemTag, ID and ItemType, so setting either side
        /// changes the same value.
        /// </summary>
        string IGraphicsCore.IApplicationItem.Name
        {
            get { return ItemTag; }

            set { ItemTag = value; }
        }

        string IGraphicsCore.IApplicationItem.SPID
        {
            get { return ID; }

            set { ID = value; }
        }

        string IGraphicsCore.IApplicationItem.Type
        {
            get { return ItemType; }

            set { ItemType = value; }
        }

        string IGraphicsCore.IApplicationItem.Description { get; set; }

        bool IGraphicsCore.IApplicationItem.IsAssociated(bool InAnydocument)
        {
            return false;
        }

        bool IGraphicsCore.IApplicationItem.IsAssociated()
        {
            return false;
        }

        /// <summary>
        /// Gets all the properties.
        /// </summary>
        /// <param name="graphic">The graphic.</param>
        /// <param name="fullRetrieve">if set to <c>true</c> [full retrieve].</param>
        void IGraphicsCore.IApplicationItem.GetProperties(IGraphicsCore.IGraphic graphic, bool fullRetrieve)
        {
            // A null graphic does nothing. Only ILabel children are walked, and only their smart
            // texts; a text adds its label properties when it is dirty or when fullRetrieve asks
            // for all of them.
            if (graphic != null)
            {
                var properties = new List<IGraphicsCore.ILabelProperty>();

                foreach (IGraphicsCore.IGraphic gr in graphic.Childs)
                {
                    if (gr is IGraphicsCore.ILabel)
                    {
                        foreach (IGraphicsCore.ISmartText text in gr.Childs)
                        {
                            if (text.IsDirty() || fullRetrieve)
                            {
                                properties.AddRange(
                                    from IGraphicsCore.ILabelProperty property in text select property);
                            }
                        }
                    }
                }

                // The item looked up is the one attached to the graphic, not this instance's ID.
                // When no properties were gathered, no query runs.
                if (properties.Count > 0)
                {
                    FillPropertyValues(graphic.ApplicationItem.SPID, graphic.ApplicationItem.Type, ref properties);
                }
            }
        }

        /// <summary>
        /// Gets the property.
        /// </summary>
        /// <param name="AttributeID">The attribute ID.</param>
        /// <param name="ItemID">The item ID.</param>
        /// <param name="RelationID">The relation ID.</param>
        /// <returns></returns>
        string IGraphicsCore.IApplicationItem.GetProperty(string AttributeID, string ItemID, string RelationID)
        {
            MessageBox.Show("GetProperty");
            return string.Empty;
        }


        #endregion

        private void FillPropertyValues(string id, string itemType, ref List<IGraphicsCore.ILabelProperty> properties)
        {
            // One query reads the item with the given SP_ID, asking for its plant group ID plus
            // every attribute named by a property of the same item type. Each property is then
            // filled from that row. Properties of other item types are resolved through the plant
            // hierarchy, which is why SP_PlantGroupID is always in the layout.
            string noValue = PlantSetting.GetOptionSettings(OptionSettings.NoValue);
            string separator = PlantSetting.GetOptionSettings(OptionSettings.ItemTagSeparator);

            var navigation = new NavigationXML();
            navigation.ItemType(itemType);
            navigation.AddFilterItem("SP_ID", "=", id, NavigationConjunctions.XML_AND);

            navigation.AddLayoutItem("SP_PlantGroupID");
            properties.Where(p => p.ItemName == itemType).Each(p => navigation.AddLayoutItem(p.AttributeName));

            ISPItems spItems = RepresentationBo.RetrieveItems(navigation);
            // If no row comes back, every property keeps its current value.
            if (spItems.Count > 0)
            {

                // Temporary IDs count as on only when the option value is exactly "2".
                bool isTemporaryIDEnabled = PlantSetting.GetOptionSettings(OptionSettings.EnableTempId) == "2";
                ISPItem spItem = spItems[1];
                object value;
                foreach (IGraphicsCore.ILabelProperty property in properties)
                {
                    value = null;
                    if (property.ItemName == spItem.ItemType.Name)
                    {
                        if (spItem.Attributes[property.AttributeName] != null)
                        {
                            // When the item tag separator option is "2", spaces are removed from
                            // the tag, so "P 101" shows as "P101".
                            if (property.AttributeName == "ItemTag" && separator == "2")
                                value =
                                    spItem.Attributes[property.AttributeName].Value.ToString().Replace(" ",
                                        string.Empty);
                            else
                                value = spItem.Attributes[property.AttributeName].Value;
                        }
                    }
                    else
                    {
                        // Each property of another item type costs one service request keyed on
                        // this item's plant group ID.
                        value =
                            FillHieararchyAttributeValue(spItem.Attributes["SP_PlantGroupID"].Value.ToString(), property);
                    }
                    // Null, DBNull and empty text all count as blank. They show the NoValue
                    // placeholder when temporary IDs are on, and an empty string otherwise.
                    if (value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString()))
                    {
                        if (isTemporaryIDEnabled)
                        {
                            property.SetValue(noValue);
                        }
                        else
                        {
                            property.SetValue(string.Empty);
                        }
                    }
                    else
                    {
                        property.SetValue(value.ToString());
                    }

                }
            }
        }
        /// <summary>
        /// Asks the connection's GetPBSProperty service for one attribute of a hierarchy item type.
        /// It passes the plant group ID, the item type and the property name as named inputs. It
        /// returns the first output, or null when the service returns none.
        /// </summary>
        private object FillHieararchyAttributeValue(string plantGroupID, IGraphicsCore.ILabelProperty property)
        {
            int connId = Factory.GetAppMgr().ConnectionID;
            IConnection connection = Factory.GetConnection(connId);

            var inParams = new CollectionHelper();
            var outParams = new CollectionHelper();

            inParams.Add2(plantGroupID, "ID");
            inParams.Add2(property.ItemName, "ItemType");
            inParams.Add2(property.AttributeName, "Property");

            VBA.Collection InParamsCollectionExObject = inParams.VB6Collection;
            VBA.Collection OutParamsCollectionExObject = outParams.VB6Collection;
            connection.ServiceRequest("GetPBSProperty", ref InParamsCollectionExObject, ref OutParamsCollectionExObject);

            if (OutParamsCollectionExObject.Count() > 0)
            {
                return outParams[1];
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Converts to compositeitem.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static ICompositeItem ConvertToCompositeItem(IGraphicsCore.IApplicationItem source)
        {
            // An existing CompositeItem is returned as it is. Any other item is wrapped in a new
            // one that copies its SPID, Name and Type and leaves Description unset. source must
            // not be null.
            var result = source as CompositeItem;
            if (result == null)
            {
                result = new CompositeItem
                {
                    ID = source.SPID,
                    ItemTag = source.Name,
                    ItemType = source.Type
                };
            }
            return result;
        }
    }
}
