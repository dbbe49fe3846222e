/*
 * Base for a host application: it keeps the open drawings in Childs keyed by ID, a clipboard made
 * on first use, a set of application event listeners without duplicates, and the configuration,
 * and it shows or hides the bound host window. Subclasses supply the visual through the protected
 * VisualGraphic setter, and Show and Hide act only once it is set. GetDocumentById first looks for
 * an open child and otherwise asks the subclass's NewChild for a composite document and loads it
 * by id. Every public member logs a failure through Logger and rethrows it, so callers still see
 * the exception.
 */
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsApplication : IApplication
    {
        #region Private Member Data
        private const int _threadCount = 1;
        private bool _saveInBackground = false;

        private IList<IGraphic> _clipboard;
        private bool _isVisible;
        private object _visualGraphic;
        private IGraphics _childs;
        private IPersistentFactory _persistentFactory;
        private IEventsListners<IApplicationEvents> _applicationEventsListners;
        private TaskFactory saveTaskFactory;
        private IApplicationConfiguration _applicationConfiguration;
        #endregion Private Member Data

        #region Constructor
        /// <summary>
        /// Childs, the listener set and the configuration are created here, so they are never null
        /// after construction; PersistentFactory and VisualGraphic start null until assigned.
        /// </summary>
        protected AbsApplication()
        {
            _childs = new Graphics();
            _applicationEventsListners = new EventsListners<IApplicationEvents>();
            _applicationConfiguration = new ApplicationConfiguration();
            // The queued scheduler and its task factory are built only when SaveInBackground is
            // true while this runs; otherwise SaveTaskFactory returns null.
            if (SaveInBackground)
            {
                var scheduler = new QueuedTaskScheduler(_threadCount);
                saveTaskFactory = new TaskFactory(scheduler);
                scheduler.ActivateNewQueue();
            }
        }
        #endregion

        #region Public Properties

        public IApplicationConfiguration ApplicationConfiguration
        {
            get
            {
                return _applicationConfiguration;
            }
        }

        internal bool SaveInBackground
        {
            get
            {
                return _saveInBackground;
            }
            set
            {
                _saveInBackground = value;
            }
        }

        public IList<IGraphic> Clipboard
        {
            get
            {
                // Created on first read and kept, so every caller shares the same list and it is
                // never null.
                if (_clipboard == null)
                {
                    _clipboard = new List<IGraphic>();
                }
                return _clipboard;
            }
        }

        public TaskFactory SaveTaskFactory
        {
            get
            {
                return saveTaskFactory;
            }
        }

        public virtual dynamic VisualGraphic
        {
            get
            {
                return _visualGraphic;
            }

            protected set
            {
                _visualGraphic = value;
            }
        }

        public abstract ICommandManager CommandManager { get; }

        public virtual string Name { get; set; }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            protected set
            {
                _isVisible = value;
            }
        }

        public abstract IApplicationTypes Type { get; }

        public abstract IGraphicDocument ActiveDocument { get; }

        public abstract IActionManager ActionManager { get; }

        public abstract IPrintParams PrintParams { get; }

        public abstract ISaveAsParams SaveAsParams { get; }

        public abstract System.IntPtr HWnd { get; }

        public IEventsListners<IApplicationEvents> ApplicationEventsListners
        {
            get
            {
                return _applicationEventsListners;
            }
        }

        public void Terminate()
        {
        }

        internal bool IsActiveDocumentComposite { get; set; }

        public IPersistentFactory PersistentFactory
        {
            get
            {
                return _persistentFactory;
            }
            set
            {
                _persistentFactory = value;
            }
        }

        public IGraphics Childs
        {
            get { return _childs; }
        }

        public bool CancelExiting { get; set; }
        #endregion


        #region Event Handlers

        public bool IsComposite(string Name)
        {
            try
            {
                // Cast throws InvalidCastException if a child reached before a match is not a
                // Graphic, and that exception is logged and rethrown; CompareTo returns 0 only for
                // equal strings under the current culture's comparison.
                return Childs.Cast<Graphic>().Any(graphic => graphic.GID.CompareTo(Name) == 0);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public bool IsDocumentOpen(string spid)
        {
            try
            {
                // Same scan as IsComposite but matches SPID instead of GID, so an open drawing is
                // found by its SPID, not by the ID it was added under.
                return Childs.Cast<Graphic>().Any(graphic => graphic.SPID.CompareTo(spid) == 0);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public void Show()
        {
            try
            {
                // The visual is reached through dynamic binding, so any bound object with a
                // settable Visible property works; one without it fails at runtime with a binder
                // exception that is logged and rethrown. With no visual bound, nothing happens and
                // IsVisible keeps its value.
                if ((dynamic)VisualGraphic != null)
                {
                    IsVisible = true;
                    ((dynamic)VisualGraphic).Visible = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public void Hide()
        {
            try
            {
                if ((dynamic)VisualGraphic != null)
                {
                    IsVisible = false;
                    ((dynamic)VisualGraphic).Visible = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        #endregion

        #region ManageApplicationEventsListner
        public void AddCompositeEventListener(IApplicationEvents applicationEvents)
        {
            try
            {
                // These checks run before New, which repeats them, so a null or duplicate listener
                // is skipped here without New's info log.
                if (applicationEvents != null && !_applicationEventsListners.Contains(applicationEvents))
                {
                    _applicationEventsListners.New(applicationEvents);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public void RemoveEventListner<T>(T Events)
        {
            try
            {
                // T is unconstrained, so the argument is tested with as; anything that is not an
                // IApplicationEvents, including null, is ignored without error.
                var anyevent = Events as IApplicationEvents;
                if (anyevent != null && _applicationEventsListners.Contains(anyevent))
                {
                    _applicationEventsListners.Delete(anyevent);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        /// <summary>
        /// Child Classes can enable the invokation of applcation events by overriding this method
        /// </summary>
        protected virtual void SubscribesToEvents()
        {
        }
        #endregion
        #region General

        public void AddChild(IGraphic Child)
        {
            try
            {
                if (Child != null)
                {
                    Childs.Add(Child.ID, Child);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        public IGraphic GetChild(string SPID)
        {
            try
            {
                // The key goes straight to IGraphics.GetItem; GetDocumentById treats a null or
                // non-document result as a drawing that is not open.
                return Childs.GetItem(SPID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public void RemoveChild(string ID)
        {
            try
            {
                Childs.Delete(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        public virtual void Initialize()
        {
            // LogFileName must be set on ApplicationConfiguration before this runs, because the
            // logger is started with that name.
            Logger.Initialize(this.ApplicationConfiguration.LogFileName, string.Empty, string.Empty);
        }

        #endregion


        public abstract IGraphic NewChild(GraphicDocumentType documentType);

        public IGraphicDocument GetDocumentById(string id, out bool isOpenDocument)
        {
            // Example: an id already in Childs as a document is returned with isOpenDocument true;
            // otherwise a new composite child is made, given the id as its SPID and Get is called,
            // with isOpenDocument false.
            IGraphicDocument document = GetChild(id) as IDocument;
            isOpenDocument = true;
            if (document == null)
            {
                isOpenDocument = false;
                // isOpenDocument stays false even when NewChild yields no document, and then null
                // is returned.
                document = NewChild(GraphicDocumentType.Composite) as IDocument;
                if (document != null)
                {
                    // The id is set before Get is called, so Get sees the requested SPID.
                    document.SPID = id;

                    document.Get();
                }
            }
            return document;
        }

        public abstract void Bind(object VisualGraphic);

        public abstract void UpdateStatusBar(string text);
    }
}
