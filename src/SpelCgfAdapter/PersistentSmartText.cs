/*
 * Persists smart text graphics as SmartText records, each with its own LabelProperty records, and
 * rebuilds both when a drawing opens. Save routes a graphic to delete, insert or update by its
 * delete mark and SPID. On load, FillDocument queries the document's SmartText rows, and
 * AssociateItems creates each one under its parent found in the shared graphics dictionary. Only
 * if at least one was created does AddLabelProperties run a second query for the document's
 * LabelProperty rows and attach each to its smart text by SP_SmartTextID. On insert, the
 * properties are written as separate records related to the new SmartText record; updates touch
 * only the SmartText record.
 */
namespace SpelCgfAdapter
{
    using System;
    using System.Collections.Generic;
    using Valnovex.Schematics.Graphics.GraphicsCore;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Spel.Logging;
    using Valnovex.BELTEVIK;
    using SpelUtilities;

    /// <summary>
    /// Manages <see cref="ISmartText"/> and <see cref="ILabelProperty"/> representations stored in Navigation database.
    /// </summary>
    internal class PersistentSmartText : PersistentGraphic
    {
        /// <summary>
        /// Gets the planningspel table name.
        /// </summary>
        protected override string TableName => "SmartText";

        /// <summary>
        /// Determines whether given graphic element exists in Navigation database.
        /// If the graphic does not exist, the graphic is created in Navigation database.
        /// If the graphic exists, the graphic properties are updated.
        /// </summary>
        /// <param name="Graphic">The graphic.</param>
        public override void Save(IGraphic Graphic)
        {
            if (null == Graphic)
            {
                return;
            }

            // The delete mark is checked first, so it applies even to a graphic whose SPID is
            // empty.
            if (Graphic.MarkToDelete)
            {
                DbDelete(Graphic);
            }
            else if (string.IsNullOrEmpty(Graphic.SPID))// Does not exist in the database
            {
                DbInsert(Graphic);
            }
            else
            {
                // A non-empty SPID means DbInsert has already stored the graphic, so its record is
                // rewritten instead of duplicated.
                DbUpdate(Graphic);
            }
        }

        /// <summary>
        /// Fills the document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="graphics">The graphics.</param>
        public override void FillDocument(IDocument document, System.Collections.Generic.Dictionary<string, IGraphic> graphics)
        {
            // Unlike the label loader, a null dictionary here also stops the load before any query
            // is run.
            if (null == document || null == graphics)
            {
                return;
            }

            // Build query
            var request = new NavigationXML();

            // Filter by requested Item type
            request.ItemType(TableName);

            // Filter by Documemt ID
            request.AddFilterItem(
                "SP_DocumentID",
                "=",
                ((IGraphic)document).ID,
                NavigationConjunctions.AndWithAlias);

            // Add attributes to retrieve
            // (They are retrieved in this order)
            request.AddLayoutItem("SP_ID");
            request.AddLayoutItem("SP_DocumentID");
            request.AddLayoutItem("SP_SheetIndex");
            request.AddLayoutItem("SP_GraphicID");
            request.AddLayoutItem("SP_RepresentationClass");
            request.AddLayoutItem("SP_ParentID");
            request.AddLayoutItem("SP_DirtyCount");
            request.AddLayoutItem("SP_LabelDefinition");
            // SP_LabelDefinition carries the format string that AssociateItems restores onto each
            // smart text.
            var items = RepresentationBo.RetrieveItems(request);

            // Creates the graphics respecting parent - child relationship
            this.AssociateItems(document, items, graphics);
        }

        /// <summary>
        /// Associates the items respecting hierarchy.
        /// </summary>
        /// <param name="document">The document which will be parent of created graphics.</param>
        /// <param name="items">The items which should be created and associated.</param>
        /// <param name="graphics">The graphics.</param>
        protected override void AssociateItems(IDocument document, ISPItems items, Dictionary<string, IGraphic> graphics)
        {
            if (null == document || null == items || null == graphics)
            {
                return;
            }

            // The created smart texts are collected only to decide whether the property query is
            // needed.
            var labels = new List<ISmartText>();
            // The collection is 1-based: indexes run from 1 to Count.
            for (int i = 1; i <= items.Count; i++)
            {
                var item = items[i];
                var parentId = item.Attributes["SP_ParentID"].Value.ToString();

                // A row whose parent is not yet loaded is skipped for good, so parent graphics
                // must be in the dictionary before this runs. Its LabelProperty rows are then
                // dropped too, since their SP_SmartTextID finds no key.
                if (!graphics.ContainsKey(parentId))
                {
                    continue;
                }

                var label = (ISmartText)this.GraphicFactory(document);
                var parent = graphics[parentId];

                label.SPID = item.ID;
                label.GID = item.Attributes["SP_GraphicID"].Value.ToString();
                label.SheetID = item.Attributes["SP_SheetIndex"].Value.ToString();
                label.DirtyCount = (int)item.Attributes["SP_DirtyCount"].Value;
                // The format string is restored before the properties it refers to;
                // AddLabelProperties fills those in afterwards.
                label.FormatString = item.Attributes["SP_LabelDefinition"].Value.ToString();

                parent.AddChild(label);
                // Registering by SPID lets AddLabelProperties find this smart text later; Add
                // throws if the SPID is already a key.
                graphics.Add(label.SPID, label);
                labels.Add(label);
            }

            // Load and formats properties
            if (labels.Count > 0)
            {
                // Properties are fetched once for the whole document rather than once per smart
                // text.
                AddLabelProperties(graphics, ((IGraphic)document).ID);
            }
        }

        /// <summary>
        /// Adds the label properties.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="documentId">The document identifier.</param>
        private void AddLabelProperties(Dictionary<string, IGraphic> graphics, string documentId)
        {
            // Null comes back for an empty document ID, and then nothing is added.
            var items = RetrieveLabelProperties(documentId);
            if (null != items)
            {
                ILabelProperty labelProperty;
                ISmartText smartText;
                foreach (ISPItem item in items)
                {
                    labelProperty = new LabelProperty();
                    labelProperty.Spid = item.ID;
                    labelProperty.AttributeName = item.Attributes["SP_LabelPropertyName"].Value.ToString();
                    // ShortValue is true only when the attribute's Index equals 2.
                    labelProperty.ShortValue = item.Attributes["SP_IsShortValue"].Index == 2;
                    labelProperty.Format = item.Attributes["SP_Format"].Value.ToString();
                    labelProperty.GraphicSmartTextId = item.Attributes["SP_SmartTextID"].Value.ToString();
                    labelProperty.ItemName = item.Attributes["SP_RepresentedItemType"].Value.ToString();

                    // A property is attached only when its SP_SmartTextID matches an SPID in the
                    // dictionary; properties of smart texts that were skipped or not loaded are
                    // dropped.
                    if (graphics.ContainsKey(labelProperty.GraphicSmartTextId))
                    {
                        smartText = (ISmartText)graphics[labelProperty.GraphicSmartTextId];
                        smartText.AddProperty(labelProperty);
                    }
                }                
            }
        }

        /// <summary>
        /// Retrieves the label properties.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns>A collection of <see cref="ISPItem"/> that matches the criteria.</returns>
        public ISPItems RetrieveLabelProperties(string documentId)
        {
            // A null or empty ID returns null rather than running a query, which
            // AddLabelProperties treats as having no properties.
            if (string.IsNullOrEmpty(documentId))
            {
                return null;
            }

            // Builds the request
            var request = new NavigationXML();

            // Filtered by Item Type
            request.ItemType("LabelProperty");

            // Filtered by document Id
            request.AddFilterItem(
                "Representation.SP_DocumentID",
                "=",
                documentId,
                NavigationConjunctions.AndWithAlias);

            // The filter above reads SP_DocumentID through the Representation path rather than
            // from the LabelProperty row itself.
            request.AddLayoutItem("SP_ID");
            request.AddLayoutItem("SP_SmartTextID");
            request.AddLayoutItem("SP_LabelPropertyName");
            request.AddLayoutItem("SP_IsShortValue");
            request.AddLayoutItem("SP_Format");
            request.AddLayoutItem("SP_RepresentedItemType");

            var items = RepresentationBo.RetrieveItems(request);
            return items;
        }

        /// <summary>
        /// Inserts given graphic element in the database.
        /// Updates the SPID of given graphic with the Id of the generated represented item.
        /// </summary>
        /// <param name="graphic">The graphic.</param>
        protected override void DbInsert(IGraphic graphic)
        {
            // Graphics that are not smart text are ignored without error.
            if (!(graphic is ISmartText label))
            {
                return;
            }

            var item = RepresentationBo.CreateItem(this.TableName);

            // Assigns Item attributes
            item.Attributes["SP_DocumentID"].Value = label.Document.ID;
            item.Attributes["SP_SheetIndex"].Value = label.SheetID;
            item.Attributes["SP_GraphicID"].Value = label.GID;
            // The parent must already have an SPID, so it has to be saved before its smart text.
            item.Attributes["SP_ParentID"].Value = label.Parent.SPID;
            item.Attributes["SP_DirtyCount"].Value = label.DirtyCount;
            item.Attributes["SP_LabelDefinition"].Value = label.FormatString;

            try
            {
                // Inserts Label element
                item = RepresentationBo.CreateItem(item);
                // The SmartText record is created first so that each property record can be
                // related to it.
                graphic.SPID = item.ID;

                // Inserts label properties
                ISPItem labelProperty;
                // The smart text is enumerated as its property collection; every entry must be an
                // ILabelProperty, or the foreach cast throws.
                foreach (ILabelProperty property in (IEnumerable<IProperty>)label)
                {
                    // SP_SmartTextID is not assigned here; the property is linked to its smart
                    // text through the SmartText.LabelProperty relation below.
                    labelProperty = RepresentationBo.CreateItem("LabelProperty");
                    labelProperty.Attributes["SP_LabelPropertyName"].Value = property.AttributeName;
                    labelProperty.Attributes["SP_IsShortValue"].Value = property.ShortValue;
                    labelProperty.Attributes["SP_Format"].Value = property.Format;
                    labelProperty.Attributes["SP_RepresentedItemType"].Value = property.ItemName;

                    labelProperty = RepresentationBo.CreateItem(labelProperty);

                    RepresentationBo.Relate(item, labelProperty, "SmartText.LabelProperty");
                }
            }
            catch (Exception e)
            {
                // On any failure the error is logged and rethrown. Records created before the
                // failure, including the SmartText record and the SPID already set on the graphic,
                // are not undone here.
                QuickLog.Write(e);
                throw;
            }
        }

        /// <summary>
        /// Updates the given graphic element in the database.
        /// </summary>
        /// <param name="graphic">The graphic.</param>
        protected override void DbUpdate(IGraphic graphic)
        {
            if (!(graphic is ISmartText label))
            {
                // Ignores unknown graphic type
                return;
            }

            // A rejected dirty count leaves the graphic unsaved without error.
            if (!IsValidDirtyCount(label.SPID, label.DirtyCount))
            {
                return;
            }

            // Loads the item to be updated and updates its attributes
            var item = this.DbSelect(label.SPID);
            if (item == null)
            {
                throw new Exception(string.Format("SmartText with SP_ID={0} not exist", label.SPID));
            }
            item.Attributes["SP_ID"].Value = label.SPID;
            item.Attributes["SP_DocumentID"].Value = label.Document.ID;
            item.Attributes["SP_SheetIndex"].Value = label.SheetID;
            item.Attributes["SP_GraphicID"].Value = label.GID;
            item.Attributes["SP_ParentID"].Value = label.Parent.SPID;
            // The stored dirty count is reset to 0 on every update.
            item.Attributes["SP_DirtyCount"].Value = 0; // Updated dirty count
            // Only the format string is rewritten; the LabelProperty records created on insert are
            // left as they are.
            item.Attributes["SP_LabelDefinition"].Value = label.FormatString;

            try
            {
                // Updates the item in database.
                RepresentationBo.SaveItem(item);
            }
            catch (Exception e)
            {
                QuickLog.Write(e);
                throw;
            }
        }

        /// <summary>
        /// Factory method for safe creation of new instance for given document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>An instance of IGraphic.</returns>
        /// <exception cref="System.ArgumentNullException">if the document is null.</exception>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            if (document != null)
            {
                // This creates an OA2DSmartText child of the document; AssociateItems attaches it
                // to its parent graphic afterwards.
                return ((IGraphic)document).NewChild(Graphic2DType.OA2DSmartText);
            }
            else
            {
                throw new ArgumentNullException(nameof(document));
            }
        }
    }
}
