/*
 * Specializes the representation persistence for connectors, stored in the Connector table. It
 * creates connectors as document children and saves every connector not marked for deletion,
 * whether or not it is associated. It also writes and reloads the symbol file name. Inserts also
 * stamp SP_FileLastModifiedTime. On reload it restores DirtyCount and ApplicationItemType as well,
 * which the base AssociateItems leaves untouched.
 */
using System;
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.Logging;

namespace SpelCgfAdapter
{
    public class PersistentConnector : PersistentGraphic
    {
        protected override string TableName
        {
            get { return "Connector"; }
        }

        /// <summary>
        /// Each call adds a new connector child to the document; a null document throws
        /// ArgumentNullException.
        /// </summary>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            if (document != null)
            {
                return document.NewChild(Graphic2DType.ECONNECTOR);
            }
            throw new ArgumentNullException("document");
        }

        /// <summary>
        /// Unlike the base Save, there is no association check: a connector keeps its row even with
        /// no plant item or item type, and is removed only when marked for deletion.
        /// </summary>
        public override void Save(IGraphic Graphic)
        {
            if (Graphic != null)
            {
                if (Graphic.MarkToDelete)
                {
                    DbDelete(Graphic);
                }
                else
                {
                    if (string.IsNullOrEmpty(Graphic.SPID))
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
        /// Same mapping as the base insert plus the symbol name and a timestamp. Graphics that are
        /// not IConnector are skipped, and Parent must be non-null.
        /// </summary>
        protected override void DbInsert(IGraphic graphic)
        {
            IConnector connector = graphic as IConnector;
            if (connector != null)
            {
                Valnovex.BELTEVIK.ISPItem spItem = RepresentationBo.CreateItem(TableName);
                spItem.Attributes["SP_DocumentID"].Value = connector.Document.ID;
                spItem.Attributes["SP_PlantItemID"].Value = graphic.ApplicationItem.SPID;
                spItem.Attributes["SP_SheetIndex"].Value = connector.SheetID;
                spItem.Attributes["SP_GraphicID"].Value = graphic.GID;
                spItem.Attributes["SP_DirtyCount"].Value = graphic.DirtyCount;
                spItem.Attributes["SP_RepresentedItemType"].Value = graphic.ApplicationItemType;
                spItem.Attributes["SP_SymbolName"].Value = connector.SymbolDefinitionFileName;
                spItem.Attributes["SP_ParentID"].Value = connector.Parent.SPID;
                // Local time at insert; DbUpdate does not touch this column, so it keeps the
                // creation time.
                spItem.Attributes["SP_FileLastModifiedTime"].Value = DateTime.Now;
                try
                {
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
        /// Missing rows are reported here instead of failing on a null item further down. All
        /// mapped columns are rewritten from the connector, and save errors are logged and
        /// rethrown.
        /// </summary>
        protected override void DbUpdate(IGraphic graphic)
        {
            IConnector connector = graphic as IConnector;
            if (connector != null)
            {
                Valnovex.BELTEVIK.ISPItem spItem = DbSelect(graphic.SPID);
                if (spItem == null)
                {
                    throw new Exception(string.Format("Connector with SP_ID={0} not exist",graphic.SPID));   
                }
                spItem.Attributes["SP_ID"].Value = connector.SPID;
                spItem.Attributes["SP_DocumentID"].Value = connector.Document.ID;
                spItem.Attributes["SP_PlantItemID"].Value = connector.ApplicationItem.SPID;
                spItem.Attributes["SP_SheetIndex"].Value = connector.SheetID;
                spItem.Attributes["SP_GraphicID"].Value = connector.GID;
                spItem.Attributes["SP_DirtyCount"].Value = connector.DirtyCount;
                spItem.Attributes["SP_RepresentedItemType"].Value = connector.ApplicationItemType;
                spItem.Attributes["SP_SymbolName"].Value = connector.SymbolDefinitionFileName;
                spItem.Attributes["SP_ParentID"].Value = connector.Parent.SPID;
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
        /// Each row becomes a connector with its stored DirtyCount, symbol name and item type, so
        /// RetrieveDirtyState is not needed right after loading. The factory result is cast
        /// directly, with no null check as in the base class.
        /// </summary>
        protected override void AssociateItems(IDocument document, Valnovex.BELTEVIK.ISPItems items, Dictionary<string, IGraphic> graphics)
        {
            if (document != null && items != null && graphics != null)
            {
                foreach (Valnovex.BELTEVIK.ISPItem item in items)
                {
                    IConnector graphic = (IConnector)GraphicFactory(document);
                    graphic.SPID = item.ID;
                    graphic.GID = item.Attributes["SP_GraphicID"].Value.ToString();
                    graphic.SheetID = item.Attributes["SP_SheetIndex"].Value.ToString();
                    graphic.DirtyCount = (int)(item.Attributes["SP_DirtyCount"]).Value;
                    graphic.SymbolDefinitionFileName = item.Attributes["SP_SymbolName"].Value.ToString();
                    graphic.ApplicationItemType = item.Attributes["SP_RepresentedItemType"].Value.ToString();
                    if (!string.IsNullOrEmpty(item.Attributes["SP_PlantItemID"].Value.ToString()))
                    {
                        graphic.ApplicationItem.SPID = item.Attributes["SP_PlantItemID"].Value.ToString();
                        graphic.ApplicationItem.Type = item.Attributes["PlantItem.ItemTypeName"].Value.ToString();
                    }
                    graphics.Add(graphic.SPID, graphic);
                }
                //Establishing the parents
                SetParents(items, graphics);
            }
        }

        /// <summary>
        /// Same query as the base FillDocument plus SP_SymbolName, which AssociateItems reads for
        /// every row; leaving it out of the layout would leave that column unavailable there.
        /// </summary>
        public override void FillDocument(IDocument document, Dictionary<string, IGraphic> graphics)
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
                NavigationObject.AddLayoutItem("SP_SymbolName");
                NavigationObject.AddLayoutItem("SP_RepresentedItemType");
                NavigationObject.AddLayoutItem("SP_ParentID");
                spelItems = this.RepresentationBo.RetrieveItems(NavigationObject);

                AssociateItems(document, spelItems, graphics);
            }
        }
    }
}
