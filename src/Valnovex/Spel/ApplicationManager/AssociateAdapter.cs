/*
 * Wraps a COM associate object, created for a connection id, so .NET callers can link plant items,
 * unlink them and run named service requests. Each public association overload checks its
 * arguments, confirms the wrapper is not disposed, and then calls one of the two full overloads
 * that invoke the COM Associate method. A nonzero return code becomes an SPELAssociateException
 * carrying the COM object's LastErrorMessage. The COM reference is the only shared state: Dispose
 * or the finalizer releases it and records who disposed it, and after that every member that calls
 * CheckIfDisposed throws ObjectDisposedException with that record.
 */
using System;
using InteropSPELBusinessInf;
using Valnovex.Spel.SpelItems;
using VBA;

namespace Valnovex.Spel.ApplicationManager
{
    internal class AssociateAdapter : Valnovex.Spel.BO.Common.IAssociate, System.IDisposable
    {
        #region Fields

        /// <summary>
        /// Starts false and is set to true by Dispose(bool); nothing resets it, so an adapter
        /// cannot be reused after disposal.
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Null until the first disposal. It is then filled by FillDisposeInfo and appended to the
        /// ObjectDisposedException message so the disposer can be traced.
        /// </summary>
        private String m_sDisposeInfo;

        /// <summary>
        /// Set once in the constructor and released and nulled in Dispose(bool). Every COM call in
        /// this class goes through this reference.
        /// </summary>
        private InteropSPELBusinessInf.IAssociate _ComAssociate;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// Dispose(bool) does not branch on its flag, so the same COM release also runs here, on
        /// the finalizer thread.
        /// </summary>
        ~AssociateAdapter()
        {
            Dispose(false);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Indicates if vb component is disposed.
        /// </summary>
        public bool Disposed
        {
            get
            {
                return disposed;
            }
        }

        /// <summary>
        /// The dispose information for disposed wrapper which can help
        /// clients figure out who is the culprit.
        /// </summary>
        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        private void FillDisposeInfo()
        {
            // Records the disposing thread's id and name, the local time and the full stack trace.
            // A thread with no name adds nothing after its label, because string concatenation
            // treats null as empty.
            m_sDisposeInfo =
                "Disposer Thread ID = " + System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
                "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
                "Disposer Time = " + System.DateTime.Now.ToString() + System.Environment.NewLine +
                "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        /// <summary>
        ///  Helper method to check whether the object is desposed.
        /// </summary>
        protected void CheckIfDisposed()
        {
            if (this.Disposed)
            {
                // The message pairs the standard text with the record taken at disposal, so the
                // failure names the earlier disposer and not only the current caller.
                String msg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;

                throw new System.ObjectDisposedException("AssociateAdapter", msg);
            }
        }

        void System.IDisposable.Dispose()
        {
            // The explicit IDisposable member forwards to the public Dispose so that both entry
            // points suppress finalization.
            this.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after the release, so a disposed adapter is not finalized again later.
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeat calls no-ops for the release and keeps the first disposer's
            // record.
            if (!disposed)
            {
                FillDisposeInfo();

                if (!object.ReferenceEquals(_ComAssociate, null))
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's count to zero, so
                    // any other .NET reference to this same COM object stops working too.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_ComAssociate);
                    _ComAssociate = null;
                }
            }

            disposed = true;
        }


        #endregion

        /// <summary>
        /// The connection id, which defaults to 0, is passed unchanged to
        /// Factory.CreateComAssociate; the ConnecionID property can change it later.
        /// </summary>
        public AssociateAdapter(int connectionId = 0)
        {
            _ComAssociate = Factory.CreateComAssociate(connectionId);
        }

        /// <summary>
        /// Full string overload. targetID may be empty only when direction is arDisassociate;
        /// currentParentID, duplicate and foreignConnectionID reach COM unchanged, and
        /// currentParentID is not checked.
        /// </summary>
        public void AssociateItems(String sourceID, String targetID, String sourceItemType, String targetItemType,
                                Valnovex.Spel.BO.Common.AssociateDirection direction, String currentParentID, bool duplicate, int foreignConnectionID)
        {
            if (String.IsNullOrEmpty(sourceID))
            {
                throw new ArgumentException("sourceID is null or empty.", "sourceID");
            }

            if (String.IsNullOrEmpty(targetID) && direction != Valnovex.Spel.BO.Common.AssociateDirection.arDisassociate)
            {
                throw new ArgumentException("targetID is null or empty.", "targetID");
            }

            if (String.IsNullOrEmpty(sourceItemType))
            {
                throw new ArgumentException("sourceItemType is null or empty.", "sourceItemType");
            }

            if (String.IsNullOrEmpty(targetItemType))
            {
                throw new ArgumentException("targetItemType is null or empty.", "targetItemType");
            }


            // Arguments are checked before disposal, so bad arguments on a disposed adapter raise
            // ArgumentException rather than ObjectDisposedException.
            CheckIfDisposed();

            // The cast maps the common direction enum onto the COM enum by underlying value, so
            // the two enums must keep the same numbers for each direction.
            int errCode = _ComAssociate.Associate(sourceID, targetID, (AssociateDirection)direction, sourceItemType, targetItemType, currentParentID, duplicate, foreignConnectionID);
            if (errCode != 0)
            {
                throw new SPELAssociateException(errCode, _ComAssociate.LastErrorMessage);
            }
        }

        /// <summary>
        /// Fills the defaults used by the shorter overloads: an empty parent id, no duplication and
        /// foreign connection 0.
        /// </summary>
        public void AssociateItems(String sourceID, String targetID, String sourceItemType, String targetItemType, Valnovex.Spel.BO.Common.AssociateDirection direction)
        {
            if (String.IsNullOrEmpty(sourceID))
            {
                throw new ArgumentException("sourceID is null or empty.", "sourceID");
            }

            if (String.IsNullOrEmpty(targetID) && direction != Valnovex.Spel.BO.Common.AssociateDirection.arDisassociate)
            {
                throw new ArgumentException("targetID is null or empty.", "targetID");
            }

            if (String.IsNullOrEmpty(sourceItemType))
            {
                throw new ArgumentException("sourceItemType is null or empty.", "sourceItemType");
            }

            if (String.IsNullOrEmpty(targetItemType))
            {
                throw new ArgumentException("targetItemType is null or empty.", "targetItemType");
            }

            CheckIfDisposed();

            AssociateItems(sourceID, targetID, sourceItemType, targetItemType, direction, String.Empty, false, 0);
        }

        /// <summary>
        /// Always uses arForward, so unlike the overloads that take a direction it never accepts an
        /// empty targetID.
        /// </summary>
        public void AssociateItems(String sourceID, String targetID, String sourceItemType, String targetItemType)
        {
            if (String.IsNullOrEmpty(sourceID))
            {
                throw new ArgumentException("sourceID is null or empty.", "sourceID");
            }

            if (String.IsNullOrEmpty(targetID))
            {
                throw new ArgumentException("targetID is null or empty.", "targetID");
            }

            if (String.IsNullOrEmpty(sourceItemType))
            {
                throw new ArgumentException("sourceItemType is null or empty.", "sourceItemType");
            }

            if (String.IsNullOrEmpty(targetItemType))
            {
                throw new ArgumentException("targetItemType is null or empty.", "targetItemType");
            }

            CheckIfDisposed();

            AssociateItems(sourceID, targetID, sourceItemType, targetItemType, Valnovex.Spel.BO.Common.AssociateDirection.arForward);
        }

        /// <summary>
        /// Item-based full overload. It sends the wrapped COM items and passes empty strings for
        /// both item types.
        /// </summary>
        public void AssociateItems(ISPELItem source, ISPELItem target, Valnovex.Spel.BO.Common.AssociateDirection direction, String currentParentID, bool duplicate, int foreignConnectionID)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "source is null.");
            }

            if (target == null)
            {
                throw new ArgumentNullException("target", "target is null.");
            }

            CheckIfDisposed();

            int errCode = _ComAssociate.Associate(source.wrappedISPItem, target.wrappedISPItem, (AssociateDirection)direction, String.Empty, String.Empty, currentParentID, duplicate, foreignConnectionID);
            if (errCode != 0)
            {
                throw new SPELAssociateException(errCode, _ComAssociate.LastErrorMessage);
            }
        }

        public void AssociateItems(ISPELItem source, ISPELItem target, Valnovex.Spel.BO.Common.AssociateDirection direction)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "source is null.");
            }

            if (target == null)
            {
                throw new ArgumentNullException("target", "target is null.");
            }

            CheckIfDisposed();

            // Forwards with the same defaults as the string overloads: an empty parent id, no
            // duplication and connection 0.
            AssociateItems(source, target, direction, String.Empty, false, 0);
        }

        public void AssociateItems(ISPELItem source, ISPELItem target)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "source is null.");
            }

            if (target == null)
            {
                throw new ArgumentNullException("target", "target is null.");
            }

            CheckIfDisposed();

            AssociateItems(source, target, Valnovex.Spel.BO.Common.AssociateDirection.arForward);
        }

        /// <summary>
        /// Reads and writes the COM object's ConnectionID directly; the adapter keeps no copy of
        /// its own.
        /// </summary>
        public int ConnecionID
        {
            get
            {
                CheckIfDisposed();

                return _ComAssociate.ConnectionID;
            }
            set
            {
                CheckIfDisposed();

                _ComAssociate.ConnectionID = value;
            }
        }

        /// <summary>
        /// Unlinks one item by calling Associate with direction arDisassociate, target id "0" and
        /// target type "PlantItem". currentParentID is passed as given and is not checked.
        /// </summary>
        public void Disassociate(ISPELItem item, String currentParentID)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }
            CheckIfDisposed();

            int errCode = _ComAssociate.Associate(item.wrappedISPItem, "0", AssociateDirection.arDisassociate, String.Empty, "PlantItem", currentParentID, false, 0);
            if (errCode != 0)
            {
                throw new SPELAssociateException(errCode, _ComAssociate.LastErrorMessage);
            }

        }

        /// <summary>
        /// Neither requestName nor inParams is checked; a null inParams sends an empty collection.
        /// The result is null when COM leaves outParams unset, otherwise a list of its values in
        /// collection order.
        /// </summary>
        public System.Collections.Generic.List<Object> ServiceRequest(String requestName, System.Collections.Generic.Dictionary<String, Object> inParams)
        {
            CheckIfDisposed();

            SpelUtilities.Collections.VB6CollectionWrapper<object> vb6Params = new SpelUtilities.Collections.VB6CollectionWrapper();
            if (!object.ReferenceEquals(inParams, null))
            {
                foreach (var key in inParams.Keys)
                {
                    // Each value is added under its dictionary key. The keys are unique, so the
                    // collection never receives the same key twice.
                    vb6Params.Add(inParams[key], key);
                }
            }

            VBA.Collection outParams = null;

            int errCode = _ComAssociate.ServiceRequest(requestName, vb6Params.WrappedCollection, ref outParams);
            if (errCode != 0)
            {
                throw new SPELAssociateException(errCode, _ComAssociate.LastErrorMessage);
            }

            System.Collections.Generic.List<Object> list = null;
            if (!object.ReferenceEquals(outParams, null))
            {                
                list = new System.Collections.Generic.List<Object>();
                // Enumerating a VBA Collection yields its values, not its keys, so the returned
                // list carries no parameter names.
                foreach (Object attribute in outParams)
                {                
                    list.Add(attribute);
                }
            }
            
            return list;

        }
    }
}
