/*
 * Maps symbol graphics to rows of the symbol table and back. Save chooses delete, insert or update
 * from the graphic's delete mark and SPID. FillDocument queries every row of one document and
 * passes them to AssociateItems, which builds a symbol per row through GraphicFactory, keys it by
 * SPID in the caller's dictionary and then links parents. DbInsert writes the new row ID back into
 * SPID, so the next Save of the same graphic updates the row instead of inserting another.
 * Database errors in insert and update are logged and rethrown.
 */
namespace SpelCgfAdapter
{
    using SpelUtilities;

    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.BELTEVIK;
    using Valnovex.Spel.Logging;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class PersistentSymbol
    /// </summary>
    public class PersistentSymbol : PersistentGraphic
    {
        /// <summary>
        /// Get Table name to use in persistence
        /// </summary>
        protected override string TableName
        {
            // The same name serves as the item type queried in FillDocument and the item type
            // created in DbInsert.
            get { return "Symbol"; }
        }

        /// <summary>
        /// Save Graphic into Storage
        /// </summary>
        /// <param name="Graphic">Graphic to Save</param>
        public override void Save(IGraphic Graphic)
        {
            // A null graphic is ignored. The delete mark is tested before the SPID, so a marked
            // graphic goes to DbDelete even if it was never stored. Example: an empty SPID and no
            // mark lead to DbInsert, and a set SPID with no mark leads to DbUpdate.
            if (Graphic != null)
            {
                if (Graphic.MarkToDelete)
                {
                    DbDelete(Graphic);
                }
                else
                {
                    if (String.IsNullOrEmpty(Graphic.SPID))
                    {
                        DbInsert(Graphic);
                    }
                    else
                    {
                        DbUpdate(Graphic);
                    }
                }
            }
        }

        /// <summary>
        /// Associate items read from Storage with Representation document
        /// </summary>
        /// <param name="document">document, Representation</param>
        /// <param name="graphics">graphics to associate</param>
        public override void FillDocument(IDocument document, Dictionary<string, IGraphic> graphics)
        {
            #region Contracts

            // If either argument is null the call does nothing, and the dictionary stays as it
            // was.
            if (document != null && graphics != null)
            #endregion Contracts
            {
                // The query is limited to rows whose SP_DocumentID equals the document's ID. The
                // layout items name the columns returned for each row, and AssociateItems reads
                // them back by these same names.
                NavigationXML navXml = new NavigationXML();
                navXml.ItemType(TableName);
                navXml.AddFilterItem("SP_DocumentID", "=", document.ID);
                navXml.AddLayoutItem("SP_ID");
                navXml.AddLayoutItem("SP_PlantItemID");
                navXml.AddLayoutItem("SP_GraphicID");
                navXml.AddLayoutItem("SP_SheetIndex");
                navXml.AddLayoutItem("PlantItem.ItemTag");
                navXml.AddLayoutItem("PlantItem.ItemTypeName");
                navXml.AddLayoutItem("SP_RepresentationClass");
                navXml.AddLayoutItem("SP_RepresentedItemType");
                navXml.AddLayoutItem("SP_DirtyCount");
                navXml.AddLayoutItem("SP_SymbolName");
                navXml.AddLayoutItem("SP_IsMirrorable");
                navXml.AddLayoutItem("SP_IsRotatable");
                navXml.AddLayoutItem("SP_ParentID");

                ISPItems symbols = RepresentationBo.RetrieveItems(navXml);
                AssociateItems(document, symbols, graphics);
            }
        }

        /// <summary>
        /// Associates items read from Storage, with Graphic objects
        /// </summary>
        /// <param name="document">document</param>
        /// <param name="items">rows</param>
        /// <param name="graphics">graphics to associate</param>
        protected override void AssociateItems(IDocument document, ISPItems items, Dictionary<string, IGraphic> graphics)
        {
            #region Contracts

            if (document != null && items != null && graphics != null)
            #endregion Contracts
            {
                foreach (ISPItem item in items)
                {
                    // Each row gets a new child symbol of the document. The cast throws
                    // InvalidCastException if that child is not an ISymbol.
                    ISymbol symbol = (ISymbol)this.GraphicFactory(document);
                    symbol.SPID = item.ID;
                    symbol.GID = item.Attributes["SP_GraphicID"].Value.ToString();
                    symbol.SheetID = item.Attributes["SP_SheetIndex"].Value.ToString();
                    // The direct cast to int throws if the column holds DBNull or a value that is
                    // not an int, so SP_DirtyCount must be filled in every row.
                    symbol.DirtyCount = (int)item.Attributes["SP_DirtyCount"].Value;
                    symbol.SymbolDefinitionFileName = item.Attributes["SP_SymbolName"].Value.ToString();
                    symbol.ApplicationItemType = item.Attributes["SP_RepresentedItemType"].Value.ToString();
                    // A null flag column leaves the symbol's default in place. Otherwise the list
                    // index is compared with BooleanList.True (2), so an index of 1 (False) or 0
                    // (None) both read as false.
                    if (item.Attributes["SP_IsRotatable"].Value != DBNull.Value)
                    {
                        var index = item.Attributes["SP_IsRotatable"].Index;
                        symbol.IsRotatable = index == (int)BooleanList.True;
                    }
                    if (item.Attributes["SP_IsMirrorable"].Value != DBNull.Value)
                    {
                        var index = item.Attributes["SP_IsMirrorable"].Index;
                        symbol.IsMirrorable = (index == (int)BooleanList.True);
                    }

                    // DBNull.Value.ToString() gives an empty string, so a row with no plant item
                    // leaves ApplicationItem untouched. Otherwise its ID, type name and tag are
                    // copied from the joined PlantItem columns.
                    if (!String.IsNullOrEmpty(item.Attributes["SP_PlantItemID"].Value.ToString()))
                    {
                        symbol.ApplicationItem.SPID = item.Attributes["SP_PlantItemID"].Value.ToString();
                        symbol.ApplicationItem.Type = item.Attributes["PlantItem.ItemTypeName"].Value.ToString();
                        symbol.ApplicationItem.Name = item.Attributes["PlantItem.ItemTag"].Value.ToString();
                    }
                    // Dictionary.Add throws ArgumentException when two rows share an SP_ID, or
                    // when a row's SP_ID is already a key the caller put in.
                    graphics.Add(symbol.SPID, symbol);
                }
                // This is called once after the loop, when every symbol of the result is already
                // in the dictionary.
                SetParents(items, graphics);
            }
        }

        /// <summary>
        /// Create new Symbol object
        /// </summary>
        /// <param name="document">associated document</param>
        /// <returns>returns new Symbol object</returns>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            #region Contracts

            // The method throws instead of returning null, because AssociateItems casts the result
            // and uses it directly.
            if (document == null) throw new ArgumentNullException("document");
            #endregion Contracts

            return document.NewChild(Graphic2DType.Symbol);
        }

        /// <summary>
        /// Insert Data to Database
        /// </summary>
        /// <param name="graphic">graphic object to insert</param>
        protected override void DbInsert(IGraphic graphic)
        {
            // A graphic that is not an ISymbol is skipped silently and gets no SPID.
            if (graphic as ISymbol != null)
            {
                ISymbol symbol = graphic as ISymbol;

                ISPItem item = RepresentationBo.CreateItem(TableName);
                // Document, ApplicationItem and Parent are all dereferenced, so each must be set
                // before the insert. SP_DirtyCount stores the symbol's current count, whereas
                // DbUpdate resets it to 0. SP_FileLastModifiedTime takes the local time.
                item.Attributes["SP_DocumentID"].Value = symbol.Document.ID;
                item.Attributes["SP_PlantItemID"].Value = symbol.ApplicationItem.SPID;
                item.Attributes["SP_SheetIndex"].Value = symbol.SheetID;
                item.Attributes["SP_GraphicID"].Value = symbol.GID;
                item.Attributes["SP_DirtyCount"].Value = symbol.DirtyCount;
                item.Attributes["SP_SymbolName"].Value = symbol.SymbolDefinitionFileName;
                item.Attributes["SP_RepresentedItemType"].Value = symbol.ApplicationItemType;
                item.Attributes["SP_ParentID"].Value = symbol.Parent.SPID;
                item.Attributes["SP_FileLastModifiedTime"].Value = DateTime.Now;
                // Both flags are stored as BooleanList codes, 2 for true and 1 for false, so None
                // (0) is never written.
                if (symbol.IsMirrorable)
                {
                    item.Attributes["SP_IsMirrorable"].Index = (int)BooleanList.True;
                }
                else
                {
                    item.Attributes["SP_IsMirrorable"].Index = (int)BooleanList.False;
                }
                if (symbol.IsRotatable)
                {
                    item.Attributes["SP_IsRotatable"].Index = (int)BooleanList.True;
                }
                else
                {
                    item.Attributes["SP_IsRotatable"].Index = (int)BooleanList.False;
                }

                // The ID of the item returned by CreateItem is copied to the graphic, so a later
                // Save takes the update path. On failure the exception is logged and rethrown with
                // its stack, and SPID is left unchanged.
                try
                {
                    item = RepresentationBo.CreateItem(item);
                    graphic.SPID = item.ID;
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Update or Insert Graphic to Database
        /// </summary>
        /// <param name="graphic">graphic to struct</param>
        protected override void DbUpdate(IGraphic graphic)
        {
            if (graphic as ISymbol != null)
            {
                ISymbol symbol = graphic as ISymbol;
                // If IsValidDirtyCount rejects the pair, the method returns without writing
                // anything and without raising an error, so the caller gets no sign that the save
                // was skipped.
                if (IsValidDirtyCount(symbol.SPID, symbol.DirtyCount))
                {
                    // The stored row is loaded first and then overwritten column by column, so any
                    // column not set here, such as SP_FileLastModifiedTime, keeps its stored
                    // value.
                    ISPItem item = DbSelect(symbol.SPID);
                    if (item == null)
                    {
                        throw new Exception(string.Format("Symbol with SP_ID={0} not exist", symbol.SPID));
                    }
                    item.Attributes["SP_ID"].Value = symbol.SPID;
                    item.Attributes["SP_DocumentID"].Value = symbol.Document.ID;
                    item.Attributes["SP_PlantItemID"].Value = symbol.ApplicationItem.SPID;
                    item.Attributes["SP_SheetIndex"].Value = symbol.SheetID;
                    item.Attributes["SP_GraphicID"].Value = symbol.GID;
                    item.Attributes["SP_SymbolName"].Value = symbol.SymbolDefinitionFileName;
                    item.Attributes["SP_RepresentedItemType"].Value = symbol.ApplicationItemType;
                    item.Attributes["SP_ParentID"].Value = symbol.Parent.SPID;
                    // After a passed check the stored count is reset to 0, but the symbol's own
                    // DirtyCount is not changed here.
                    item.Attributes["SP_DirtyCount"].Value = 0;

                    if (symbol.IsMirrorable)
                    {
                        item.Attributes["SP_IsMirrorable"].Index = (int)BooleanList.True;
                    }
                    else
                    {
                        item.Attributes["SP_IsMirrorable"].Index = (int)BooleanList.False;
                    }
                    if (symbol.IsRotatable)
                    {
                        item.Attributes["SP_IsRotatable"].Index = (int)BooleanList.True;
                    }
                    else
                    {
                        item.Attributes["SP_IsRotatable"].Index = (int)BooleanList.False;
                    }

                    try
                    {
                        RepresentationBo.SaveItem(item);
                    }
                    catch (Exception ex)
                    {
                        QuickLog.Write(ex);
                        throw;
                    }
                }
            }
        }
    }
}
