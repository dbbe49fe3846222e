/*
 * Connects a drawing engine to plant item data through a single COM-visible manager that is
 * created on first use of Manager. The private constructor builds the graphics server, configures
 * its application, creates the validation and action helpers, and subscribes to system messages
 * and plant item notifications. Saved and deleted plant items are queued in a static buffer when
 * the notifications arrive. The queue is applied to open drawings only when a transaction commits,
 * and a rollback discards it. The public methods find a drawing by its SPID, by its name or as the
 * active document, then hand the work to the drawing and graphic APIs. Most of them log failures
 * with QuickLog instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using CgfEntity;
using SpelComMediators;
using SpelCgfAdapter.Components;
using SpelCgfInterfaces;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.Logging;
using Valnovex.Spel.Observer;
using Valnovex.Spel.PlantSettings;

namespace SpelCgfAdapter
{
    using BELTEVIK = Valnovex.BELTEVIK;

    /// <summary>
    ///     Class for manage the communication between the Docement and the GraphicsRuntime 
    /// </summary>
    [Guid("309F6415-6411-474F-9BB6-5C8EB61B4C8B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class CgfManager : ICgfManager
    {
        #region Private Members
        /// <summary>
        /// Static queue shared by the notification handlers, which fill it, and the commit handler,
        /// which drains it; items wait here between a save or delete and the transaction outcome.
        /// </summary>
        static NotificationBuffer _natificationBuffer = new NotificationBuffer();
        IGraphicsServer _graphicsServer;
        IApplication _application;

        /// <summary>
        /// Set only through Manager, and the constructor is private, so the subscriptions made in
        /// the constructor are registered once for the single instance.
        /// </summary>
        static CgfManager _instance;
        private static IAppMgr _applicationManager;
        #endregion

        #region Public members
        /// <summary>
        /// Used in the constructor as the application's working path; it is the current user's
        /// temporary folder.
        /// </summary>
        public static string SharedDirectory
        {
            get { return Path.GetTempPath(); }
        }

        /// <summary>
        /// Returned without a leading dot; GetDocumetByName separately looks for ".spe" in names.
        /// </summary>
        public static string DocumentExtension
        {
            get { return "spe"; }
        }

        /// <summary>
        /// Reads false and ignores writes while no application exists.
        /// </summary>
        public bool CancelApplicationExit
        {
            get { return _application == null ? false : _application.CancelExiting; }
            set
            {
                if (_application != null)
                {
                    _application.CancelExiting = value;
                }
            }
        }

        /// <summary>
        ///     Only instance of the application. 
        /// </summary>
        public static CgfManager Manager
        {
            // The first read runs the private constructor, which wires every handler; later reads
            // return the same object.
            get { return _instance ?? (_instance = new CgfManager()); }
        }

        private static IAppMgr ApplicationManager
        {
            // Created on first use from Factory and kept for later message sends and
            // subscriptions.
            get { return _applicationManager ?? (_applicationManager = Factory.GetAppMgr()); }
        }

        public IStatusValidation StatusValidation { get; set; }

        public ICgfActions CgfActions { get; set; }

        [ComVisible(false)]
        public IApplication CgfApplication
        {
            get { return _application; }
        }
        #endregion

        #region Private CTor
        /// <summary>
        ///     Private constructor. Perform the CgfManager initialization 
        /// </summary>
        private CgfManager()
        {
            // Order matters: the application is configured before StatusValidation and CgfActions
            // receive it, and the subscriptions come last so no message is handled before those
            // helpers exist.
            _graphicsServer = new GraphicsServer();

            _application = _graphicsServer.Application;

            _application.ApplicationConfiguration.FileExtension = CgfManager.DocumentExtension;
            _application.ApplicationConfiguration.WorkingPath = CgfManager.SharedDirectory;
            _application.PersistentFactory = new PersistentFactory();
            _application.ApplicationConfiguration.HelpFileName = "SPElectricalHelp409.chm";
            _application.ApplicationConfiguration.SheetStreamName = "Document";
            _application.ApplicationConfiguration.SheetName = "SheetName";
            _application.ApplicationConfiguration.SheetIndexName = "SheetOrder";
            _application.ApplicationConfiguration.SheetsCountName = "TotalNumberOfSheets";

            CompositeEventsListener listener = new CompositeEventsListener();
            _application.AddCompositeEventListener(listener);

            StatusValidation = new StatusValidation(_application);
            CgfActions = new CgfActions(_application, StatusValidation);

            ApplicationManager.OnSpelSystemMessage += ApplicationManager_OnSpelSystemMessage;

            var subjectFactory = new SubjectFactory();
            ISubject subject = subjectFactory.GetSubject();

            // Saves and deletions are only queued here; graphics are updated later, when
            // "TransactionCommited" arrives.
            subject.Register("AfterSaveItem", PlantItemChangedNotification);
            subject.Register("PlantItemDeleted", PlantItemDeletedNotification);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Dispatches application manager messages by id; unknown ids are ignored.
        /// </summary>
        private void ApplicationManager_OnSpelSystemMessage(object sender, Valnovex.Spel.ComponentModel.MessageEventArgs e)
        {
            switch (e.StrMsgID)
            {
                case "RefreshData":
                    // A data refresh is skipped when no drawing is active.
                    if (!StatusValidation.HasActiveDocument())
                        break;

                    CgfActions.RefreshAction();
                    break;
                case "PlantReconnected":
                    // Appends a backslash to the layout templates folder, so "C:\T" becomes
                    // "C:\T\".
                    _application.ApplicationConfiguration.TemplatePath = string.Format("{0}\\", PlantSetting.GetOptionSettings(OptionSettings.LayoutTemplatesFolder));
                    // The label default takes the inline text only when the flag setting is
                    // exactly "2"; any other value clears it to an empty string.
                    if (PlantSetting.GetOptionSettings(Valnovex.Spel.PlantSettings.OptionSettings.QFFlagChecked) == "2")
                    {
                        var inliFormat = PlantSetting.GetOptionSettings(Valnovex.Spel.PlantSettings.OptionSettings.RQInlineText);
                        _application.ApplicationConfiguration.DefaultValueForLabelProperty = inliFormat;
                    }
                    else
                    {
                        _application.ApplicationConfiguration.DefaultValueForLabelProperty = string.Empty;
                    }
                    break;
                case "TransactionCommited":
                    // Deletions are applied before changes; both calls drain their part of the
                    // buffer until it is empty.
                    UpdateDeletedGraphics();
                    UpdateChangedGraphics();
                    break;
                case "TransactionRolledBack":
                    // A rollback throws away every queued item without touching any graphics.
                    _natificationBuffer.Clear();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Pops deleted items until the buffer returns null. For item types that StatusValidation
        /// treats as relevant, every open document dissociates, marks dirty and refreshes the
        /// graphics tied to that ID. Documents with no such graphics are left alone.
        /// </summary>
        private void UpdateDeletedGraphics()
        {            
            BELTEVIK.ISPItem t = _natificationBuffer.PopDeletedItem();
            while (t != null)
            {
                if (StatusValidation.IsRelevantType(t.ItemType.Name))
                {                   
                    foreach (IDocument doc in _application.Childs)
                    { 
                        IGraphics g = doc.GetAssociatedGraphics(t.ID);

                        if (g.Count > 0)
                        {
                            g.Dissociate();
                            g.UpdateDirtyState();
                            g.Refresh();
                        }
                    }
                }

                t = _natificationBuffer.PopDeletedItem();
            }
        }

        /// <summary>
        /// Pops changed items until the buffer returns null and checks each against every open
        /// document. The lowercased type name picks the match rule, so "SchematicDrawing" hits the
        /// drawing cases. A revision matches through its SP_DocumentID attribute, drawing and
        /// document items match through their own ID, and any other type refreshes the graphics
        /// associated with it in each document.
        /// </summary>
        private void UpdateChangedGraphics()
        {
            BELTEVIK.ISPItem item = _natificationBuffer.PopChangedItem();
            while (item != null)
            {
                string itemTypeName = item.ItemType.Name;

                foreach (IGraphic graph in _application.Childs)
                {
                    switch (itemTypeName.ToLower())
                    {
                        case "revision":
                            if (item.Attributes["SP_DocumentID"].Value.ToString() == graph.SPID) 
                            {
                                // Raising DirtyCount before the full refresh marks the drawing as
                                // modified.
                                ++graph.DirtyCount;
                                graph.Refresh(true);
                            }
                                
                            break;

                        case "slddrawing":
                        case "cbddrawing":
                        case "wiringdrawing":
                        case "schematicdrawing":
                        case "pdblayoutdrawing":
                        case "miscellaneousdrawing":
                        case "document":
                            if (item.ID == graph.SPID)
                            {
                                ++graph.DirtyCount;
                                graph.Refresh(true);
                            }

                            break;

                        default:
                            // Every document is refreshed for plant items, even when nothing in it
                            // is associated with the ID.
                            var affectedGraphics = ((IGraphicDocument) graph).GetAssociatedGraphics(item.ID);

                            affectedGraphics.UpdateDirtyState();
                            affectedGraphics.Refresh(true);
                            break;
                    }
                }

                item = _natificationBuffer.PopChangedItem();
            }
        }


        private void PlantItemChangedNotification(Notification notification)
        {
            // Notifications whose "item" entry is not an ISPItem are dropped.
            BELTEVIK.ISPItem item = notification.InData["item"] as BELTEVIK.ISPItem;
            if (item != null)
            {
                _natificationBuffer.PushChangedItem(item);
            }
        }

        private void PlantItemDeletedNotification(Notification notification)
        {
            // Builds a minimal item from the notification's ID and type name;
            // UpdateDeletedGraphics reads only these two values.
            BELTEVIK.ISPItem item = new WelleLia.SPItemClass();
            item.ID = notification.InData["ItemID"].ToString();

            item.ItemType = new WelleLia.SPItemTypeClass();
            item.ItemType.Name = notification.InData["ItemTypeName"].ToString();

            _natificationBuffer.PushDeletedItem(item);
        }

        /// <summary>
        /// Strips the extension by cutting at the first dot, so "Sheet1.spe" becomes "Sheet1" but
        /// "A.B.spe" becomes "A". It returns the first open document whose Name matches exactly, or
        /// null.
        /// </summary>
        private IDocument GetDocumetByName(string documentName)
        {

            if (documentName.Contains(".spe"))
                documentName = documentName.Split(new[] { '.' })[0];
            
            foreach (IDocument document in _application.Childs)
                if (document.Name == documentName)
                    return document;

            return null;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Items that are not already a CompositeItem are copied into one, keeping only ID, tag and
        /// type. The copy goes out in a "CompositeItemAssociated" notification along with the
        /// document id.
        /// </summary>
        public void ItemAssociatedNotify(ICompositeItem item, string documentId)
        {
            var factory = new SubjectFactory();
            ISubject subject = factory.GetSubject();

            Notification notification = new Notification("CompositeItemAssociated");

            CompositeItem ci = item as CompositeItem;
            if (ci == null)
            {
                ci = new CompositeItem { ID = item.ID, ItemTag = item.ItemTag, ItemType = item.ItemType };
            }
            notification.InData.Add("CompositeItem", ci);
            notification.InData.Add("DocumentId", documentId);
            subject.Notify(notification);
        }

        public void Close()
        {
            _application.ActiveDocument.Close();
        }

        /// <summary>
        /// Does nothing when no document is active.
        /// </summary>
        public void Close(bool isSilentMode)
        {
            IGraphicDocument document = _application.ActiveDocument;
            if (document != null)
            {
                document.Close(isSilentMode);
            }
        }

        /// <summary>
        /// Mirrors ItemAssociatedNotify but raises "CompositeItemDissociated".
        /// </summary>
        public void ItemDissociatedNotify(ICompositeItem item, string documentId)
        {
            var factory = new SubjectFactory();
            ISubject subject = factory.GetSubject();

            Notification notification = new Notification("CompositeItemDissociated");

            CompositeItem ci = item as CompositeItem;
            if (ci == null)
            {
                ci = new CompositeItem { ID = item.ID, ItemTag = item.ItemTag, ItemType = item.ItemType };
            }
            notification.InData.Add("CompositeItem", ci);
            notification.InData.Add("DocumentId", documentId);
            subject.Notify(notification);
        }

        /// <summary>
        ///     Performs the document creation from a specified item
        /// </summary>
        public bool Create(BELTEVIK.ISPItem item)
        {

            // Returns false for a null item, or when create, associate or save throws; the
            // exception is logged. The steps run in that order, so the document is associated
            // before its first save.
            if (item != null)
            {
                var compositeDocument = new CompositeDocument
                {
                    ID = item.ID,
                    ItemType = item.ItemType.Name,
                    ItemTag = item.Attributes["ItemTag"].Value.ToString(),
                    TemplateFileName = item.Attributes["Template"].Value.ToString()
                };


                var document = (IDocument)_application.NewChild(GraphicDocumentType.Composite);
                document.SPID = compositeDocument.ID;
                document.TemplateName = compositeDocument.TemplateName;
                document.Name = compositeDocument.ItemTag;

                try
                {
                    document.Create();
                    document.Associate(compositeDocument);
                    document.Save();
                    return true;
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        ///     Opens the particular document by the specified id
        /// </summary>
        /// <param name="id">Id of the SPEL item</param>
        public string Open(string id, bool isVisible)
        {
            IDocument document;

            if (_application.Childs.Exists(id))
            {
                document = (IDocument)_application.Childs.GetItem(id);
                ((IGraphicDocument) document).Activate();
            }
            else
            {
                document = (IDocument)_application.NewChild(GraphicDocumentType.Composite);
                document.SPID = id;

                try
                {
                    // These trace messages only appear if listeners for "PerformanceSource" are
                    // configured.
                    TraceSource performanceTrace = new TraceSource("PerformanceSource");


                    performanceTrace.TraceInformation("Start Test");

                    document.Get();

                    performanceTrace.TraceInformation("Start Refresh");
                    ((IGraphicDocument) document).Open(isVisible);
                    performanceTrace.TraceInformation("End Refresh");

                    performanceTrace.TraceInformation("End Test");
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                }
            }

            return ((IGraphicDocument) document).Name;
        }

        /// <summary>
        /// Opens the drawing visibly.
        /// </summary>
        public string Open(string id)
        {
            return Open(id, true);
        }

        /// <summary>
        ///     Saves the active document
        /// </summary>
        public void Save()
        {
            // Does nothing without an active document; save errors are logged, not thrown.
            if (_application.ActiveDocument != null)
            {
                try
                {
                    _application.ActiveDocument.Save();
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                }
            }
        }

        /// <summary>
        ///     Refreshes the symbology of the document and all of its children
        /// </summary>
        public void RefreshDocument(bool fullRefresh)
        {
            if (_application.ActiveDocument != null)
            {
                try
                {
                    IGraphicDocument document = _application.ActiveDocument;
                    // Dirty state is updated before the refresh, so the refresh works from current
                    // state.
                    document.UpdateDirtyState();
                    document.Refresh(fullRefresh);
                }
                catch (Exception ex)
                {
                    QuickLog.Write(ex);
                }
            }
        }

        /// <summary>
        ///     Deletes the graphical document which has such ID
        /// </summary>
        public void Delete(string id)
        {
            // A new composite child is created only to carry the SPID; Delete then acts on the
            // drawing with that ID. Errors are logged.
            var document = (IDocument)_application.NewChild(GraphicDocumentType.Composite);
            document.SPID = id;

            try
            {
                document.Delete();
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
        }

        public ICompositeDocument GetActiveDocument()
        {
            // Returns null when no drawing is active; otherwise it casts the active document's
            // application item to CompositeDocument.
            CompositeDocument document = null;

            if (StatusValidation.HasActiveDocument())
            {
                document = (CompositeDocument)((IGraphic) _application.ActiveDocument).ApplicationItem;
            }

            return document;
        }

        /// <summary>
        ///     Gets the plant items from the document specified by its id.
        /// </summary>
        public List GetPlantItems(string documentId)
        {
            // Uses the first open document whose application item SPID equals documentId. It
            // collects only its direct associated children, with no recursion into nested
            // graphics. An unknown id gives an empty list.
            IDocument document = null;
            List result = new List();
            foreach (IGraphic doc in _application.Childs)
            {
                if (doc.ApplicationItem.SPID == documentId)
                {
                    document = (IDocument)doc;
                    break;
                }
            }
            if (document != null)
            {
                foreach (IGraphic child in document.Childs)
                {
                    if (child.IsAssociated)
                    {
                        ICompositeItem plantItem = child.ApplicationItem as CompositeItem;
                        if (plantItem == null)
                        {
                            // Graphics whose item is not a CompositeItem are copied into one from
                            // the SPID, name and type.
                            plantItem = new CompositeItem { ID = child.ApplicationItem.SPID, ItemTag = child.ApplicationItem.Name, ItemType = child.ApplicationItem.Type };
                        }
                        result.Add(plantItem);
                    }
                }
            }
            return result;
        }

        public List GetSelectedPlantItems(string documentId)
        {
            // Collects the associated graphics of the document's selection, using the same copy
            // rule as GetPlantItems. The list is empty when no selection set is found.
            var result = new List();

            ISelectSet sSet = GetSelectSet(documentId);
            if (sSet != null)
            {
                foreach (IGraphic child in sSet.Graphics())
                {
                    if (child.IsAssociated)
                    {
                        ICompositeItem plantItem = child.ApplicationItem as CompositeItem;
                        if (plantItem == null)
                        {
                            plantItem = new CompositeItem { ID = child.ApplicationItem.SPID, ItemTag = child.ApplicationItem.Name, ItemType = child.ApplicationItem.Type };
                        }
                        result.Add(plantItem);
                    }
                }
            }

            return result;
        }

        public ISelectSet GetSelectSet(string documentId = "")
        {
            // An empty or null id means the active document.
            if (string.IsNullOrEmpty(documentId))
            {
                return _application.ActiveDocument.SelectSet;
            }

            IDocument document = null;
            foreach (IGraphic doc in _application.Childs)
            {
                if (doc.ApplicationItem.SPID == documentId)
                {
                    document = (IDocument) doc;
                    return document.SelectSet;
                }
            }
            // Null when no open document has this SPID.
            return null;
        }

        #region Commands

        internal IGraphics GetAssociableSelectedGraphics()
        {
            // Returns null when no drawing is active.
            if (StatusValidation.HasActiveDocument())
            {
                return _application.ActiveDocument.SelectSet.Graphics().AssociableGraphics();
            }
            return null;
        }

        internal int AssociableSelectedGraphicsCount()
        {
            if (StatusValidation.HasActiveDocument())
            {
                // Returns 0 when no drawing is active.
                return _application.ActiveDocument.SelectSet.AssociableGraphicsCount;
            }
            return 0;
        }

        public IGraphic PlaceSymbol(string documentName, string symbolPath, double x, double y)
        {
            // The symbol definition is loaded from the file before the document lookup, so it is
            // read even when the name matches no document.
            var symbolDefinition = (ISymbolDefinition)_application.NewChild(GraphicDocumentType.SymbolDefinition);
            symbolDefinition.Filename = symbolPath;
            symbolDefinition.Get();

            var document = GetDocumetByName(documentName);
            // Null is also returned when the new child is not an ISymbol.
            if (document == null)
                return null;
            
            var symbol = document.NewChild(Graphic2DType.Symbol) as ISymbol;
            if (symbol != null)
            {
                symbol.Create();
                symbol.Place(symbolDefinition, x, y);
            }

            return symbol;
        }

        /// <summary>
        /// Pastes into the active document and returns the pasted graphics.
        /// </summary>
        public IGraphics Paste()
        {

            IGraphicDocument document = _application.ActiveDocument;
            IGraphics graphics = document.Paste();
            return graphics;
        }

        public IGroup GroupSelectedItems()
        {
            // Null when no drawing is active; otherwise the current selection becomes a group.
            IGroup group = null;
            if (StatusValidation.HasActiveDocument())
            {
                IGraphicDocument document = _application.ActiveDocument;
                group = document.SelectSet.CreateGroup();
            }
            return group;
        }

        /// <summary>
        /// Sets the plant item ID on the graphic, flags it modified and redraws it fully; no
        /// notification is raised.
        /// </summary>
        public void AssociateItem(IGraphic graphic, string plantItemId)
        {
            graphic.ApplicationItem.SPID = plantItemId;
            graphic.IsModified = true;
            graphic.Refresh(true);
        }
        #endregion

        #region External API
        /// <summary>
        /// Wraps an outside object in a new External graphic and adds it to the named document;
        /// returns null when the name matches no document.
        /// </summary>
        public IGraphic BindGraphic(string documentName, object graphic) 
        {
            IGraphic result = null;
            var document = GetDocumetByName(documentName);
            if (document != null)
            {
                result = document.NewChild(Graphic2DType.External);

                result.Create();
                // The dynamic cast makes the Bind overload be picked at run time from the object's
                // actual type.
                result.Bind((dynamic)graphic);

                document.AddChild(result);

            }

            return result;
        }

        /// <summary>
        /// Depth-first search by GID that returns the first match, checking each graphic before its
        /// descendants, or null.
        /// </summary>
        public IGraphic FindChild(IGraphic parent, string childName)
        {
            IGraphic result = null;
            foreach (IGraphic graph in parent.Childs)
            {
                if (graph.GID == childName)
                {
                    result = graph;
                    break;
                }
                if (graph.Childs != null)
                {
                    result = FindChild(graph, childName);
                    if (result != null)
                        break;
                }
            }

            return result;
        }
        #endregion

        #region Actions
        public void CopySelectSet()
        {
            CgfActions.CopyAction();
        }

        public void CutSelectSet()
        {
            CgfActions.CutAction();
        }

        public void RemoveSelectSet()
        {
            CgfActions.RemoveSelectedItems();
        }

        /// <summary>
        /// The command button's checked state is resynchronized after the mode changes.
        /// </summary>
        public void DifferentiateGraphics()
        {
            CgfActions.DifferentiateGraphics();
            ToggleDifferentiateButton();
        }


        public bool SymbolMultiplePlacement(string symbolPath)
        {
            return CgfActions.SymbolMultiplePlacement(symbolPath);
        }
        #endregion

        public void CreatePlantItemsXml(string documentId, string xmlTargetPath)
        {
             // Always uses connection 0 and writes the XML to the target file.
             var document = new PersistentDocument();
             XDocument xdocument = document.CreatePlantItemsXml(documentId, 0);
             xdocument.Save(xmlTargetPath);
        }

        /// <summary>
        /// Builds the same plant item XML for the given connection and returns it as text.
        /// </summary>
        public string GetDocumentPlantItemsXml(string documentId, int connection)
        {
            var document = new PersistentDocument();
            XDocument xdocument = document.CreatePlantItemsXml(documentId, connection);
            return xdocument.ToString();
        }
        #endregion

        /// <summary>
        /// Sends "SetCommandCheck" for this command id with the current differentiate mode, so the
        /// button's checked state follows the mode.
        /// </summary>
        public void ToggleDifferentiateButton()
        {
            string id = "20144";

            ApplicationManager.SendMessage("SetCommandCheck", ref id, StatusValidation.IsDifferentiateMode());
        }
    }
}
