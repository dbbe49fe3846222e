/*
 * Holds graphics in a BaseCollection that is keyed by ID and is also read and removed by position,
 * so the collection has both a lookup and an order. Additions ignore empty or repeated IDs.
 * Lookups fall back from the key to SPID. Replace swaps two members' positions by cutting off the
 * tail and re-adding it. Filter methods build new Graphics instances through AddRange. Refresh and
 * dissociation first ask every listener of the application singleton, stop if any cancels, act on
 * each member, and then raise the matching after-event; every public method logs an exception
 * before rethrowing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.BELTEVIK.Shared.Collections;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// A custom collection of Graphic2D objects.
    /// </summary>
    public class Graphics : IGraphics
    {
        /// <summary>
        /// Base collection of graphic 2D objects
        /// </summary>
        private BaseCollection<IGraphic> _graphics;

        /// <summary>
        /// Gets the count of graphics present in the current instance of the Graphics collection
        /// </summary>
        public int Count
        {
            get { return _graphics.Count; }
        }
        /// <summary>
        /// Default constructor to Graphics class
        /// </summary>
        public Graphics()
        {
            // Every instance starts empty, so the filter methods here and GroupedEntities return
            // only what they add through AddRange.
            _graphics = new BaseCollection<IGraphic>();
        }

        /// <summary>
        /// Gets the enumerator object for the Graphic2D objects stored in the collection.
        /// The Graphic2D objects can be obtained sequentially using the enumerator object.
        /// </summary>
        /// <returns>Returns the enumerator object for the Graphic2D objects stored in the collection</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Both this non-generic enumerator and the explicit IEnumerable<IGraphic> one below
            // hand out the inner collection's enumerator, so both forms of foreach see the same
            // members.
            return _graphics.GetEnumerator();
        }

        /// <summary>
        /// Deletes the Graphic2D object which has the specified ID from the collection
        /// </summary>
        /// <param name="ID">ID of the Graphic2D object that is to be deleted from the collection </param>
        public void Delete(string ID)
        {
            try
            {
                // An empty string is rejected the same way as null, with ArgumentNullException,
                // which the catch below logs and rethrows.
                if (string.IsNullOrEmpty(ID))
                {
                    throw new ArgumentNullException("ID");
                }

                // A missing ID is only logged, so a second Delete of the same ID returns normally
                // without throwing.
                if (!this._graphics.ContainsKey(ID))
                {
                    Logger.Log(MessageType.INFO, ID + " as ID is not present in the collection");
                    return;
                }

                this._graphics.Remove(ID);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }



        /// <summary>
        /// Swaps the positions of two members that are both already stored and returns true when
        /// done. Null arguments throw. Empty IDs, or IDs not in the collection, are logged and give
        /// false with nothing changed.
        /// </summary>
        public bool Replace(IGraphic graphic, IGraphic replaceWithGraphic)
        {
            try
            {
                #region sanity
                if (graphic == null)
                {
                    throw new ArgumentNullException("graphic");
                }

                if (replaceWithGraphic == null)
                {
                    throw new ArgumentNullException("replaceWithGraphic");
                }

                if (string.IsNullOrEmpty(graphic.ID))
                {
                    Logger.Log(MessageType.INFO, "Graphic ID is null.");
                    return false;
                }

                if (string.IsNullOrEmpty(replaceWithGraphic.ID))
                {
                    Logger.Log(MessageType.INFO, "ReplaceWithGraphic ID is null.");
                    return false;
                }

                if (!this._graphics.ContainsKey(graphic.ID))
                {
                    Logger.Log(MessageType.INFO, graphic.ID + "as ID is not present in the collection.");
                    return false;
                }

                if (!this._graphics.ContainsKey(replaceWithGraphic.ID))
                {
                    Logger.Log(MessageType.INFO, replaceWithGraphic.ID + " as ReplaceWithGraphic ID is not present in the collection.");
                    return false;
                }
                #endregion

                // Both positions come from GetIndex, a linear scan over member IDs, so each call
                // costs time in proportion to the collection size.
                int graphicPosition = GetIndex(graphic.ID);
                int replaceGraphicPosition = GetIndex(replaceWithGraphic.ID);

                int inc = 0;
                var lstremoved = new List<IGraphic>();
                var lstkeys = new List<string>();

                // Only the tail starting at the earlier of the two positions is cut out; members
                // before it keep their places untouched.
                inc = graphicPosition < replaceGraphicPosition ? graphicPosition : replaceGraphicPosition;

                // Removing at the fixed index inc shrinks the collection on each pass, so the loop
                // ends once everything from inc onward has moved into lstremoved, in its original
                // order.
                while (inc < this._graphics.Count)
                {
                    lstremoved.Add(this._graphics[inc]);
                    var keysBefore = this._graphics.Keys.ToList();
                    this._graphics.Remove(inc);
                    lstkeys.Add(keysBefore.First(k => !this._graphics.ContainsKey(k)));
                }

                // Positions are looked up again inside the cut list, because list positions are
                // offset from collection positions by inc.
                graphicPosition = lstremoved.FindIndex(g => g.ID.CompareTo(graphic.ID) == 0);
                replaceGraphicPosition = lstremoved.FindIndex(g => g.ID.CompareTo(replaceWithGraphic.ID) == 0);

                var temp = lstremoved[graphicPosition];
                lstremoved[graphicPosition] = lstremoved[replaceGraphicPosition];
                lstremoved[replaceGraphicPosition] = temp;
                var tempKey = lstkeys[graphicPosition];
                lstkeys[graphicPosition] = lstkeys[replaceGraphicPosition];
                lstkeys[replaceGraphicPosition] = tempKey;

                // Re-adding the list in order restores the tail with the two members swapped.
                // Example: for A,B,C,D,E, swapping B and D gives inc 1 and the list B,C,D,E, which
                // becomes D,C,B,E, so the collection ends as A,D,C,B,E if Add appends. Re-added
                // members keep the keys they were stored under.
                for (int i = 0; i < lstremoved.Count; i++)
                {
                    this._graphics.Add(lstkeys[i], lstremoved[i]);
                }

                return true;
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }

        }

        /// <summary>
        /// Gets all the OdbGraphics present with specified SymbologyType from the Graphics collection.
        /// </summary>
        /// <param name="type">Type of the graphic </param>
        /// <returns>Returns Graphic2D objects with specified type from Graphics collection</returns>
        public IGraphics GraphicsByType(Graphic2DType type)
        {
            try
            {
                // OfType filters instead of casting, so members that are not Graphic2D are dropped
                // without an error; members with no VisualGraphic are dropped before the factory
                // is asked for their type.
                var localGraphics = new Graphics();
                localGraphics.AddRange(this._graphics.OfType<Graphic2D>().
                    Where(g => g.VisualGraphic != null && GraphicFactory.GetGraphic2DType(g.VisualGraphic) == type));

                return localGraphics;
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets all the OdbGraphics which are associated with the drawing from the Graphics collection.
        /// </summary>
        /// <returns>Returns all the Graphic2D objects associated with the drawing from the Graphics collection</returns>
        public IGraphics AssociatedGraphics()
        {
            try
            {
                var localGraphics = new Graphics();
                // Reads Values, so every stored member is tested whatever its concrete type; the
                // result shares the same graphic objects.
                localGraphics.AddRange(this._graphics.Values.Where(g => g.IsAssociated));

                return localGraphics;
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets only those graphics which can be associable to document
        /// </summary>
        /// <returns></returns>
        public Valnovex.Schematics.Graphics.IGraphicsCore.IGraphics AssociableGraphics()
        {
            try
            {
                var localGraphics = new Graphics();
                // Labels and smart text are left out. Every other member counts as associable,
                // whether or not it is already associated.
                localGraphics.AddRange(this._graphics.Values.Where(graphic => !(graphic is ILabel) && !(graphic is ISmartText)));
                return localGraphics;
            }
            catch (System.Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Adds the specified Graphic2D object into the collection.
        /// </summary>
        /// <param name="ID">ID that is to be associated with the graphic.</param>
        /// <param name="graphic">Specifies the Graphic2D object that is to be added into the collection </param>
        public void Add(string ID, IGraphic graphic)
        {
            try
            {
                // A null graphic throws, while an empty ID is only logged and ignored; Delete, by
                // contrast, throws for an empty ID.
                if (graphic == null)
                {
                    throw new ArgumentNullException("graphic");
                }

                if (string.IsNullOrEmpty(ID))
                {
                    Logger.Log(MessageType.INFO, "ID is null");
                    return;
                }

                // On a duplicate ID the first graphic stays and the new one is logged and dropped.
                if (this._graphics.ContainsKey(ID))
                {
                    Logger.Log(MessageType.INFO, ID + " as ID already exists in the Graphics collection");
                    return;
                }

                // The key is the ID argument, which need not equal graphic.ID; Replace, GetIndex
                // and AddRange all work with graphic.ID.
                this._graphics.Add(ID, graphic);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the Graphic2D object from the collection which has the specified unique ID.
        /// </summary>
        /// <param name="ID">ID of the Graphic2D object that is to be returned </param>
        /// <returns>Returns Graphic2D object which has the specified unique ID from the collection</returns>
        public IGraphic GetItem(string ID)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    Logger.Log(MessageType.INFO, "ID is null.");
                    return null;
                }
                else if (this._graphics.ContainsKey(ID))
                {
                    return this._graphics[ID];
                }
                else
                {
                    // When no key matches, a linear scan returns the first member whose SPID
                    // equals ID, or null if none does. Exists does not make this fallback, so
                    // GetItem can find a member that Exists reports as missing.
                    return this._graphics.Cast<IGraphic>().FirstOrDefault(g => g.SPID == ID);
                }

            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the Graphic2D object at specified index in the collection.
        /// </summary>
        /// <param name="index">Index of the Graphic2D object in the collection that needs to be returned </param>
        /// <returns>Returns Graphic2D object which is present in the specified index</returns>
        public IGraphic GetItem(int index)
        {
            try
            {
                // An out-of-range index throws instead of returning null, unlike the ID overload.
                // Example: with 3 members, index 3 or -1 throws.
                if (index < 0 || index >= this._graphics.Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                return this._graphics[index];
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Checks, if a Graphic2D object with the specified uniquie ID is present in the collection.
        /// </summary>
        /// <param name="ID">ID of the Graphic2D object that is to be found </param>
        /// <returns>Returns true if the Graphic2D object with the specified ID is present in the collection, else returns false</returns>
        public bool Exists(string ID)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    Logger.Log(MessageType.INFO, "ID is null");
                    return false;
                }
                else
                {
                    // Checks keys only; SPID values are not consulted here.
                    return this._graphics.ContainsKey(ID);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the enumerator object for the Graphic2D objects stored in the collection.
        /// The Graphic2D objects can be obtained sequentially using the enumerator object.
        /// </summary>
        /// <returns>Returns the enumerator object for the Graphic2D objects stored in the collection</returns>
        IEnumerator<IGraphic> IEnumerable<IGraphic>.GetEnumerator()
        {
            return _graphics.GetEnumerator();
        }

        /// <summary>
        /// Adds the specified collection of Graphic2D object into the collection.
        /// </summary>
        /// <param name="graphics">Specifies the  collection of Graphic2D object that is to be added into the collection </param>
        public void AddRange(IEnumerable graphics)
        {
            try
            {
                // A null source is ignored silently, so filters can pass any query result without
                // checking it.
                if (graphics == null)
                {
                    return;
                }

                // The foreach casts each item to IGraphic. A non-graphic item throws, and items
                // added before it stay in the collection.
                foreach (IGraphic graphic in graphics)
                {
                    // Items are keyed by their own ID and an ID already present is skipped, so the
                    // first occurrence wins when overlapping sets are fed in.
                    if (this._graphics.Keys.Contains(graphic.ID))
                    {
                        continue;
                    }

                    this._graphics.Add(graphic.ID, graphic);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Dissociates the graphics from the drawing. 
        /// Changes the value of AssociatedState property of the graphics to DISSOCIATED state.
        /// </summary>
        public void Dissociate()
        {
            try
            {
                var graphics = new Graphics();
                // Cast<Graphic2D> requires every member to be a Graphic2D. Only associated members
                // go into the working set that listeners see.
                graphics.AddRange(this._graphics.Cast<Graphic2D>().Where(g => g.IsAssociated));
                // With nothing associated, no events are raised at all.
                if (graphics.Count == 0)
                {
                    return;
                }

                bool Cancel;
                // Listeners get the same set that will be dissociated and may veto it as a whole;
                // on cancel nothing is changed.
                this.BeforeGraphicsDissociated(graphics, out Cancel);

                if (Cancel)
                {
                    return;
                }

                foreach (Graphic2D graphic in graphics)
                {
                    // Only top-level associated members are visited here; DissociateAll also
                    // gathers associated graphics from nested members.
                    graphic.Dissociate(false);
                }

                this.GraphicsDissociated(graphics);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Try to dissociate all the graphics which were dissociated from document.
        /// As this method visits each graphics and check for association it will be time consuming.
        /// </summary>
        public void DissociateAll()
        {
            try
            {
                // Runs the internal overload with events on, so listeners are notified once for
                // the outermost call.
                this.DissociateAll(true);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Refreshes the rubber band rectangle on the visible graphics control.
        /// Updates any of the visible rubber band rectangles on the visible graphics control to show up any editting made using the Graphics control.
        /// To update other controls showing the same drawing use Repaint method of document object.
        /// </summary>
        public void Refresh()
        {
            try
            {
                // A plain refresh passes false for fullRefresh.
                this.Refresh(false);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Refreshes the rubber band rectangle on the visible graphics control.
        /// Updates any of the visible rubber band rectangles on the visible graphics control to show up any editting made using the Graphics control.
        /// To update other controls showing the same drawing use Repaint method of document object.
        /// </summary>
        public void Refresh(bool fullRefresh)
        {
            try
            {
                bool Cancel;
                // If any listener cancels, no graphic is refreshed and GraphicsRefreshed is not
                // raised.
                this.BeforeGraphicsRefreshed(out Cancel);

                if (Cancel)
                {
                    return;
                }

                // The foreach casts each member to Graphic, so every stored member must be one or
                // the loop throws partway through.
                foreach (Graphic graphic in this._graphics)
                {
                    graphic.Refresh(fullRefresh);
                }

                // Raised only after every member has been refreshed; an exception from a member
                // skips this event.
                this.GraphicsRefreshed();
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// update dirty state for the graphics in current collection
        /// </summary>
        public void UpdateDirtyState()
        {
            try
            {
                // Documents are gathered first so that RetrieveDirtyState runs once per distinct
                // document rather than once per graphic. Example: three graphics spread over two
                // documents give two calls.
                var documents = new List<IGraphicDocument>();
                foreach (Graphic2D graphic in this._graphics)
                {
                    var document = graphic.Document;
                    // Graphics without a document are logged and skipped, so they add no call.
                    if (document == null)
                    {
                        Logger.Log(MessageType.INFO, "Graphic with ID " + graphic.ID + " doesn't have the document");
                        continue;
                    }

                    if (!documents.Contains(document))
                    {
                        documents.Add(document);
                    }
                }

                // Each gathered document is cast to GraphicDocument here, and its own
                // GraphicsCache is passed to its own GraphicPersistent.
                foreach (GraphicDocument document in documents)
                {
                    document.GraphicPersistent.RetrieveDirtyState(document, document.GraphicsCache);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }
        #region "GraphicsRefreshed Event Internal Functions"

        /// <summary>
        /// The method is used to raise the BeforeGraphicsRefreshed event.
        /// </summary>
        /// <param name="Cancel">Event may cancelled based on Cancel parameter</param>
        protected void BeforeGraphicsRefreshed(out bool Cancel)
        {
            bool cancelLocal;

            // Cancel starts false and can only turn true. Every listener is still asked after one
            // has cancelled, and a single cancel is enough to stop the refresh.
            Cancel = false;

            // Listeners come from the process-wide GraphicsSingleton application, not from this
            // collection.
            IApplication application = GraphicsSingleton.GetInstance().Application;

            foreach (IApplicationEvents appEvents in application.ApplicationEventsListners)
            {
                appEvents.BeforeGraphicsRefresh(this, out cancelLocal);

                if (cancelLocal)
                {
                    Cancel = true;
                }
            }
        }

        /// <summary>
        /// The method is used to raise the GraphicsRefreshed event.
        /// </summary>
        protected void GraphicsRefreshed()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;

            // Every listener is told, with this whole collection as the argument.
            foreach (IApplicationEvents appEvents in application.ApplicationEventsListners)
            {
                appEvents.GraphicsRefreshed(this);
            }
        }
        #endregion

        #region "GraphicsDissociated Event Internal Functions"

        /// <summary>
        /// Gets the associated graphics from the Graphics collection.
        /// </summary>
        /// <returns>Returns all the associated graphics from the Graphics collection</returns>
        private Graphics GetAssociatedGraphics()
        {
            // Takes the associated members plus every nested member, associated or not, so
            // associated graphics held inside nested members are found too.
            IList<Graphic2D> localGraphics = this._graphics.Cast<Graphic2D>().Where(g => g.IsAssociated || (g is INestedGraphic)).ToList();
            var associatedGraphics = new Graphics();
            // Top-level associated members go in first; AddRange then skips any ID that a nested
            // member reports again.
            associatedGraphics.AddRange(localGraphics.Where(g => g.IsAssociated).ToList());
            foreach (INestedGraphic nestedGraphic in localGraphics.Where(g => g is INestedGraphic).ToList())
            {
                associatedGraphics.AddRange(nestedGraphic.AssociatedGraphics());
            }

            return associatedGraphics;
        }

        /// <summary>
        /// The method is used to raise the BeforeGraphicsDissociated event.
        /// </summary>
        protected void BeforeGraphicsDissociated(Graphics associatedGraphics, out bool Cancel)
        {
            bool cancelLocal;

            // Uses the same voting as BeforeGraphicsRefreshed: all listeners are asked, and any
            // one cancel wins.
            Cancel = false;

            IApplication application = GraphicsSingleton.GetInstance().Application;

            foreach (IApplicationEvents appEvents in application.ApplicationEventsListners)
            {
                appEvents.BeforeGraphicsDissociated(associatedGraphics, out cancelLocal);

                if (cancelLocal)
                {
                    Cancel = true;
                }
            }
        }

        /// <summary>
        /// The method is used to raise the GraphicsDissociated event.
        /// </summary>
        protected void GraphicsDissociated(Graphics associatedGraphics)
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;

            // Listeners receive the set that was dissociated, not the whole collection.
            foreach (IApplicationEvents appEvents in application.ApplicationEventsListners)
            {
                appEvents.GraphicsDissociated(associatedGraphics);
            }
        }
        #endregion

        /// <summary>
        /// Dissociate all graphics including compound graphics 
        /// </summary>
        /// <param name="withEvents">If true, BeforeGraphicsDissociated and GraphicsDissociated events will be fired.</param>
        internal void DissociateAll(bool withEvents)
        {
            Graphics associatedGraphics = this.GetAssociatedGraphics();
            // Cancel stays false when events are off, so a call without events never stops early.
            bool Cancel = false;

            if (withEvents)
            {
                this.BeforeGraphicsDissociated(associatedGraphics, out Cancel);
            }

            if (Cancel)
            {
                return;
            }

            foreach (Graphic2D graphic in associatedGraphics)
            {
                // Compound members go to their own DissociateAll with false and skip the plain
                // Dissociate below.
                var compoundGraphic = graphic as AbsCompoundGraphic;
                if (compoundGraphic != null)
                {
                    compoundGraphic.DissociateAll(false);
                    continue;
                }

                graphic.Dissociate(false);
            }

            if (withEvents)
            {
                this.GraphicsDissociated(associatedGraphics);
            }
        }

        /// <summary>
        /// Gets the index of the matching graphic from Graphics collection.
        /// </summary>
        /// <param name="ID">Id of the graphic whose index need to be found.</param>
        /// <returns>The index of the matching graphic and -1 otherwise</returns>
        private int GetIndex(string ID)
        {
            // Compares each member's ID with string CompareTo and returns the first match, or -1
            // when there is none.
            for (int i = 0; i < _graphics.Count; i++)
            {
                if (_graphics[i].ID.CompareTo(ID) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
