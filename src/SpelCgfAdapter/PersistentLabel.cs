/*
 * Persists label graphics as LabelPersist records and rebuilds them when a drawing opens. Save
 * routes each graphic by its state: a graphic marked for deletion goes to the base delete, an
 * empty SPID means a new record, and otherwise the existing record is updated. FillDocument
 * queries every record of the document and hands the rows to AssociateItems. AssociateItems
 * creates each label under the document, attaches it to its parent from the shared graphics
 * dictionary and registers it there by SPID. Parents must already be in that dictionary, so the
 * graphics that labels hang on have to be loaded before the labels.
 */
namespace SpelCgfAdapter
{ 
    using System;
    using Valnovex.Schematics.Graphics.GraphicsCore;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Spel.Logging;
    using Valnovex.BELTEVIK;
    using SpelUtilities;

    /// <summary>
    /// Manages <see cref=" ILabel"/> stored in Navigation database.
    /// </summary>
    public class PersistentLabel : PersistentGraphic
    {
        /// <summary>
        /// Gets the planningspel table name.
        /// </summary>
        protected override string TableName => "LabelPersist";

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

            // Deletion is checked before the other two branches, so a graphic marked for deletion
            // that was never saved (empty SPID) still goes to DbDelete.
            if (Graphic.MarkToDelete)
            {
                DbDelete(Graphic);
            }
            else if (string.IsNullOrEmpty(Graphic.SPID))// Does not exist in the database
            {
            // After a successful insert, DbInsert writes the new record ID into SPID, so the next
            // Save of the same graphic takes the update branch.
            DbInsert(Graphic);
        }
            else
            {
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
            // Only the document is checked here; a null graphics dictionary still runs the query
            // and is only caught later in AssociateItems.
            if (null == document)
            {
                return;
            }

            // Build query
            var request = new NavigationXML();

            // Filter by requested Item type
            request.ItemType(this.TableName);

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
            request.AddLayoutItem("SP_DisableFlipText");
            request.AddLayoutItem("SP_IsFitToText");
            request.AddLayoutItem("IsLeaderVisible");
            request.AddLayoutItem("SP_LeaderStyle");
            request.AddLayoutItem("SP_DirtyCount");
            request.AddLayoutItem("SP_LabelDefinition");
            request.AddLayoutItem("SP_SymbolName");
            request.AddLayoutItem("SP_RepresentedItemType");
            // Each row carries the layout attributes requested above, and AssociateItems reads
            // them by name.
            var items = RepresentationBo.RetrieveItems(request);

            // Creates the graphics respecting parent - child relationship
            AssociateItems(document, items, graphics);
        }

        /// <summary>
        /// Associates the items respecting hierarchy.
        /// </summary>
        /// <param name="document">The document which will be parent of created graphics.</param>
        /// <param name="items">The items which should be created and associated.</param>
        /// <param name="graphics">The graphics.</param>
        protected override void AssociateItems(IDocument document, ISPItems items, System.Collections.Generic.Dictionary<string, IGraphic> graphics)
        {
            if (null == document || null == items || null == graphics)
            {
                return;
            }

            // The item collection is indexed from 1 to Count inclusive, not from 0.
            for (int i = 1; i <= items.Count; i++)
            {
                var item = items[i];
                var parentId = item.Attributes["SP_ParentID"].Value.ToString();

                 // Rows whose parent is not yet in the dictionary are dropped, not deferred. Each
                 // created label is added to the dictionary, so a label can hang on a label that
                 // came earlier in the same result, but not on one that comes later.
                 if (!graphics.ContainsKey(parentId))
                {
                    continue;
                }

                // The factory creates the label as a child of the document; AddChild below then
                // attaches it to its parent graphic.
                ILabel graphic = (ILabel)this.GraphicFactory(document);

                var parent = graphics[parentId];

                graphic.SPID = item.ID;
                graphic.GID = item.Attributes["SP_GraphicID"].Value.ToString();
                graphic.SheetID = item.Attributes["SP_SheetIndex"].Value.ToString();
                // The stored value is unboxed directly to int, so the attribute must hold an int
                // or the cast throws.
                graphic.DirtyCount = (int)item.Attributes["SP_DirtyCount"].Value;
                // These three flags are true only when the attribute's Index equals 2; any other
                // index reads as false.
                graphic.DisableFlipText = item.Attributes["SP_DisableFlipText"].Index == 2;
                graphic.IsFitToText = item.Attributes["SP_IsFitToText"].Index == 2;
                graphic.IsLeaderVisible = item.Attributes["IsLeaderVisible"].Index == 2;
                graphic.LeaderStyle = item.Attributes["SP_LeaderStyle"].Value.ToString();
                graphic.SymbolDefinitionFileName = item.Attributes["SP_SymbolName"].Value.ToString();
                graphic.ApplicationItemType = item.Attributes["SP_RepresentedItemType"].Value.ToString();

                parent.AddChild(graphic);
                // Dictionary.Add throws ArgumentException if the SPID is already a key, for
                // example when the same document is filled twice into one dictionary.
                graphics.Add(graphic.SPID, graphic);
            }          
        }

        /// <summary>
        /// Inserts given graphic element in the database.
        /// Updates the SPID of given graphic with the Id of the generated represented item.
        /// </summary>
        /// <param name="graphic">The graphic.</param>
        protected override void DbInsert(IGraphic graphic)
        {
            // Graphics that are not labels are ignored without error.
            if (!(graphic is ILabel label))
            {
                return;
            }

            var item = RepresentationBo.CreateItem(this.TableName);

            // Assigns Item attributes
            item.Attributes["SP_DocumentID"].Value = label.Document.ID;
            item.Attributes["SP_SheetIndex"].Value = label.SheetID;
            item.Attributes["SP_GraphicID"].Value = label.GID;
            // This reads the parent's SPID, so the parent graphic has to be saved before its label
            // for the record to point at it.
            item.Attributes["SP_ParentID"].Value = label.Parent.SPID;
            item.Attributes["SP_DirtyCount"].Value = label.DirtyCount;
            item.Attributes["SP_SymbolName"].Value = label.SymbolDefinitionFileName;
            item.Attributes["SP_RepresentedItemType"].Value = label.ApplicationItemType;
            item.Attributes["SP_DisableFlipText"].Value = label.DisableFlipText;
            item.Attributes["SP_IsFitToText"].Value = label.IsFitToText;
            item.Attributes["IsLeaderVisible"].Value = label.IsLeaderVisible;
            item.Attributes["SP_LeaderStyle"].Value = label.LeaderStyle;
            // The insert stamps a modification time, taken as local time.
            item.Attributes["SP_FileLastModifiedTime"].Value = DateTime.Now;

            try
            {
                // Inserts Label element
                item = RepresentationBo.CreateItem(item);
                // The ID of the record returned by CreateItem becomes the graphic's SPID. If
                // creation throws, the error is logged and rethrown, and SPID stays empty.
                graphic.SPID = item.ID;
            }
            catch (Exception e)
            {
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
            if (!(graphic is ILabel label))
            {
                // Ignores unknown graphic type
                return;
            }

            // When the base class's dirty-count check rejects the SPID and count pair, the graphic
            // is left unsaved without any error.
            if (!IsValidDirtyCount(label.SPID, label.DirtyCount))
            {
                return;
            }

            // Loads the item to be updated
            var item = this.DbSelect(label.SPID);
            if (item == null)
            {
                throw new Exception(string.Format("Label with SP_ID={0} not exist", label.SPID));
            }

            // Assigns updated Properties to be saved
            item.Attributes["SP_ID"].Value = label.SPID;
            item.Attributes["SP_DocumentID"].Value = label.Document.ID;
            item.Attributes["SP_SheetIndex"].Value = label.SheetID;
            item.Attributes["SP_GraphicID"].Value = label.GID;
            // The stored dirty count is reset to 0 on every update, whatever the in-memory
            // DirtyCount is.
            item.Attributes["SP_DirtyCount"].Value = 0;//Updated dirty count
            item.Attributes["SP_RepresentedItemType"].Value = label.ApplicationItemType;
            item.Attributes["SP_ParentID"].Value = label.Parent.SPID;
            item.Attributes["SP_DisableFlipText"].Value = label.DisableFlipText;
            item.Attributes["SP_IsFitToText"].Value = label.IsFitToText;
            item.Attributes["IsLeaderVisible"].Value = label.IsLeaderVisible;
            item.Attributes["SP_LeaderStyle"].Value = label.LeaderStyle;
            item.Attributes["SP_SymbolName"].Value = label.SymbolDefinitionFileName;

            try
            {
                // Updates the item in database.
                RepresentationBo.SaveItem(item);
            }
            catch (Exception e)
            {
                // Failures are logged and then rethrown, so the caller of Save still sees them.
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
                // This creates a new OA2DLabel child of the document itself; AssociateItems then
                // attaches it to its parent graphic.
                return ((IGraphic)document).NewChild(Graphic2DType.OA2DLabel);
            }
            else
            {
                throw new ArgumentNullException(nameof(document));
            }
        }
    }
}
