/*
 * Wraps the list control's item collection and hands out one managed IgrListItem for each item
 * added through it. The wrappers are kept in a dictionary keyed by the interop item. Add creates a
 * wrapper and stores the pair. The two indexers fetch the interop item by key or by position and
 * return the stored wrapper. Remove and Clear drop entries as items leave the control. Every
 * public member logs its start, parameters and end when logging was on at construction, and passes
 * any exception to Logger.HandleRADError rather than letting it reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Interop.Components.SPTools;
using RADLogger = Valnovex.RAD2D.Components.ErrorLogger.Logger;

namespace Valnovex.RAD2D.Components.SPTools
{
    public class IgrListItems
    {
        #region members

        /// <summary>
        /// Interop collection behind this wrapper; every call to the control goes through
        /// ComRadObject rather than through this field directly.
        /// </summary>
        private IgrListItems412 m_IgrListItems;
        /// <summary>
        /// Throws InvalidOperationException once the field is null; since callers read it inside
        /// their try blocks, that error is reported through HandleRADError instead of reaching the
        /// caller.
        /// </summary>
        private IgrListItems412 ComRadObject
        {
            get
            {
                if (m_IgrListItems == null)
                {
                    throw new InvalidOperationException("The underlying COM ListItem object is invalid/stale.");
                }
                return m_IgrListItems;
            }
            set
            {
                m_IgrListItems = value;
            }
        }

        /// <summary>
        /// Pairs each interop item created by Add with its wrapper, so repeated lookups of the same
        /// item return the same IgrListItem; items already in the control but not added through Add
        /// have no entry here.
        /// </summary>
        private Dictionary<IgrListItem412, IgrListItem> m_oMapListItem;

        private bool m_bDisposed;
        /// <summary>
        /// Read once in the constructor, so switching logging on or off later does not change what
        /// this instance writes.
        /// </summary>
        private bool m_bIsLogging;

        #endregion members

        #region constructor and destructor

        /// <summary>
        /// Built by IgrListView.ListItems from the control's own collection on first access.
        /// </summary>
        internal IgrListItems(IgrListItems412 listItems)
        {
            this.ComRadObject = listItems;
            m_oMapListItem = new Dictionary<IgrListItem412, IgrListItem>();
            m_bIsLogging = RADLogger.m_log.IsLogging();
        }

        /// <summary>
        /// Finalizer path; Dispose(false) does the same work as Dispose(true), including disposing
        /// the child wrappers.
        /// </summary>
        ~IgrListItems()
        {
            Dispose(false);
        }

        #endregion constructor and destructor

        #region Dispose and private Dispose functions

        /// <summary>
        /// Disposes the wrappers and suppresses finalization so the finalizer does not repeat the
        /// same work.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            // The flag makes repeated calls no-ops; afterwards the dictionary is null, so members
            // that touch it fail and report through HandleRADError.
            if (!m_bDisposed)
            {
                foreach(IgrListItem412 oInteropChild in m_oMapListItem.Keys)
                {
                    IgrListItem oChild = m_oMapListItem[oInteropChild];
                    oChild.Dispose();
                }
                m_oMapListItem = null;
            }

            m_bDisposed = true;
        }

        #endregion Dispose and private Dispose functions

        #region properties

        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListItems.Count", this, 1);
                }

                // Stays 0 when the control call fails and HandleRADError returns, so a failure
                // reads as an empty collection.
                int ret = 0;
                try
                {
                    ret = this.ComRadObject.Count;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListItems.Count wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", "System.Int32", ret.ToString());
                    RADLogger.m_log.LogFunctionEnd("IgrListItems.Count");
                }

                return ret;
            }
        }

        public IgrListItem this[string key]
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListItems.this", this, 1);
                    RADLogger.m_log.LogParameter("In", "System.String", key);
                }
                // Checked before the try block, so a null key throws straight to the caller
                // instead of going through HandleRADError.
                if (key == null)
                {
                    throw new InvalidOperationException( "IgrListItems.this, Index should not be null");
                }

                IgrListItem oItemTemp = null;
                try
                {
                    // Succeeds only when the item the control returns is a key stored by Add;
                    // otherwise the InvalidOperationException below is reported through
                    // HandleRADError and, if that returns, the getter returns null.
                    IgrListItem412 oRetItemTemp = this.ComRadObject[key];

                    if (oRetItemTemp != null && m_oMapListItem.ContainsKey(oRetItemTemp))
                    {
                        oItemTemp = m_oMapListItem[oRetItemTemp];
                    }
                    else
                    {
                        throw new InvalidOperationException("ListItem does not exist");
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListItems.this wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", oItemTemp);
                    RADLogger.m_log.LogFunctionEnd("IgrListItems.this");
                }

                return oItemTemp;
            }
        }

        public IgrListItem this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogFunctionStart("IgrListItems.this", this, 1);
                    RADLogger.m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                IgrListItem oItemTemp = null;
                try
                {
                    // Same lookup as the string indexer, but by position; GetEnumerator passes
                    // positions starting at 1.
                    IgrListItem412 oRetItemTemp = this.ComRadObject[index];

                    if (oRetItemTemp != null && m_oMapListItem.ContainsKey(oRetItemTemp))
                    {
                        oItemTemp = m_oMapListItem[oRetItemTemp];
                    }
                    else
                    {
                        throw new InvalidOperationException("ListItem does not exist");
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in IgrListItems.this wrapper method");
                }

                if (m_bIsLogging)
                {
                    RADLogger.m_log.LogParameter("Out", oItemTemp);
                    RADLogger.m_log.LogFunctionEnd("IgrListItems.this");
                }

                return oItemTemp;
            }
        }

        #endregion properties

        #region methods

        public void Clear()
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListItems.Clear", this, 0);
            }

            try
            {
                // The control is cleared first; if that call throws, no wrapper is disposed and
                // the dictionary is left as it was.
                this.ComRadObject.Clear();
                foreach (IgrListItem412 oInteropChild in m_oMapListItem.Keys)
                {
                    IgrListItem oChild = m_oMapListItem[oInteropChild];
                    oChild.Dispose();
                }
                m_oMapListItem.Clear();
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListItems.Clear wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListItems.Clear");
            }
        }

        public void Remove(int Index)
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListItems.Remove", this, 1);
                RADLogger.m_log.LogParameter("In", "System.Int32", Index.ToString());
            }

            try
            {
                // The map entry goes first, found through the item currently at that position; if
                // that lookup throws, the control item is not removed either.
                IgrListItem412 oInteropChild = this.ComRadObject[Index];
                IgrListItem oChild;
                m_oMapListItem.TryGetValue(oInteropChild, out oChild);
                m_oMapListItem.Remove(oInteropChild);
                this.ComRadObject.Remove(Index);
                if (oChild != null)
                {
                    oChild.Dispose();
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListItems.Remove wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListItems.Remove");
            }
        }

        public void Remove(string key)
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListItems.Remove", this, 1);
                RADLogger.m_log.LogParameter("In", "System.String", key);
            }

            try
            {
                // Same order as the positional Remove: first the entry for the item under this
                // key, then the control removes that item.
                IgrListItem412 oInteropChild = this.ComRadObject[key];
                IgrListItem oChild;
                m_oMapListItem.TryGetValue(oInteropChild, out oChild);
                m_oMapListItem.Remove(oInteropChild);
                this.ComRadObject.Remove(key);
                if (oChild != null)
                {
                    oChild.Dispose();
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListItems.Remove wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionEnd("IgrListItems.Remove");
            }
        }

        public IgrListItem Add( string Key=null, string Text=null, Application ApplObject=null)
        {
            if (m_bIsLogging)
            {
                RADLogger.m_log.LogFunctionStart("IgrListItems.Add", this, 3);
                RADLogger.m_log.LogParameter("In", "System.String", Key);
                RADLogger.m_log.LogParameter("In", "System.String", Text);
                RADLogger.m_log.LogParameter("In", ApplObject);
            }

            IgrListItem oRetItemTemp = null;
            try
            {
                // The first argument to the control's Add is always null; Key, Text and ApplObject
                // are optional and pass through as given.
                IgrListItem412 oChildTemp = this.ComRadObject.Add(null, Key, Text, ApplObject);
                oRetItemTemp = new IgrListItem(oChildTemp);
                // Recording the pair here is what lets the indexers later find this wrapper again.
                m_oMapListItem.Add(oChildTemp, oRetItemTemp);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in IgrListItems.Add wrapper method");
            }

            if (m_bIsLogging)
            {
                RADLogger.m_log.LogParameter("Out", oRetItemTemp);
                RADLogger.m_log.LogFunctionEnd("IgrListItems.Add");
            }

            return oRetItemTemp;
        }

        public IEnumerator GetEnumerator()
        {
            // Count is read once, so the loop covers only the items present when enumeration
            // starts, with positions running from 1. For example, three items yield this[1],
            // this[2] and this[3]. Any item without a map entry comes back as null if
            // HandleRADError returns.
            int count = this.Count;
            for (int i = 0; i < count; i++)
            {
                yield return this[i + 1];
            }
        }
        #endregion methods
    }
}
