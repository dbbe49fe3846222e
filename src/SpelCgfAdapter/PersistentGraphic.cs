/*
 * Maps drawing graphics to rows of a representation table whose name each subclass supplies, and
 * loads them back. Save chooses delete, insert or update from the graphic's delete mark, its
 * association state and whether it already has an SPID. The Db* helpers fill a row item's SP_
 * columns from the graphic and pass it to the lazily created Representation object. FillDocument
 * queries every row of a document, AssociateItems turns each row into a graphic from
 * GraphicFactory keyed by SPID, and SetParents then links children to parents found in the same
 * load. Dirty counts are read back separately, either to refresh graphics or to check whether an
 * in-memory copy is older than the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Valnovex.Spel.Logging;
using Valnovex.BELTEVIK;
using SpelUtilities;

namespace SpelCgfAdapter
{
    public abstract class PersistentGraphic : IPersistentGraphic
    {
        protected abstract string TableName { get; }
        /// <summary>
        /// Fetched once when the instance is constructed; ConnectionId and RepresentationBo both
        /// read from it.
        /// </summary>
        private IAppMgr _applicationManager = Factory.GetAppMgr();
        private Representation _representationBo;

        #region Abstract Methods
        protected abstract IGraphic GraphicFactory(IDocument document);
        #endregion
        protected IAppMgr ApplicationManager
        {
            get
            {
                return this._applicationManager;
            }
        }

        protected int ConnectionId
        {
            get
            {
                return this._applicationManager.ConnectionID;
            }
        }

        protected Representation RepresentationBo
        {
            get
            {
                // Built on first access with the connection ID current at that moment, then reused
                // for the life of this instance.
                if (this._representationBo == null) 
                {
                    this._representationBo = new Representation(this.ConnectionId);
                }
                return this._representationBo;
            }
        }

        #region IPersistentGraphic Members
        public virtual void Create(IGraphic Graphic)
        {
        }

        public virtual void Delete(IGraphic Graphic)
        {
        }

        public virtual void DeleteAll(IGraphics Graphics)
        {
            throw new NotImplementedException();
        }

        public virtual IGraphic Duplicate(IGraphic Graphic)
        {
            throw new NotImplementedException();
        }

        public virtual void Retrieve(IGraphic Graphic)
        {
        }

        public virtual void RetrieveAll(IGraphics Childs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Refreshes DirtyCount on the graphic and its children from the stored rows, so that later
        /// comparisons start from the database values. A null Graphic throws; a null or empty
        /// Childs skips the second query.
        /// </summary>
        public virtual void RetrieveDirtyState(IGraphic Graphic, IGraphics Childs)
        {
            if (Graphic == null)
            {
                throw new System.ArgumentNullException("Graphic");
            }

            List<string> ids = new List<string>() { Graphic.SPID };

            ISPItems spItems = this.RetrieveDirtyCounts(ids);
            if (spItems != null && spItems.Count > 0)
            {
                // Index 1 is read as the first returned row, the same convention DbSelect and
                // IsValidDirtyCount use. For example, a stored SP_DirtyCount of 7 sets
                // Graphic.DirtyCount to 7, whatever it was before.
                Graphic.DirtyCount = (int)spItems[1].Attributes["SP_DirtyCount"].Value;
            }

            if (Childs != null && Childs.Count > 0)
            {
                // All child IDs go into one query instead of one query per child.
                List<string> childIds = Childs.Cast<IGraphic>().Select(c => c.SPID).ToList();
                spItems = this.RetrieveDirtyCounts(childIds);

                if (spItems != null)
                {
                    // Each child is matched to its row by SPID; a child with no matching row keeps
                    // its current DirtyCount.
                    foreach (IGraphic child in Childs)
                    {
                        foreach (ISPItem item in spItems)
                        {
                            if (item.ID == child.SPID)
                            {
                                child.DirtyCount = (int)item.Attributes["SP_DirtyCount"].Value;
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A null graphic is ignored. The order of checks matters: the delete mark wins over
        /// everything, then a graphic with no link to a plant item, no item type and no group role
        /// has its row removed instead of saved.
        /// </summary>
        public virtual void Save(IGraphic Graphic)
        {
            if (Graphic != null)
            {
                if (Graphic.MarkToDelete)
                {
                    DbDelete(Graphic);
                }
                else
                {
                    if (Graphic.IsAssociated || !string.IsNullOrEmpty(Graphic.ApplicationItemType) || Graphic is IGroup)
                    {
                        if (string.IsNullOrEmpty(Graphic.SPID))
                        {
                            // An empty SPID means no row exists yet; DbInsert assigns one, so the
                            // next Save takes the update path.
                            DbInsert(Graphic);
                        }
                        else
                        {
                            DbUpdate(Graphic);
                        }
                    }
                    else
                    {
                        // A graphic that has lost its association is removed from the table;
                        // DbDelete also clears its SPID.
                        DbDelete(Graphic);
                    }
                }
            }
        }

        public virtual void SaveAll(IGraphics Graphics)
        {
            throw new System.NotImplementedException();
        }
        #endregion

        public void BeginTransaction()
        {
        }

        public void EndTransaction()
        {
        }

        /// <summary>
        /// Logs the exception only; nothing is rethrown or rolled back here.
        /// </summary>
        public void EndTransaction(Exception ex)
        {
            QuickLog.Write(ex);
        }

        /// <summary>
        /// Always queries the "Representation" item type, whatever TableName the subclass uses.
        /// </summary>
        public Valnovex.BELTEVIK.ISPItems RetrieveDirtyCounts(List<string> ids)
        {
            Valnovex.BELTEVIK.ISPItems spItems;
            spItems = RepresentationBo.RetrieveDirtyCount(ids, "Representation");
            return spItems;
        }

        /// <summary>
        /// A null document does nothing. The layout items choose which columns come back, and
        /// AssociateItems reads SP_GraphicID, SP_SheetIndex, SP_PlantItemID, PlantItem.ItemTypeName
        /// and SP_ParentID from them.
        /// </summary>
        public virtual void FillDocument(Valnovex.Schematics.Graphics.IGraphicsCore.IDocument document, Dictionary<string, IGraphic> graphics)
        {
            if (document != null)
            {
                Valnovex.BELTEVIK.ISPItems spelItems;
                SpelUtilities.NavigationXML NavigationObject = new SpelUtilities.NavigationXML();
                NavigationObject.ItemType(this.TableName);
                NavigationObject.AddFilterItem("SP_DocumentID", "=", document.ID);
                NavigationObject.AddLayoutItem("SP_ID");
                NavigationObject.AddLayoutItem("SP_PlantItemID");
                NavigationObject.AddLayoutItem("SP_GraphicID");
                NavigationObject.AddLayoutItem("SP_SheetIndex");
                NavigationObject.AddLayoutItem("PlantItem.ItemTag");
                NavigationObject.AddLayoutItem("PlantItem.ItemTypeName");
                NavigationObject.AddLayoutItem("SP_RepresentationClass");
                NavigationObject.AddLayoutItem("SP_DirtyCount");
                NavigationObject.AddLayoutItem("SP_RepresentedItemType");
                NavigationObject.AddLayoutItem("SP_ParentID");
                spelItems = this.RepresentationBo.RetrieveItems(NavigationObject);

                AssociateItems(document, spelItems, graphics);
            }
        }

        /// <summary>
        /// Every row yields a new graphic from GraphicFactory. Dictionary.Add throws on a duplicate
        /// key, so the dictionary passed in must not already hold any of these SPIDs, for example
        /// from an earlier fill with the same dictionary.
        /// </summary>
        protected virtual void AssociateItems(IDocument document, ISPItems items, Dictionary<string, IGraphic> graphics)
        {
            if (document != null && items != null && graphics != null)
            {
                foreach (ISPItem item in items)
                {
                    // A null result from the factory skips that row, and SetParents then cannot
                    // find it by ID.
                    IGraphic graphic = GraphicFactory(document);
                    if (graphic != null)
                    {
                        graphic.SPID = item.ID;
                        graphic.GID = item.Attributes["SP_GraphicID"].Value.ToString();
                        ((IGraphic2D)graphic).SheetID = item.Attributes["SP_SheetIndex"].Value.ToString();
                        // An empty SP_PlantItemID leaves the graphic's application item untouched,
                        // so the graphic loads as unassociated.
                        if (!string.IsNullOrEmpty(item.Attributes["SP_PlantItemID"].Value.ToString()))
                        {
                            graphic.ApplicationItem.SPID = item.Attributes["SP_PlantItemID"].Value.ToString();
                            graphic.ApplicationItem.Type = item.Attributes["PlantItem.ItemTypeName"].Value.ToString();
                        }
                        graphics.Add(graphic.SPID, graphic);
                    }
                }
                //Establishing the parents
                SetParents(items, graphics);
            }
        }

        /// <summary>
        /// Linking runs only after all rows are loaded, so a parent can come later in the result
        /// than its child. A row whose SP_ParentID matches no graphic loaded in this call stays
        /// without a parent.
        /// </summary>
        protected void SetParents(ISPItems spelItems, Dictionary<string, IGraphic> graphics)
        {
            foreach (ISPItem item in spelItems)
            {
                string parentId = item.Attributes["SP_ParentID"].Value.ToString();
                if (graphics.ContainsKey(parentId))
                {
                    IGraphic child = graphics[item.ID];
                    IGraphic parent = graphics[parentId];
                    parent.AddChild(child);
                }
            }
        }

        /// <summary>
        /// Compares an in-memory count with the stored one. With a local 3 and a stored 4 the
        /// result is false, meaning the copy is stale; equal or higher counts, or a missing row,
        /// give true.
        /// </summary>
        protected bool IsValidDirtyCount(string id, int dirtyCount)
        {
            bool isValid = true;

            ISPItems spItems = this.RepresentationBo.RetrieveDirtyCount(new List<string>() { id }, this.TableName);
            if (spItems.Count > 0)
            {
                isValid = dirtyCount >= (int)spItems[1].Attributes["SP_DirtyCount"].Value;
            }

            return isValid;
        }

        /// <summary>
        /// Only IGraphic2D graphics are written; any other graphic is skipped without error.
        /// </summary>
        protected virtual void DbInsert(Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic)
        {
            IGraphic2D graphic2d = graphic as IGraphic2D;
            if (graphic2d != null)
            {
                // Builds an empty item for the subclass table; nothing is stored until the second
                // CreateItem call below.
                ISPItem spItem = RepresentationBo.CreateItem(TableName);
                spItem.Attributes["SP_DocumentID"].Value = graphic2d.Document.ID;
                spItem.Attributes["SP_PlantItemID"].Value = graphic.ApplicationItem.SPID;
                spItem.Attributes["SP_SheetIndex"].Value = graphic2d.SheetID;
                spItem.Attributes["SP_GraphicID"].Value = graphic.GID;
                spItem.Attributes["SP_DirtyCount"].Value = graphic.DirtyCount;
                spItem.Attributes["SP_RepresentedItemType"].Value = graphic.ApplicationItemType;
                // Parent is dereferenced, so the graphic must have a parent object when it is
                // saved.
                spItem.Attributes["SP_ParentID"].Value = graphic2d.Parent.SPID;
                try
                {
                    // The item returned by the call carries the new ID, which becomes the
                    // graphic's SPID.
                    spItem = RepresentationBo.CreateItem(spItem);
                    graphic.SPID = spItem.ID;
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the row matching the graphic's SPID, then clears the SPID so a later Save
        /// inserts a fresh row. On failure the exception is logged and rethrown, and the SPID is
        /// left as it was.
        /// </summary>
        protected virtual void DbDelete(Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic)
        {
            if (graphic != null)
            {
                SpelUtilities.NavigationXML NavigationObject = new SpelUtilities.NavigationXML();
                NavigationObject.ItemType(this.TableName);
                NavigationObject.AddFilterItem("SP_ID", "=", graphic.SPID, default(SpelUtilities.NavigationConjunctions));
                try
                {
                    this.RepresentationBo.DeleteItems(NavigationObject);
                    graphic.SPID = string.Empty;
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the existing row by SPID and overwrites every mapped column with the graphic's
        /// current values, including DirtyCount, before saving it back.
        /// </summary>
        protected virtual void DbUpdate(Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic)
        {
            IGraphic2D graphic2d = graphic as IGraphic2D;
            if (graphic2d != null)
            {
                Valnovex.BELTEVIK.ISPItem spItem = DbSelect(graphic.SPID);
                if (spItem == null)
                {
                    throw new Exception(string.Format("Graphic with SP_ID={0} not exist", graphic.SPID));
                }
                spItem.Attributes["SP_ID"].Value = graphic2d.SPID;
                spItem.Attributes["SP_DocumentID"].Value = graphic2d.Document.ID;
                spItem.Attributes["SP_PlantItemID"].Value = graphic2d.ApplicationItem.SPID;
                spItem.Attributes["SP_SheetIndex"].Value = graphic2d.SheetID;
                spItem.Attributes["SP_GraphicID"].Value = graphic2d.GID;
                spItem.Attributes["SP_DirtyCount"].Value = graphic2d.DirtyCount;
                spItem.Attributes["SP_RepresentedItemType"].Value = graphic2d.ApplicationItemType;
                spItem.Attributes["SP_ParentID"].Value = graphic2d.Parent.SPID;
                try
                {
                    RepresentationBo.SaveItem(spItem);
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the first row whose SP_ID equals id, or null when the query finds none.
        /// </summary>
        protected virtual Valnovex.BELTEVIK.ISPItem DbSelect(string id)
        {
            SpelUtilities.NavigationXML NavigationObject = new SpelUtilities.NavigationXML();
            NavigationObject.ItemType(this.TableName);
            NavigationObject.AddFilterItem("SP_ID", "=", id);
            Valnovex.BELTEVIK.ISPItems spItems = RepresentationBo.RetrieveItems(NavigationObject);
            if (spItems.Count > 0)
            {
                return spItems[1];
            }
            return null;
        }
    }
}
