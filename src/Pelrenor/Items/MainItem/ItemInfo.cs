/*
 * Builds an IRItem from a database item. The constructor stores the builder, attaches an
 * ItemInfoImplementor, and copies the item's ID, type name and attributes. For drawing items it
 * also exports the document file to the temp folder. Reading relations and related items is handed
 * to the attached implementor, which reaches back through its Owner and can be swapped with
 * ChangeImplementor. ToXml adds the item tag and the implementor type to what IRItem writes.
 */
using System.Xml;
using WelleLia;
using InteropigrClientData3V412;
using Valnovex.BELTEVIK;
using Pelrenor.Items.MainItem.ItemsRelations;
using Pelrenor.Items.MainItem.PlantNavigation;

namespace Pelrenor.Items.MainItem
{
    /// <summary>
    /// Represents a Main Item of the Plant Schema.
    /// Implements the interface of the Irsrong method of retriving its related items informaion.
    /// </summary>
    public class ItemInfo : IRItem
    {
        ItemInfoImplementor _ItemInfoImplementor;
        #region Constructor
        /// <summary>
        /// Builder is set before FillAttributes runs, because exporting a drawing's file goes
        /// through Builder.DataPile.
        /// </summary>
        public ItemInfo(MainItemBuilder builder, ItemInfoImplementor implementor, ISPItemWrapper item)
        {
            Builder = builder;
            ChangeImplementor(implementor);
            SP_ID = item.ID;
            ItemTypeName = item.ItemTypeName;
            FillAttributes(item.WrappedISPItem);
        }
        #endregion
        #region Attributes and Constructor
        private MainItemBuilder m_objBuilder;
        #endregion

        #region Private Methods
        /// <summary>
        /// Looks the item up again by SP_ID through a Navigation query and adds any attributes not
        /// yet present; the result collection is indexed by that SP_ID.
        /// </summary>
        private void ReadAttributes(string sItemTypeName, string sSPID)
        {
            using (Navigation nav = new Navigation(sItemTypeName, (Valnovex.BELTEVIK.ISPDataPile)Builder.DataPile))
            {
                nav.AddCriterion("SP_ID", "=", sSPID);
                ISPItemWrapperCollection lst = nav.CreateCollection();
                if (lst.Count > 0)
                {
                    var wrapper = lst[sSPID];
                    var item = wrapper.WrappedISPItem;
                    FillAttributes(item);
                }
            }
        }

        /// <summary>
        /// Copies each database attribute once by name, keeping the first value seen for a name;
        /// null values become empty strings and all others their ToString text.
        /// </summary>
        private void FillAttributes(ISPItem ispItem)
        {
            foreach (ISPAttribute att in ispItem.Attributes)
            {
                if (!Attributes.ContainsKey(att.AttName))
                {
                    string value = string.Empty;
                    if (att.Value != null)
                        value = (att.Value).ToString();
                    Attributes.Add(new IRAttribute()
                    {
                        Name = att.AttName,
                        Value = value
                    });
                }
            }
            //------------------------------------------------------
            //if this item is a Drawing add the SP_DocStorage attribute
            //------------------------------------------------------
            if (ItemTypeName == "RefCBDDrawing")
            {
                // For drawings, SP_DocStorage holds the exported file's name, or an empty string
                // when the export does not succeed.
                string sDocumentFile = ExportBLOBtoFile(ispItem);
                Attributes.Add(new IRAttribute() { Name = "SP_DocStorage", Value = sDocumentFile });
            }
        }

        /// <summary>
        /// This function exports the BLOB content of the drawing to a file
        /// </summary>
        /// <returns>If the function finds the drawing file, the file is exported and returns the file name
        /// otherwise returns "".
        /// </returns>
        private string ExportBLOBtoFile(ISPItem ispItem)
        {
            // The temp path ends with a directory separator, so the name is appended by
            // concatenation; an item whose ID is ABC is written as ABC.spe in the temp folder.
            string sImageDirPath = System.IO.Path.GetTempPath(); //Copy the file on temp location
            string sExportFileName = ispItem.ID;
            sExportFileName = sExportFileName + ".spe";
            string sExportFilePath = sImageDirPath + sExportFileName;
            // Only a zero return counts as success, and the value returned is the file name
            // without its folder.
            if (((Valnovex.BELTEVIK.ISPDataPile)Builder.DataPile).CopyBLOBToFile(ref sExportFilePath, ref ispItem, "SP_DocStorage") == 0)
            {
                return sExportFileName;
            }
            else
            {
                return "";
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the back-reference so the implementor's methods can reach this item, its builder
        /// and its collections.
        /// </summary>
        public void ChangeImplementor(ItemInfoImplementor implementor)
        {
            _ItemInfoImplementor = implementor;
            implementor.Owner = this;
        }
        /// <summary>
        /// The type name after PlantEntities.CorrectEntityName, which is the form the builder's
        /// entity dictionary is queried with.
        /// </summary>
        public string EntityName
        {
            get
            {
                return PlantEntities.CorrectEntityName(ItemTypeName);
            }
        }
        /// <summary>
        /// Resolved through the builder on every access; ItemInfoImplementor compares it with a
        /// relation type's entities to tell which side this item is on.
        /// </summary>
        public int EntityNumber
        {
            get
            {
                return Builder.Plant.Dictionaries.Entities.GetEntity(EntityName).EntityNumber;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the builder that created this item
        /// </summary>
        /// <value>The builder.</value>
        public MainItemBuilder Builder
        {
            get { return m_objBuilder; }
            private set { m_objBuilder = value; }
        }

        /// <summary>
        /// These three methods forward to the attached implementor, so the implementor decides how
        /// relations and related items are read.
        /// </summary>
        public void ReadRelatedItems()
        {
            _ItemInfoImplementor.ReadRelatedItems();
        }
        public void ReadRelations(bool readRelatedItems)
        {
            _ItemInfoImplementor.ReadRelations(readRelatedItems);
        }
        public void ReadRelations()
        {
            _ItemInfoImplementor.ReadRelations();
        }
        #endregion

        public override void ToXml(System.Xml.XmlNode node, bool includeRelations, bool includeAllRelationsTypes)
        {
            base.ToXml(node, includeRelations, includeAllRelationsTypes);
            // ItemTag is written both inside Attributes and as an attribute of the item node
            // itself.
            if (Attributes.ContainsKey("ItemTag"))
                General.AddAttribute(node, "ItemTag", Attributes["ItemTag"].Value);
            // The implementor type is written as its ToString text.
            General.AddAttribute(node, "ItemInfoType", ImplementorType.ToString());
        }

        public ImplementorType ImplementorType
        {
            get { return _ItemInfoImplementor.ImplementorType; }
        }
    }
}
