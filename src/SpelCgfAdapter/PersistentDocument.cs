/*
 * Loads, locks, saves and tracks the dirty state of drawing documents held in the design database,
 * and maps their plant items to graphics as XML. Retrieve reads the document item. For composite
 * sheets it locks the item for the current user, copies the stored file blob to the shared
 * directory and fills child graphics through the per-type persistent classes; other sheets are
 * generated as files through the application broker. Save writes back dirty counts and versions,
 * then uploads the file blob. BeginTransaction and EndTransaction bracket this work on the shared
 * connection, and commit or roll back only a transaction this instance opened.
 */
namespace SpelCgfAdapter
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using CgfEntity;
    using Valnovex.BELTEVIK;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Spel.ApplicationManager;
    using Valnovex.Spel.BO;
    using Valnovex.Spel.BO.Common;
    using Factory = Valnovex.Spel.ApplicationManager.Factory;
    using Valnovex.Spel.DocumentStatus;
    using Valnovex.Spel.Logging;
    using Valnovex.Spel.SpelItems;
    using InteropSPELAppBrokerInf;
    using InteropSPELCOInf;
    using SpelUtilities;
    using System.Xml.Linq;

    #endregion

    public class PersistentDocument : IPersistentGraphic
    {
        #region Private Fields

        /// <summary>
        /// Shared by every instance and created on first use through BoCommon.
        /// </summary>
        private static IBOCommon _boCommon;

        /// <summary>
        /// Static, so each new instance's constructor replaces the manager that all instances use.
        /// </summary>
        private static IAppMgr _appMgr;

        /// <summary>
        /// Connection used for reads, transactions and DocumentBo. Each constructor sets it, so all
        /// instances use the most recently set value.
        /// </summary>
        private static int _applicationConnectioID;

        /// <summary>
        /// True only while this instance owns the open database transaction. It decides whether
        /// EndTransaction commits or rolls back itself or leaves the transaction to its owner.
        /// </summary>
        private bool _isMyTransaction;

        private DocumentBo _documentBo;

        private Resource _resource;

        #endregion

        #region Protected Properties

        protected static IBOCommon BoCommon
        {
            get
            {
                if (_boCommon == null)
                {
                    _boCommon = Factory.GetBOCommon();
                }
                return _boCommon;
            }
        }

        /// <summary>
        /// Created on first use with the connection ID current at that moment. A later constructor
        /// call does not rebind an instance that was already created.
        /// </summary>
        protected DocumentBo DocumentBo
        {
            get
            {
                if (_documentBo == null)
                {
                    _documentBo = new DocumentBo(_applicationConnectioID);
                }
                return _documentBo;
            }
        }

        private Resource Resource
        {
            get
            {
                if (_resource == null)
                {
                    _resource = Resource.GetResource(ResourcesCompNames.MAINAPP_RESOURCE);
                }
                return _resource;
            }
        }

        /// <summary>
        /// Item type used as the navigation filter in RetrieveDocumentDirtyFlags.
        /// </summary>
        protected string TableName
        {
            get
            {
                return "Document";
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Must run before any other member, since it sets the static manager and connection ID
        /// that transactions and lookups depend on.
        /// </summary>
        public PersistentDocument()
        {
            _appMgr = Factory.GetAppMgr();
            _applicationConnectioID = _appMgr.ConnectionID;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Does nothing; no database item or file is written for a new document.
        /// </summary>
        public void Create(IGraphic Graphic)
        {
        }

        /// <summary>
        /// Graphics that are not documents, or whose ID finds no item, are left untouched. The
        /// lookup uses document.ID here, while Save and RetrieveDirtyState use SPID.
        /// </summary>
        public void Retrieve(IGraphic Graphic)
        {
            var document = Graphic as IDocument;
            if (document != null)
            {
                var documentSpelItem = (SPELItem)DbSelect(document.ID);
                if (documentSpelItem != null)
                {
                    // Starts as unlocked; the status is replaced only when locking reports another
                    // state.
                    var compositeDocument = new CompositeDocument
                                                {
                                                    ID = documentSpelItem.ID,
                                                    ItemType = documentSpelItem.GetItemTypeName(),
                                                    ItemTag = documentSpelItem.Attributes["ItemTag"].ValueAsString,
                                                    TemplateFileName = documentSpelItem.Attributes["Template"].Value.ToString(),
                                                    LockedBy = documentSpelItem.Attributes["SP_LockedBy"].ValueAsString,
                                                    DocumentStatus = DocumentStatusTypes.DOCUMENT_STATUS_UNLOCKED
                                                };
                    // Only composite sheets are locked and loaded graphically. Other drawing types
                    // are generated as files through the broker in the else branch.
                    var isCompositeDocument = IsCompositeDocument(documentSpelItem);
                    if (isCompositeDocument)
                    {
                        var lockResult = TryLockDocument(documentSpelItem);
                        // TryLockDocument returns the status read before it tried to lock.
                        // UNLOCKED therefore means the lock was taken, or the lock write failed
                        // and was logged. Any other status makes the graphic read-only.
                        if (lockResult != DocumentStatusTypes.DOCUMENT_STATUS_UNLOCKED)
                        {
                            Graphic.IsReadOnly = true;
                            compositeDocument.DocumentStatus = lockResult;
                        }
                    }
                    document.Associate(compositeDocument);
                    if (isCompositeDocument)
                    {
                        document.TemplateName = compositeDocument.TemplateName;
                        document.Name = compositeDocument.ItemTag;
                        document.FormatVersion = documentSpelItem.Attributes["SP_FormatVersion"].Value.ToString();
                        document.SelectListVersion = documentSpelItem.Attributes["SP_SelectListVersion"].Value.ToString();
                        // A null dirty count in the database is treated as zero, here and for
                        // SP_DirtyCount below.
                        if (documentSpelItem.Attributes["SP_IsTemplateDirty"].Value != DBNull.Value)
                        {
                            document.GraphicTemplateDirtyCount = (int)documentSpelItem.Attributes["SP_IsTemplateDirty"].Value;
                        }
                        else
                        {
                            document.GraphicTemplateDirtyCount = 0;
                        }
                        if (documentSpelItem.Attributes["SP_DirtyCount"].Value != DBNull.Value)
                        {
                            document.DirtyCount = (int)documentSpelItem.Attributes["SP_DirtyCount"].Value;
                        }
                        else
                        {
                            document.DirtyCount = 0;
                        }
                        // The file is copied to disk before children are filled. A failed copy is
                        // only logged, so loading continues.
                        SaveBlobToFileSystem(documentSpelItem);
                        RetrieveChilds(document);
                    }
                    else
                    {
                        // Name becomes the generated file name without its extension.
                        document.Name = SaveFakeComposite(documentSpelItem);
                    }
                }
            }
        }

        /// <summary>
        /// Writes metadata first, then uploads the file. DbUpdate may skip the metadata write under
        /// its count rule, but the blob is still uploaded.
        /// </summary>
        public void Save(IGraphic Graphic)
        {
            var document = Graphic as IDocument;
            if (document != null)
            {
                var documentSpelItem = DbSelect(document.SPID);
                DbUpdate(document, documentSpelItem);
                // The blob is uploaded from a copy with .spe appended, overwritten on each save.
                // For example, x.ext is copied to x.ext.spe.
                var savedByExtendedDocument = document.FullFileName + @".spe";
                File.Copy(document.FullFileName, savedByExtendedDocument, true);
                SaveBlobToDatabase(documentSpelItem, savedByExtendedDocument);
            }
        }

        public void Delete(IGraphic Graphic)
        {
        }

        /// <summary>
        /// Bulk delete, duplicate, retrieve-all and save-all are not supported and throw.
        /// </summary>
        public void DeleteAll(IGraphics Graphics)
        {
            throw new NotSupportedException();
        }

        public IGraphic Duplicate(IGraphic Graphic)
        {
            throw new NotSupportedException();
        }

        public void RetrieveAll(IGraphics Childs)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Refreshes dirty counts without reloading graphics. The document's own counts come from
        /// its Document item, and each child's count comes from one batched query over all child
        /// SPIDs.
        /// </summary>
        public void RetrieveDirtyState(IGraphic Graphic, IGraphics Childs)
        {
            var document = Graphic as IDocument;
            if ((Graphic == null) || (document == null))
            {
                throw new ArgumentException(@"Graphic must Document and not null", @"Graphic");
            }
            var documentDirtyFlags = RetrieveDocumentDirtyFlags(document.SPID);
            if (documentDirtyFlags != null)
            {
                document.DirtyCount = (documentDirtyFlags.Attributes["SP_DirtyCount"].Value == DBNull.Value) ? 0 : (int)documentDirtyFlags.Attributes["SP_DirtyCount"].Value;
                document.GraphicTemplateDirtyCount = (documentDirtyFlags.Attributes["SP_IsTemplateDirty"].Value == DBNull.Value) ? 0 : (int)documentDirtyFlags.Attributes["SP_IsTemplateDirty"].Value;
            }
            if ((Childs != null) && (Childs.Count > 0))
            {
                var documentIds = Childs.Select(c => c.SPID).ToList();
                var dirtyCounts = RetrieveDirtyCounts(documentIds);
                if (dirtyCounts != null)
                {
                    // Children are matched to results by SPID with a nested scan. A child with no
                    // matching result keeps its current DirtyCount.
                    foreach (IGraphic graphic in Childs)
                    {
                        foreach (ISPItem dirtyCount in dirtyCounts)
                        {
                            if (dirtyCount.ID == graphic.SPID)
                            {
                                graphic.DirtyCount = (int)dirtyCount.Attributes["SP_DirtyCount"].Value;
                                break;
                            }
                        }
                    }
                }
            }
        }

        public void SaveAll(IGraphics Graphics)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starts a transaction only when the application has none, so a caller inside an outer
        /// transaction reuses it and this instance never commits it.
        /// </summary>
        public void BeginTransaction()
        {
            if (_appMgr.TransactionInProgress == false)
            {
                Factory.GetConnection(_applicationConnectioID).BeginTrans();
                _isMyTransaction = true;
            }
        }

        /// <summary>
        /// Commits only a transaction that BeginTransaction opened here; otherwise does nothing.
        /// </summary>
        public void EndTransaction()
        {
            if (_isMyTransaction)
            {
                Factory.GetConnection(_applicationConnectioID).Commit();
                _isMyTransaction = false;
            }
        }

        /// <summary>
        /// With an owned transaction, rolls it back, logs the error, shows a message and closes the
        /// manager. Without ownership, it closes the manager and rethrows so the owner of the
        /// transaction can handle it.
        /// </summary>
        public void EndTransaction(Exception ex)
        {
            if (_isMyTransaction)
            {
                Factory.GetConnection(_applicationConnectioID).RollBack();
                _isMyTransaction = false;
                QuickLog.Write(ex);
                System.Windows.Forms.MessageBox.Show(Resource.GetString((int)StringResources.ERR_GENERAL_ERROR), Resource.GetString((int)StringResources.ERR_CREATE_DOCUMENT), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                CgfManager.Manager.Close(true);
            }
            else
            {
                CgfManager.Manager.Close(true);
                throw ex;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a Root element with one Item per plant-item graphic on the document. ID1 is the
        /// plant item ID, ItemType its type name, RadName the full SP_GraphicID and GraphicOID the
        /// last space-separated part of it. A connection of 0 uses the shared BoCommon; any other
        /// value opens a common business object on that connection.
        /// </summary>
        public XDocument CreatePlantItemsXml(string documentId, int connection)
        {
            IBOCommon boCommon = null;
            if (connection == 0)
            {
                boCommon = BoCommon;
            }
            else
            {
                boCommon = Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", connection);
            }
            var navigationXml = new NavigationXML();
            navigationXml.ItemType("Representation");
            // Filters on this document's ID together with a compound group over SP_PlantItemID.
            // One branch is for non-empty IDs; the other is for empty IDs on connector
            // representations.
            navigationXml.AddCompoundFilter("MainFilter", NavigationConjunctions.NavigationConjunctionNone);
            navigationXml.AddFilterItem("SP_DocumentID", "=", documentId, NavigationConjunctions.NavigationConjunctionNone, "MainFilter");
            navigationXml.AddCompoundFilter("PlantItemID", NavigationConjunctions.NavigationConjunctionAnd, "MainFilter");
            navigationXml.AddCompoundFilter("NonEmptyPlantItemID", NavigationConjunctions.NavigationConjunctionNone, "PlantItemID");
            navigationXml.AddFilterItem("SP_PlantItemID", "!=", string.Empty, NavigationConjunctions.NavigationConjunctionAnd, "NonEmptyPlantItemID");
            navigationXml.AddCompoundFilter("EmptyPlantItemID", NavigationConjunctions.NavigationConjunctionNone, "PlantItemID");
            navigationXml.AddFilterItem("SP_PlantItemID", "=", string.Empty, NavigationConjunctions.NavigationConjunctionNone, "EmptyPlantItemID");
            navigationXml.AddFilterItem("SP_RepresentationClass", "=", ((int)RepresentaionClass.Connector).ToString(), NavigationConjunctions.NavigationConjunctionNone, "EmptyPlantItemID");
            // These layout columns are the only attributes read below, including the joined
            // PlantItem.ItemTypeName.
            navigationXml.AddLayoutItem("SP_GraphicID");
            navigationXml.AddLayoutItem("SP_PlantItemID");
            navigationXml.AddLayoutItem("PlantItem.ItemTypeName");
            navigationXml.AddLayoutItem("SP_ParentID");
            navigationXml.AddLayoutItem("SP_RepresentationClass");
            var representations = boCommon.RetrieveItems(navigationXml.Xml);
            var documentElement = new XElement("Root");
            var doc = new XDocument(documentElement);
            string nodeId = string.Empty;
            string nodeName = string.Empty;
            string nodeGraphicOid = string.Empty;
            string graphicOid = string.Empty;
            foreach (var item in representations)
            {
                // Items with a plant item ID map directly. For example, SP_GraphicID "a b c" gives
                // RadName "a b c" and GraphicOID "c".
                if (!string.IsNullOrEmpty(item.Attributes["SP_PlantItemID"].Value.ToString()))
                {
                    nodeId = item.Attributes["SP_PlantItemID"].Value.ToString();
                    nodeName = item.Attributes["PlantItem.ItemTypeName"].Value.ToString();
                    nodeGraphicOid = item.Attributes["SP_GraphicID"].Value.ToString();
                    graphicOid = nodeGraphicOid.Split(' ').Last();
                    documentElement.Add(new XElement("Item", 
                                                                                new XAttribute("ID1", nodeId),
                                                                                new XAttribute("ItemType", nodeName),
                                                                                new XAttribute("RadName", nodeGraphicOid),
                                                                                new XAttribute("GraphicOID", graphicOid)));
                }
                else if (item.Attributes["SP_RepresentationClass"].Index == (int)RepresentaionClass.Connector)
                {
                    // A connector without a plant item takes the ID and type of its parent
                    // representation, found by SP_ParentID in the same result set, but keeps its
                    // own graphic ID. A connector whose parent is not in the results is skipped.
                    // The lookup scans all representations for each such connector.
                    var parentItem = representations.Where(i => i.ID == item.Attributes["SP_ParentID"].Value.ToString()).FirstOrDefault();
                    if (parentItem != null)
                    {
                        nodeId = parentItem.Attributes["SP_PlantItemID"].Value.ToString();
                        nodeName = parentItem.Attributes["PlantItem.ItemTypeName"].Value.ToString();
                        nodeGraphicOid = item.Attributes["SP_GraphicID"].Value.ToString();
                        graphicOid = nodeGraphicOid.Split(' ').Last();
                        documentElement.Add(new XElement("Item", 
                                                                                    new XAttribute("ID1", nodeId),
                                                                                    new XAttribute("ItemType", nodeName),
                                                                                    new XAttribute("RadName", nodeGraphicOid),
                                                                                    new XAttribute("GraphicOID", graphicOid)));
                    }
                }

            }
            return doc;
        }

        /// <summary>
        /// Batch read of SP_DirtyCount for the given representation IDs, through DocumentBo cast to
        /// Representation.
        /// </summary>
        public ISPItems RetrieveDirtyCounts(List<string> ids)
        {
            var retrieveItems = ((Representation)DocumentBo).RetrieveDirtyCount(ids,"Representation");
            return retrieveItems;
        }

        /// <summary>
        /// Reads SP_ID, SP_DirtyCount and SP_IsTemplateDirty for one Document item. Returns the
        /// item at index 1 of a non-empty result, otherwise null.
        /// </summary>
        public ISPItem RetrieveDocumentDirtyFlags(string id)
        {
            ISPItem itemToReturn = null;
            var navigationXml = new NavigationXML();
            navigationXml.ItemType(TableName);
            navigationXml.AddFilterItem("SP_ID", "=", id);
            navigationXml.AddLayoutItem("SP_ID");
            navigationXml.AddLayoutItem("SP_DirtyCount");
            navigationXml.AddLayoutItem("SP_IsTemplateDirty");
            var result = ((Representation)DocumentBo).RetrieveItems(navigationXml);
            if ((result != null) && (result.Count > 0))
            {
                itemToReturn = result[1];
            }
            return itemToReturn;
        }

        /// <summary>
        /// Fills the document's children type by type: groups, connectors, shapes, symbols, labels,
        /// then smart texts. One dictionary, seeded with the document under its SPID, is passed to
        /// every step and cleared at the end. Trace messages on PerformanceSource bracket each step
        /// for timing.
        /// </summary>
        public void RetrieveChilds(IDocument document)
        {
            var trace = new TraceSource("PerformanceSource");
            var SPIDsDictionary = new Dictionary<string, IGraphic> { { document.SPID, document } };
            var persistentGroup = new PersistentGroup();
            trace.TraceInformation("Start RetrieveGroups");
            persistentGroup.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveGroups");
            var persistentConnector = new PersistentConnector();
            trace.TraceInformation("Start RetrieveConnectors");
            persistentConnector.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveConnectors");
            var persistentShape = new PersistentShape();
            trace.TraceInformation("Start RetrieveShapes");
            persistentShape.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveShapes");
            var persistentSymbol = new PersistentSymbol();
            trace.TraceInformation("Start RetrieveSymbols");
            persistentSymbol.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveSymbols");
            var persistentLabel = new PersistentLabel();
            trace.TraceInformation("Start RetrieveLabels");
            persistentLabel.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveLabels");
            var persistentSmartText = new PersistentSmartText();
            trace.TraceInformation("Start RetrieveSmartTexts");
            persistentSmartText.FillDocument(document, SPIDsDictionary);
            trace.TraceInformation("End RetrieveSmartTexts");
            SPIDsDictionary.Clear();
        }

        /// <summary>
        /// Reads the full item with the connection's item buffer switched off, then restores the
        /// previous buffer setting.
        /// </summary>
        protected ISPELItem DbSelect(string id)
        {
            var connectionId = _applicationConnectioID;
            var connection = Factory.GetConnection(connectionId);
            var defaultBufferValue = connection.UseItemsBuffer;
            connection.UseItemsBuffer = false;
            var documentInfo = BoCommon.RetrieveItem(id, true);
            connection.UseItemsBuffer = defaultBufferValue;
            return documentInfo;
        }

        /// <summary>
        /// Writes back only when the database counts do not exceed the document's, so counts raised
        /// in the database after they were read are kept. For example, database 3 and document 3
        /// resets both to 0 and stores the versions. Database 4 and document 3 saves nothing and
        /// keeps the in-memory counts. Null counts count as 0, and save errors are logged and
        /// rethrown.
        /// </summary>
        protected virtual void DbUpdate(IDocument document, ISPELItem item)
        {
            if ((document != null) && (item != null))
            {
                var isDirty = (item.Attributes["SP_DirtyCount"].Value == DBNull.Value) ? 0 : (int)item.Attributes["SP_DirtyCount"].Value;
                var isTemplateDirty = (item.Attributes["SP_IsTemplateDirty"].Value == DBNull.Value) ? 0 : (int)item.Attributes["SP_IsTemplateDirty"].Value;

                if ((isDirty <= document.DirtyCount) && (isTemplateDirty <= document.GraphicTemplateDirtyCount))
                {
                    item.Attributes["SP_DirtyCount"].Value = 0;
                    item.Attributes["SP_IsTemplateDirty"].Value = 0;
                    item.Attributes["SP_FormatVersion"].Value = document.FormatVersion;
                    item.Attributes["SP_SelectListVersion"].Value = document.SelectListVersion;
                    document.GraphicTemplateDirtyCount = 0;
                    document.DirtyCount = 0;
                    try
                    {
                        BoCommon.SaveItem(item);
                    }
                    catch (Exception e)
                    {
                        QuickLog.Write(e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Uploads the file into the SP_DocStorage attribute of the item's wrapped database item. A
        /// missing file or a null item throws FileNotFoundException. Upload errors are logged and
        /// rethrown.
        /// </summary>
        private void SaveBlobToDatabase(ISPELItem document, string filePath)
        {
            var fileInfo = new FileInfo(filePath);
            if (fileInfo.Exists && (document != null))
            {
                var storageAttributeName = "SP_DocStorage";
                try
                {
                    var wrappedItem = document.wrappedISPItem;
                    BoCommon.BODataPile.CopyFileToBLOB(ref filePath, ref wrappedItem, ref storageAttributeName);
                }
                catch (Exception e)
                {
                    QuickLog.Write(e);
                    throw;
                }
            }
            else
            {
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// Downloads the SP_DOCSTORAGE blob to SharedDirectory as ItemTag plus the document
        /// extension; for example, tag A1 and extension ext give A1.ext. SharedDirectory is joined
        /// without a separator, so it must end with one. A null item is ignored, and errors are
        /// logged but not rethrown.
        /// </summary>
        private void SaveBlobToFileSystem(ISPELItem spelItem)
        {
            if (spelItem != null)
            {
                var footprintFilePath = string.Format(@"{0}{1}.{2}", CgfManager.SharedDirectory, spelItem.GetItemTag(), CgfManager.DocumentExtension);
                var attributeName = "SP_DOCSTORAGE";
                try
                {
                    var trace = new TraceSource("PerformanceSource");
                    trace.TraceInformation("Start Blob");
                    var wrappedItem = spelItem.wrappedISPItem;
                    BoCommon.BODataPile.CopyBLOBToFile(ref footprintFilePath, ref wrappedItem, ref attributeName);
                    trace.TraceInformation("End Blob");
                }
                catch (Exception e)
                {
                    QuickLog.Write(e);
                }
            }
        }

        /// <summary>
        /// Locks only when the status is unlocked and no user holds the document, by saving
        /// SP_LockedBy in its own application transaction. It returns the status read before the
        /// attempt, so a failed save, which is rolled back and logged, still reports UNLOCKED.
        /// </summary>
        private DocumentStatusTypes TryLockDocument(SPELItem document)
        {
            string lockedBy = string.Empty;
            string currentUser = CgfManager.Manager.StatusValidation.GetCurrentUser();
            DocumentStatusUtils documentStatusUtils = new DocumentStatusUtils();
            DocumentStatusTypes status = documentStatusUtils.GetDocumentStatus(document.ID, out lockedBy);

            if ((status == DocumentStatusTypes.DOCUMENT_STATUS_UNLOCKED) && (string.IsNullOrEmpty(lockedBy)))
            {
                try
                {
                    document.Attributes["SP_LockedBy"].Value = currentUser;
                    _appMgr.BeginTransaction();
                    BoCommon.SaveItem(document);
                    _appMgr.CommitTransaction();
                }
                catch (Exception e)
                {
                    _appMgr.RollBackTransaction();
                    QuickLog.Write(e);
                }
            }
            return status;
        }

        /// <summary>
        /// Produces the drawing file for a non-composite sheet through the application broker in
        /// the shared directory, named ItemTag plus the extension. Unlisted item types fall back to
        /// the schematic document type. Broker errors are logged, and the name is still returned.
        /// </summary>
        private string SaveFakeComposite(SPELItem spelItem)
        {
            IReporter boBroker = Factory.GetAppBroker();
            boBroker.ConnectionID = Factory.GetAppMgr().ConnectionID;
            boBroker.SPELConnectionMode = SPEL_CONNECTION_MODE.SHARED;
            boBroker.DocumentDirectory = CgfManager.SharedDirectory;
            string documentExtension = string.Format(@".{0}", CgfManager.DocumentExtension);
            boBroker.FileName = spelItem.GetItemTag() + documentExtension;
            var documentType = SPEL_DOCUMENT_TYPE.SchematicDrwD;
            var itemTypeName = spelItem.GetItemTypeName();
            switch (itemTypeName)
            {
                case "SLDDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.SLDDrwD;
                    break;
                case "WiringDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.WiringDrwD;
                    break;
                case "CBDDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.CBDDrwD;
                    break;
                case "SchematicDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.SchematicDrwD;
                    break;
                case "MiscellaneousDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.WiringMiscDrwD;
                    break;
                case "PDBLayoutDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.PDBLayoutDrwD;
                    break;
                case "RefCBDDrawing":
                    documentType = SPEL_DOCUMENT_TYPE.CBDRefDrwD;
                    break;
            }

            try
            {
                string message = null;
                boBroker.GetSPELDocument(spelItem.ID, documentType, null, true, ref message);
            }
            catch (Exception e)
            {
                QuickLog.Write(e);
            }

            // FileName must still contain the extension. For example, "A1.ext" gives "A1"; a name
            // without it makes IndexOf return -1 and Substring throw.
            return boBroker.FileName.Substring(0, boBroker.FileName.IndexOf(documentExtension));
        }

        /// <summary>
        /// A drawing is composite when its DocumentSubType index equals the composite subtype for
        /// its item type. RefCBDDrawing and any unlisted type always give false.
        /// </summary>
        private bool IsCompositeDocument(ISPELItem spelItem)
        {
            bool isComposite = false;
            switch (spelItem.GetItemTypeName())
            {
                case "SLDDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositeSld) ? true : false;
                    break;
                case "WiringDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositeWiring) ? true : false;
                    break;
                case "CBDDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositeCbd) ? true : false;
                    break;
                case "SchematicDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositeSchematic) ? true : false;
                    break;
                case "MiscellaneousDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositeMiscellaneous) ? true : false;
                    break;
                case "PDBLayoutDrawing":
                    isComposite = (spelItem.Attributes["DocumentSubType"].Index == (int)DocumentSubType.CompositePdb) ? true : false;
                    break;
            }
            return isComposite;
        }

        #endregion
    }
}
