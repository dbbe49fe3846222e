/*
 * Keeps an ID-keyed graphics cache in step with the document's children through AddChild and
 * RemoveChild, and every lookup by GID, nested GID or application item scans that cache.
 * GetChildOnDemand turns a visual shape into a graphic: it finds the cached one or creates and
 * binds a new one, and it walks up through enclosing symbols first when the shape sits inside a
 * symbol. Save either runs a persistence transaction at once or queues it on the application's
 * serial save factory. Each queued save gets a cancellation token, and older pending saves are
 * cancelled when a new one is queued. Release waits for an active background save before releasing
 * and deleting the working file. The Before-event helpers call every listener and treat any single
 * cancel as a cancel for the whole operation.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Subclasses supply sheets, printing, PDF output, focusing and the mapping from visual shapes
    /// to graphics. This base class owns the caches, the lookup rules, the save queue and the
    /// raising of events.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public abstract class GraphicDocument : Graphic, Valnovex.Schematics.Graphics.IGraphicsCore.IGraphicDocument
    {
        #region Instance Variable Declaration
        /// <summary>
        /// Working file behind the document; it stays null until Get or Duplicate assigns one, and
        /// FullFileName returns an empty string while it is null.
        /// </summary>
        private Valnovex.Schematics.Graphics.IGraphicsCore.IGraphicFile _graphicFile = null;
        /// <summary>
        /// Flat cache of graphics keyed by ID, filled by AddChild and emptied by RemoveChild; the
        /// GID, nested-GID and dirty-state scans all enumerate it.
        /// </summary>
        private Valnovex.Schematics.Graphics.IGraphicsCore.IGraphics _graphicsCache = null;
        private Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItems _applicationItemsCache = null;
        private string _name = string.Empty;
        /// <summary>
        /// Set when a background save is queued and again inside the queued work; it is cleared
        /// after SaveDocument returns, and WaitOnSave blocks only while it is true.
        /// </summary>
        private bool _isSaving = false;
        protected Valnovex.Schematics.Graphics.IGraphicsCore.ISelectSet selectSet;
        /// <summary>
        /// One entry per background save request, in the order requested; the CancellationTasks
        /// property creates the queue on first access.
        /// </summary>
        private ConcurrentQueue<CancellationTask> _cancellationTasks = null;
        /// <summary>
        /// Starts at one and is changed only through the virtual SheetsCount property.
        /// </summary>
        private int _sheetsCount = 1;
        //Cache of all GraphicSheet method creats to avoid the call of methods for each instance.
        List<GraphicSheet> _sheets;
        #endregion

        #region "Public Constructors"

        /// <summary>
        /// Both caches start empty so that AddChild, the lookups and UpdateApplicationItemCache
        /// work before anything is loaded.
        /// </summary>
        protected GraphicDocument()
        {
            this.GraphicsCache = new Graphics();
            this.ApplicationItemsCache = new ApplicationItems();
        }

        #endregion
        public abstract Valnovex.Schematics.Graphics.IGraphicsCore.ISelectSet SelectSet
        {
            get;
        }
        #region "Abstract Methods"
        public virtual List<GraphicSheet> Sheets
        {
            get
            {
                return this._sheets;
            }
        }
        /// <summary>
        /// Sheet-name queries that subclasses answer from their own sheet model.
        /// </summary>
        public abstract string[] GetSheets();
        public abstract string[] GetWorkingSheets();
        public abstract string[] GetSelectedSheets();
        public abstract void SaveAsPDF(string Filename, bool Bookmarks, Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants Resolution, Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants ColorMode, Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants JpegCompression);
        public abstract void SaveAsPDF(string Filename, bool Bookmarks, Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants Resolution, Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants ColorMode, Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants JpegCompression, string[] Sheets);
        public abstract void SaveAs(string Filename);
        public abstract void SaveAs(string Filename, string[] Sheets);
        /// <summary>
        /// Subclasses bring the given graphic into view; the flag says whether zooming is also
        /// wanted.
        /// </summary>
        internal abstract void Focus(IGraphic2D graphic, bool isZoomRequired);
        public abstract void Activate();
        public abstract void DeleteSelectedSheets();
        /// <summary>
        /// Used by CreateNewGraphic, which accepts a document, a Graphic2D or anything else as the
        /// result and treats each case differently.
        /// </summary>
        internal abstract Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic NewChildByVisualGraphic(object visualGraphic);
        public abstract override Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic NewChild(Valnovex.Schematics.Graphics.IGraphicsCore.Graphic2DType Graphic2DType);
        /// <summary>
        /// Subclasses resolve the outermost owner of a visual object; the flag defaults to true.
        /// </summary>
        internal abstract object GetTopOwner(object anObject, bool disposeSentChild = true);
        /// <summary>
        /// Subclasses return the graphics found at the given drawing coordinates.
        /// </summary>
        public abstract IGraphics LocateAt(double x, double y);

        public abstract void Print();

        public abstract void Print(bool refresh);

        public abstract bool DisplayPrintPropertiesDialog();

        public abstract bool DisplayPrintSettingsDialog();

        public abstract void LoadPrintParams();

        /// <summary>
        /// Subclasses create a sheet with the given name.
        /// </summary>
        internal abstract GraphicSheet NewSheet(string sheetName);
        internal abstract void UnLockLayerOnActiveSheet(string layerName);
        #endregion

        #region "Protected Properties"

        public Valnovex.Schematics.Graphics.IGraphicsCore.IGraphicFile GraphicFileObj
        {
            get { return this._graphicFile; }
            set { this._graphicFile = value; }
        }

        public Valnovex.Schematics.Graphics.IGraphicsCore.IGraphics GraphicsCache
        {
            get { return this._graphicsCache; }
            set { this._graphicsCache = value; }
        }

        /// <summary>
        /// Falls back to an empty string when no working file object is set, so callers never get
        /// null.
        /// </summary>
        public string FullFileName
        {
            get
            {
                if (this._graphicFile != null)
                    return this._graphicFile.FullFileName;
                else
                    return string.Empty;
            }
        }

        public Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItems ApplicationItemsCache
        {
            get { return this._applicationItemsCache; }
            set { this._applicationItemsCache = value; }
        }

        /// <summary>
        /// Reads the live count of ApplicationItemsCache, so the value follows the cache if the
        /// property is reassigned.
        /// </summary>
        internal int ApplicationItemCacheCount
        {
            get { return ApplicationItemsCache.Count; }
        }

        #endregion

        #region "Public Properties"

        public bool IsSaving
        {
            get { return this._isSaving; }
        }

        /// <summary>
        /// Created on first use, so documents that never save in the background never allocate the
        /// queue.
        /// </summary>
        private ConcurrentQueue<CancellationTask> CancellationTasks
        {
            get
            {
                if (_cancellationTasks == null)
                {
                    _cancellationTasks = new ConcurrentQueue<CancellationTask>();
                }
                return _cancellationTasks;
            }
        }
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Defaults to the application's configured extension; Get builds the working file with
        /// this value.
        /// </summary>
        protected virtual string FileExtension
        {
            get { return Application.ApplicationConfiguration.FileExtension; }
        }

        /// <summary>
        /// Compares by SPID rather than ID. It is false when SPID is null or empty, and otherwise
        /// true only if some application child carries the same SPID.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return !string.IsNullOrEmpty(this.SPID)
                && this.Application.Childs
                    .Cast<IGraphic>().Any(doc => doc.SPID == this.SPID);
            }
        }

        public virtual int SheetsCount
        {
            get { return _sheetsCount; }
            set { _sheetsCount = value; }
        }

        public virtual bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Reads the file system timestamp of FullFileName on every call; with no working file the
        /// path is empty, and File.GetLastWriteTime throws ArgumentException for an empty path.
        /// </summary>
        public virtual DateTime LastModified
        {
            get { return File.GetLastWriteTime(this.FullFileName); }
        }

        public virtual Valnovex.Schematics.Graphics.IGraphicsCore.IDocumentStorage DocumentStorage
        {
            get;
            protected set;
        }

        /// <summary>
        /// Only this assembly can switch it; outside code can only read it.
        /// </summary>
        public bool IsDifferentiateOn
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the unmanaged graphics count.
        /// </summary>
        /// <value>
        /// The unmanaged graphics count.
        /// </value>
        public virtual int UnManagedGraphicsCount
        {
            get;
            protected set;
        }
        #endregion

        #region "CRUD Methods"

        /// <summary>
        /// A key lookup by SPID in ApplicationItemsCache; it does not scan the graphics.
        /// </summary>
        public bool IsApplicationItemExists(string SPID)
        {
            return this.ApplicationItemsCache.ContainsKey(SPID);
        }

        /// <summary>
        /// A read-only document throws before the clipboard is touched; any other failure is logged
        /// and rethrown to the caller.
        /// </summary>
        public IGraphics Paste()
        {
            if (this.IsReadOnly)
            {
                throw new DocumentReadOnlyException();
            }

            try
            {
                // RadPaste is given this document and the application clipboard; Paste returns the
                // graphics it produced.
                RadPaste radPaste = new RadPaste(this, this.Application.Clipboard);
                return radPaste.Paste();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        //Copied parent graphic's pasting.
        internal void Paste(IList<Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic> copiedCollection)
        {
            // Unlike the public Paste, this skips the read-only check and pastes the given
            // graphics as they are, through PasteWithoutClone.
            RadPaste radPaste = new RadPaste(this, copiedCollection);
            radPaste.PasteWithoutClone();
        }

        /// <summary>
        /// Hands the whole graphics cache to the persistence layer; UpdateDirtyState calls this
        /// before it reads any dirty flags.
        /// </summary>
        protected void RetrieveDirtyState()
        {
            GraphicPersistent.RetrieveDirtyState(this, GraphicsCache);
        }

        /// <summary>
        /// Deleting a document that is still listed among the application's children throws
        /// FileLockedException with the document name. Listeners may veto, and DocumentDeleted is
        /// raised only after base.Delete has returned.
        /// </summary>
        public override void Delete()
        {
            try
            {
                if (this.Application.Childs.Exists(this.ID))
                {
                    throw new FileLockedException(this.Name);
                }

                bool cancel = false;
                // Every listener is asked even after one has cancelled; see BeforeDocumentDeleted.
                BeforeDocumentDeleted(out cancel);
                if (cancel == false)
                {
                    base.Delete();
                    DocumentDeleted();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Does nothing in this class; overrides supply the behaviour.
        /// </summary>
        public virtual void Differentiate()
        {
            //differentiate is not supported on all documents except R3D
        }

        internal virtual void Differentiate_ON()
        {
        }

        internal virtual void Differentiate_OFF()
        {
        }

        /// <summary>
        /// Here Open only sets the modified flag. A read-only document opens unmodified and its
        /// graphics commands are disabled, while any other document is marked modified.
        /// </summary>
        public virtual void Open()
        {
            try
            {
                if (this.IsReadOnly)
                {
                    // While a template is being applied, command enabling is left alone;
                    // ApplyTemplate sets this status around its work.
                    if (!ApplicationEventsStatus.ApplyingTemplate)
                    {
                        //enable disable commands
                        CommandManager cmdManager = this.Application.CommandManager as CommandManager;
                        if (cmdManager != null)
                        {
                            cmdManager.EnableGraphicsCommands(false);
                        }
                    }

                    this.IsModified = false;
                }
                else
                {
                    this.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Overloads that do nothing unless a subclass overrides them.
        /// </summary>
        public virtual void Open(bool IsVisible)
        {

        }
        public virtual void Open(bool IsVisible, bool Refresh)
        {

        }
        /// <summary>
        /// Closes the visual only when the document is registered with the application, IsOpen is
        /// true and the application is not inside a before-close event. In any other state the call
        /// does nothing.
        /// </summary>
        public virtual void Close()
        {
            try
            {
                if (this.Application.Childs.Exists(this.ID) && this.IsOpen && !ApplicationEventsStatus.BeforeDocumentClose)
                {
                    // Activates the document before closing its visual, so the close acts on this
                    // document's window.
                    this.Activate();
                    this.VisualGraphic.Close(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Acts only in silent mode; Close(false) does nothing. The modified flag is cleared first
        /// so the close goes ahead as if unmodified.
        /// </summary>
        public virtual void Close(bool IsSilentMode)
        {
            try
            {
                if (IsSilentMode)
                {
                    IsModified = false;

                    // During a drag-and-drop the close is deferred by 50 ms on a one-shot timer,
                    // since the Infinite period stops it from repeating.
                    if (ApplicationEventsStatus.DragDropActive)
                    {
                        //close using timer, 
                        Timer timer = null;
                        // The timer variable is declared before it is assigned so that the
                        // callback can capture it and dispose it. The callback clears the modified
                        // flag again before closing.
                        timer = new Timer(delegate(Object t)
                            {
                                IsModified = false;
                                this.Close();
                                timer.Dispose();

                            }, null, 50, System.Threading.Timeout.Infinite);
                    }
                    else
                    {
                        this.Close();
                    } 
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// The name changes before the file rename, so if GraphicFileObj.Rename throws, Name
        /// already holds the new value.
        /// </summary>
        public virtual void Rename(string Name)
        {
            try
            {
                this.Name = Name;
                if (this.GraphicFileObj != null)
                    this.GraphicFileObj.Rename(Name);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Needs an SPID and refuses a document that is currently open. The steps run in order:
        /// base.Get loads it, UpdateApplicationItemCache registers its associated items, and then a
        /// new working file is built from Name, FileExtension and the configured working path.
        /// </summary>
        public override void Get()
        {
            try
            {
                if (this.SPID == null)
                {
                    throw new PropertyNotExistException("SPID");
                }

                if (this.Application.Childs.Exists(this.ID))
                {
                    throw new FileLockedException(this.FullFileName);
                }

                 base.Get();
                this.UpdateApplicationItemCache();
                this.GraphicFileObj = new GraphicFile(this.Name, this.FileExtension, this.Application.ApplicationConfiguration.WorkingPath);

            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Clears the modified flag and lets listeners veto; a veto returns at once and leaves the
        /// document unmodified. The ApplyingTemplate status stays set for the duration of
        /// InternalApplyTemplate, and afterwards the document is marked modified unless it is
        /// read-only.
        /// </summary>
        public void ApplyTemplate()
        {
            try
            {
                this.IsModified = false;
                bool cancel = false;
                BeforeApplyTemplate(out cancel);
                if (cancel)
                {
                    return;
                }
                ApplicationEventsStatus.ApplyingTemplate = true;

                try
                {
                    InternalApplyTemplate();
                }
                finally
                {
                    ApplicationEventsStatus.ApplyingTemplate = false;
                }
                AfterApplyTemplate();

                if (!IsReadOnly)
                {
                    this.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// By default this only marks a writable document modified; overrides do the actual
        /// template work.
        /// </summary>
        protected virtual void InternalApplyTemplate()
        {
            if (!IsReadOnly)
            {
                this.IsModified = true;
            }                
        }

        /// <summary>
        /// Registers every associated graphic in the cache with the application item cache.
        /// Cast&lt;Graphic2D&gt; throws InvalidCastException if the cache holds anything that is
        /// not a Graphic2D.
        /// </summary>
        internal override void UpdateApplicationItemCache()
        {
            IEnumerable<Graphic2D> graphics = GraphicsCache.Cast<Graphic2D>().Where(g => g.IsAssociated);
            foreach (Graphic2D graphic in graphics)
            {
                graphic.AddToApplicationItemCache();
            }
        }

        /// <summary>
        /// A read-only document throws, and that exception is passed through without logging.
        /// Saving happens only when the DocumentSaved application status is set or the document has
        /// no visual graphic; in every other case the call is a no-op.
        /// </summary>
        public override void Save()
        {
            try
            {
                if (this.IsReadOnly)
                {
                    throw new DocumentReadOnlyException(this.FullFileName);
                }
                if (ApplicationEventsStatus.DocumentSaved || ReferenceEquals(this.VisualGraphic, null))
                {
                    AbsApplication application = this.Application as AbsApplication;
                    // Without an AbsApplication there is no save setting or factory, so nothing is
                    // saved.
                    if (application == null) return;
                    if (application.SaveInBackground)
                    {
                        // With background saving on but no factory, the call returns without
                        // saving and without setting the saving flag.
                        if (application.SaveTaskFactory == null) return;
                        this._isSaving = true;
                        //Cancel the not yet started tasks.
                        CancelNotStartedTasks();
                        //Exclude the currently saving document
                        CancellationTask cancellationTask = new CancellationTask();
                        // The new entry is queued after the pending ones are cancelled, so the
                        // request made here is never cancelled by this call.
                        CancellationTasks.Enqueue(cancellationTask);
                        //Using the factory method here because the factory is serial and ensures only one instance of document is saved at a time.
                        Task currentTask = application.SaveTaskFactory.StartNew(() =>
                            {
                                // A token that is already cancelled when StartNew runs keeps the
                                // delegate from starting at all; this check covers a cancel that
                                // arrives after the task is queued but before the delegate runs.
                                if (!cancellationTask.CancellationTokenSource.Token.IsCancellationRequested)
                                {
                                    this._isSaving = true;
                                    SaveDocument();
                                    this._isSaving = false;
                                }  
                            }
                            , cancellationTask.CancellationTokenSource.Token);
                            // The task is stored on its entry so that CancelNotStartedTasks and
                            // WaitOnSave can read its status later.
                            cancellationTask.Task = currentTask;
                    }
                    else
                    {
                        // The synchronous path runs the same transaction on the caller's thread
                        // and leaves the saving flag untouched.
                        SaveDocument();
                    }
                }
            }
            catch (DocumentReadOnlyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Wraps base.Save in a persistence transaction. On failure it logs, ends the transaction
        /// with the exception and returns normally, so callers and background tasks never see the
        /// error, and DocumentSaved is raised only on success.
        /// </summary>
        private void SaveDocument()
        {
            GraphicPersistent.BeginTransaction();
            try
            {
                base.Save();
                GraphicPersistent.EndTransaction();
                DocumentSaved();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                GraphicPersistent.EndTransaction(ex);
            }
        }

        private void WriteSaveLog()
        {
            using (StreamWriter sw = new StreamWriter(@"C:\OptimizeSave.txt", true))
            {
                sw.WriteLine(@"-------------------------------------------------");
                sw.WriteLine(DateTime.Now.ToString());
                sw.WriteLine(@"-------------------------------------------------");
                foreach (CancellationTask item in CancellationTasks)
                {
                    Task task = item.Task;
                    sw.WriteLine(string.Format("Task {0}, status {1}", task.Id, task.Status.ToString()));
                }
            }
        }

        /// <summary>
        /// Takes as cutoff the last entry whose task is running or finished, treating a smaller
        /// Task.Id as an older save. Entries below the cutoff are disposed and one entry is
        /// dequeued from the head for each. Entries at or above the cutoff that are neither running
        /// nor finished are cancelled.
        /// </summary>
        internal void CancelNotStartedTasks()
        {

            int index = 0;
            // With Ids 3, 4 and 5 where 4 is running, the cutoff is 4: entry 3 is disposed and
            // dequeued, 4 is left alone and 5 is cancelled. If nothing is running or finished the
            // cutoff is 0, nothing is removed and every pending entry is cancelled.
            CancellationTask runningTask = CancellationTasks.LastOrDefault(t => t.Task.Status == TaskStatus.Running || t.Task.Status == TaskStatus.RanToCompletion);
            if (runningTask != null)
            {
                index = runningTask.Task.Id;
            }

            // Enumerating a ConcurrentQueue works on a snapshot, so dequeuing inside this loop
            // does not break the iteration.
            foreach (CancellationTask item in CancellationTasks)
            {
                Task task = item.Task;
                if (task.Id < index)
                {
                    item.Dispose();
                    CancellationTask ct;
                    CancellationTasks.TryDequeue(out ct);
                }
                else if (task.Status != TaskStatus.RanToCompletion && task.Status != TaskStatus.Running)
                {
                    item.CancellationTokenSource.Cancel();
                }
            }
        }

        /// <summary>
        /// Blocks only while the saving flag is set and the save factory uses a
        /// QueuedTaskScheduler; in every other case it returns at once.
        /// </summary>
        public void WaitOnSave()
        {
            if (_isSaving)
            {
                AbsApplication application = this.Application as AbsApplication;
                if (application == null || application.SaveTaskFactory == null) return;
                QueuedTaskScheduler scheduler = application.SaveTaskFactory.Scheduler as QueuedTaskScheduler;
                if (scheduler != null)
                {
                    scheduler.WaitOnActiveTask();
                }
            }
        }

        /// <summary>
        /// Acts only for a document that has an ID and is not open. Any background save is waited
        /// for before base.Release, and the working file is deleted last.
        /// </summary>
        public override void Release()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.ID))
                {
                    if (!this.Application.Childs.Exists(this.ID))
                    {
                        AbsApplication application = this.Application as AbsApplication;
                        if (application != null)
                        {
                            if (application.SaveInBackground) { WaitOnSave(); }
                        }
                        base.Release();
                        if (this.GraphicFileObj != null)
                        {
                            this.GraphicFileObj.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Lets the persistence layer copy the document. A null result, or one that is not a
        /// GraphicDocument, returns null.
        /// </summary>
        public override IGraphic Duplicate()
        {
            try
            {
                IGraphic graphic = GraphicPersistent.Duplicate(this);
                if (graphic == null)
                {
                    return null;
                }

                GraphicDocument document = graphic as GraphicDocument;
                if (document != null)
                {
                    if (GraphicFileObj != null)
                    {
                        // The copy's working file uses the application's configured extension, not
                        // the FileExtension override, and is named after the copy. The original
                        // file's contents are then duplicated into it.
                        document.GraphicFileObj = new GraphicFile(document.Name, Application.ApplicationConfiguration.FileExtension, Application.ApplicationConfiguration.WorkingPath);
                        this.GraphicFileObj.Duplicate(document.GraphicFileObj);
                    }

                    foreach (IGraphicDocument child in this.Childs)
                    {
                        document.Childs.Add(child.ID, child);
                    }

                    return document;
                }
                
                return null;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Reuses a cached symbol with the same nested GID, including ones marked for deletion.
        /// Only if none exists is a new internal symbol child created under the given parent
        /// symbol.
        /// </summary>
        private Graphic2D GetNestedSymbol(dynamic visualGraphic, Graphic parentSymbol)
        {
            dynamic gid = GetNestedGid(visualGraphic);
            dynamic nestedSymbol = FindGraphicByNestedGid(gid, false);
            if (nestedSymbol == null)
            {
                nestedSymbol = RadSymbol.AddInternalSymbolChild(visualGraphic, parentSymbol);
            }
            return (Graphic2D)nestedSymbol;
        }

        internal override void UnBind()
        {
            base.UnBind();
            // The bound flag is cleared after the base unbinds, so the lookups in GetNestedGid
            // will bind again when needed.
            this.IsBind = false;
        }

        /// <summary>
        /// The graphic for the root symbol is bound to its visual if it is not bound yet, and this
        /// happens before any nested GID is read.
        /// </summary>
        private string GetNestedGid(dynamic visualGraphic)
        {
            dynamic visualSymbol = visualGraphic;

            dynamic visualRootSymbol = GraphicServices.GetRootSymbol(visualGraphic);
            Graphic2D parentSymbol = FindGraphicByObject(visualRootSymbol, false) as Graphic2D;

            if (!parentSymbol.IsBind)
            {
                if (visualRootSymbol != null)
                {
                    parentSymbol.InternalBind(visualRootSymbol);
                }
            }
            // For shapes other than callouts the nested GID comes from the visual's parent, so a
            // part of a symbol resolves to its containing symbol; a callout supplies its own.
            if (GraphicFactory.GetGraphic2DType(visualGraphic) != Graphic2DType.Callout)
            {
                visualSymbol = GraphicServices.GetParent(visualGraphic);
            }

            string nestedGid = GraphicServices.GetNestedGidByObject(visualSymbol);
            return nestedGid;
        }

        /// <summary>
        /// Returns null for a null visual. For a shape inside a symbol, it first resolves the
        /// parent visual by calling itself, so a shape nested two symbols deep walks up to the top
        /// symbol and resolves downwards. If that parent is a label, the label itself is returned.
        /// </summary>
        public Graphic GetChildOnDemand(dynamic visualGraphic)
        {
            if (visualGraphic == null)
            {
                return null;
            }
            Graphic2D parent = null;
            if (RadSymbol.IsInternalOfSymbol(visualGraphic))
            {
                var visualSymbol = GraphicServices.GetParent(visualGraphic);
                Graphic2D childParent = GetChildOnDemand(visualSymbol);
                if (childParent is ILabel)
                {
                    return childParent;
                }
                parent = GetNestedSymbol(visualGraphic, childParent);
            }
            else
            {
                // A top-level shape is looked up by name or nested GID, and a new graphic is
                // created only on a miss.
                parent = FindGraphicByObject(visualGraphic, false);
                if (parent == null)
                {
                    Graphic graphic = CreateNewGraphic(visualGraphic);
                    return graphic; 
                }
            }

            return parent;
        }

        /// <summary>
        /// A document result is returned unbound and unplaced, and anything other than a Graphic2D
        /// gives null. Otherwise the steps run in order: Create, bind to the visual, SetParent and
        /// then Place, since placing needs the parent already set.
        /// </summary>
        private Graphic CreateNewGraphic(dynamic visualGraphic)
        {
            Graphic anObject = NewChildByVisualGraphic(visualGraphic);
            if(anObject is IGraphicDocument)
            {
                return anObject;
            }
            var graphic2D = anObject as Graphic2D;
            if (graphic2D == null) { return null; }
            anObject.Create();
            if (visualGraphic != null)
            {
                (anObject as Graphic).InternalBind(visualGraphic);
            }
            graphic2D.SetParent();
            graphic2D.Place();
            return graphic2D;
        }

        /// <summary>
        /// Counts only graphics that have a non-document parent, so a root graphic with the same
        /// GID as its children is left out of the count.
        /// </summary>
        internal int GetNestedGraphicsCountByGid(string gid)
        {
            int count = GraphicsCache.Cast<Graphic2D>()
                .Where(g => g.Parent != null 
                    && !(g.Parent is IDocument)) //Exclude root graphic which also has same GID as that of it's children
                .Where(g => g.GID == gid).Count();
            return count;
        }
        internal int GetGraphicsCountByGid(string gid)
        {
            int count = GraphicsCache.Cast<Graphic2D>().Where(g => g.GID == gid).Count();
            return count;
        }
        /// <summary>
        /// Looks only at AbsSymbol entries and returns the first match in cache order. With the
        /// flag set, entries marked for deletion are skipped.
        /// </summary>
        internal Graphic2D FindGraphicByNestedGid(string nestedGid, bool CheckMarkAsDeleteFlag = false)
        {
            if (CheckMarkAsDeleteFlag)
            {
                return this._graphicsCache.Cast<Graphic2D>()
                .Where(g => g is AbsSymbol)
                .OfType<AbsSymbol>()
                .FirstOrDefault(g => g.NestedGid == nestedGid && g.MarkToDelete == false);
            }
            else
            {
                return this._graphicsCache.Cast<Graphic2D>()
               .Where(g => g is AbsSymbol)
               .OfType<AbsSymbol>()
               .FirstOrDefault(g => g.NestedGid == nestedGid);
            }
        }

        public virtual void UpdateSheetInformation(string sheetName)
        {
        }

        /// <summary>
        /// When the visual's name matches more than one cached GID, the name alone is ambiguous and
        /// the nested GID is used. With two graphics whose GID is "A" the count is 2, so the nested
        /// path is taken; with a count of 0 or 1 the plain GID lookup is used.
        /// </summary>
        internal Graphic2D FindGraphicByObject (dynamic visualGraphic, bool CheckMarkAsDeleteFlag)
        {
            string graphicName = GraphicServices.GetName(visualGraphic);
            if (GetGraphicsCountByGid(graphicName) > 1)
            {
                string tempGid = GraphicServices.GetNestedGidByObject(visualGraphic);
                return FindGraphicByNestedGid(tempGid, CheckMarkAsDeleteFlag);
            }
            else
            {
                return FindGraphicByGid(graphicName, CheckMarkAsDeleteFlag);
            }
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive; a null or empty name never matches. With the
        /// flag set, graphics marked for deletion are skipped.
        /// </summary>
        internal Graphic2D FindGraphicByGid (string graphicName, bool CheckMarkAsDeleteFlag = false)
        {
            if (CheckMarkAsDeleteFlag)
            {
                return GraphicsCache.Cast<Graphic2D>().
                    FirstOrDefault(
                        child => !string.IsNullOrEmpty(graphicName) && String.Compare(child.GID, graphicName, StringComparison.Ordinal) == 0 && child.MarkToDelete == false
                    );
            }
            else
            {
                return this.GraphicsCache.Cast<Graphic2D>().
                FirstOrDefault(child => !string.IsNullOrEmpty(graphicName) && String.Compare(child.GID, graphicName, StringComparison.Ordinal) == 0);
            }
        }
        
        /// <summary>
        /// A null child is ignored. The base add runs before the cache insert, so if the base add
        /// throws, the cache is left unchanged.
        /// </summary>
        public override void AddChild(Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic child)
        {
            try
            {
                
                if (child != null)
                {
                    base.AddChild(child);
                    this.GraphicsCache.Add(child.ID, child);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Builds a new collection on each call, which is empty when no associated graphic has an
        /// application item with that SPID.
        /// </summary>
        public IGraphics GetAssociatedGraphics(string applicationItemId)
        {
            try
            {
                var graphics = new Graphics();
                var selectedGraphics = GraphicsCache.Cast<IGraphic>().Where(graphic => graphic.IsAssociated && graphic.ApplicationItem.SPID == applicationItemId);
                foreach (IGraphic selectedGraphic in selectedGraphics)
                {
                    graphics.Add(selectedGraphic.ID, selectedGraphic);
                }

                return graphics;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Searches only the direct children, not the flat graphics cache.
        /// </summary>
        public IGraphic GetChild(string ID)
        {
            try
            {
                return this.Childs.GetItem(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Removes the child from the children first and then from the cache; if the base removal
        /// throws, the cache keeps the entry.
        /// </summary>
        public override void RemoveChild(string ID)
        {
            try
            {
                base.RemoveChild(ID);
                this.GraphicsCache.Delete(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Writes to storage only when an enterprise label exists and has at least one child.
        /// </summary>
        public void UpdateDocumentStorage()
        {
            try
            {
                ILabel label = FindEnterpriseLabels();
                if (label != null && label.Childs.Count > 0)
                {
                    DocumentStorage.Write(label);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        protected ILabel FindEnterpriseLabels()
        {
            return GraphicServices.FindEnterpriseLabels(this);
        }

        #endregion

        internal object BackGroundSheet()
        {
            return GraphicServices.BackgroundSheet(this);
        }

        internal bool IsBackgroundSheet(dynamic objSheet)
        {
            return GraphicServices.IsBackgroundSheet(this, objSheet);
        }

        #region "Internal Methods"

        internal virtual void ActivateSheet(string sheetName)
        {
            ;
        }

        /// <summary>
        /// The dirty state is refreshed first; then the result is true if the document or any
        /// cached graphic is dirty, and the scan stops at the first dirty one.
        /// </summary>
        public override bool UpdateDirtyState()
        {

            try
            {

                RetrieveDirtyState();
                return this.IsDirty() ||
                    GraphicsCache.Cast<Graphic>().Any(graphic => graphic.IsDirty());

            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }

        }

        internal virtual void SaveAs(string filename, bool refresh)
        {
            ;
        }

        internal virtual void SaveAs(string Filename, string[] Sheets, bool Refresh)
        {
            ;
        }

        internal virtual void SaveAsPDF(string Filename, bool Bookmarks, Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants Resolution, Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants ColorMode, Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants JpegCompression, bool Refresh)
        {
            ;
        }

        internal virtual void SaveAsPDF(string Filename, bool Bookmarks, Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants Resolution, Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants ColorMode, Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants JpegCompression, string[] Sheets, bool Refresh)
        {
            ;
        }

        /// <summary>
        /// Returns null by default, so callers of these layer helpers get null unless a subclass
        /// overrides them.
        /// </summary>
        internal virtual IList<GraphicSheet> GetLayersState()
        {
            return null;
        }

        internal virtual IList<GraphicSheet> EnableAllLayers()
        {
            return null;
        }

        internal virtual void RestoreAllLayers(IList<GraphicSheet> graphicSheets)
        {
            ;
        }

        #endregion

        #region "Public methods for Selection"
        /// <summary>
        /// Reads the protected selectSet field directly, not the abstract SelectSet property.
        /// </summary>
        public int SelectedAssociatedCount()
        {
            return this.selectSet.AssociatedGraphicsCount;
        }
        #endregion
        public void ShowLayer(string layerName)
        {
            GraphicServices.DisplayLayer(this, layerName);
        }

        #region "Application Events"

        /// <summary>
        /// Every listener is asked even after one cancels, and a single cancel from any listener
        /// cancels the whole operation; the other Before-event helpers below follow the same rule.
        /// </summary>
        protected virtual void BeforeApplyTemplate(out bool cancel)
        {
            cancel = false;
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                bool tmpCancel;
                application.BeforeApplyTemplate(this, out tmpCancel);
                if (tmpCancel)
                {
                    cancel = true;
                }
            }
        }

        /// <summary>
        /// Called only when the template was not vetoed and InternalApplyTemplate returned.
        /// </summary>
        protected virtual void AfterApplyTemplate()
        {
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                application.AfterApplyTemplate(this);
            }
        }

        protected virtual void BeforeDocumentDeleted(out bool Cancel)
        {
            Cancel = false;
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                bool tmpCancel;
                application.BeforeDocumentDeleted(this,out tmpCancel);
                if (tmpCancel)
                {
                    Cancel = true;
                }
            }
        }
        protected virtual void DocumentDeleted()
        {
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                application.DocumentDeleted(this);
            }
        }

        protected void BeforeDocumentSaveAs(out bool Cancel)
        {
            Cancel = false;
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                bool tmpCancel;
                application.BeforeDocumentSaveAs(this, out tmpCancel);
                if (tmpCancel)
                {
                    Cancel = true;
                }
            }
        }

        protected void BeforeDocumentOpen(out bool Cancel)
        {
            Cancel = false;
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                bool tmpCancel;
                application.BeforeDocumentOpen(this, out tmpCancel);
                if (tmpCancel)
                {
                    Cancel = true;
                }
            }
        }

        /// <summary>
        /// Listeners are not notified while the BeforeDocumentSaveAs event status is set, so a save
        /// that is part of a save-as raises no DocumentSaved.
        /// </summary>
        protected void DocumentSaved()
        {
            if (EventsStatus.BeforeDocumentSaveAs == false)
            {
                foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
                {
                    application.DocumentSaved(this);
                }
            }
        }

        /// <summary>
        /// Notifies every listener in the order the application lists them.
        /// </summary>
        protected void DocumentOpened()
        {
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                application.DocumentOpened(this);
            }
        }

        /// <summary>
        /// Same cancel rule as the other Before-event helpers: any one listener's cancel is enough.
        /// </summary>
        protected void BeforeDocumentPrint(out bool Cancel)
        {
            Cancel = false;
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                bool tmpCancel;
                application.BeforeDocumentPrint(this, out tmpCancel);
                if (tmpCancel)
                {
                    Cancel = true;
                }
            }
        }

        /// <summary>
        /// Notifies every listener after printing; no cancel is possible here.
        /// </summary>
        protected void DocumentPrinted()
        {
            foreach (IApplicationEvents application in this.Application.ApplicationEventsListners)
            {
                application.DocumentPrinted(this);
            }
        }
        #endregion

    }
}
