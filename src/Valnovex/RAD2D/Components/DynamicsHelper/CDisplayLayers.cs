/*
 * Stores an ordered list of display layer names and answers whether an object's Layer member
 * matches one of them, with an empty list matching everything. Every public member follows one
 * pattern: it logs entry and inputs when m_bIsLogging is set, does the work inside a try, passes
 * any exception to HandleRADError, and then logs the result and exit. Enumeration reads Count once
 * and then goes through the indexer, so each item is logged and checked for null. Dispose releases
 * the list once and is guarded against repeat calls.
 */
namespace Valnovex.RAD2D.Components.DynamicsHelper
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Valnovex.RAD2D.Exceptions;

    /// <summary>
    /// Holds displayLayers in the Collection class.
    /// </summary>
    public class CDisplayLayers : RADObject , IEnumerable<string> , IEnumerable
    {
        /// <summary>
        /// Collection holding the display layer names.
        /// </summary>
        private Collection<string> m_oDisplayLayersCol;

        /// <summary>
        /// Flag for Disposing the collection object;
        /// </summary>
        private bool m_bDisposed;

        /// <summary>
        /// Initialises the collection.
        /// </summary>
        internal CDisplayLayers()
        {
            // The list keeps insertion order and, being a Collection<string>, accepts duplicate
            // and null names.
            m_oDisplayLayersCol = new Collection<string>();
        }

        /// <summary>
        /// Make sure the Dispose() has been called. If not this will call Dispose()
        /// </summary>
        ~CDisplayLayers()
        {
            // Runs only when Dispose() was not called, since Dispose() removes the object from the
            // finalization queue.
            Dispose(false);
        }

        /// <summary>
        /// Adds the string in Collection
        /// </summary>
        /// <param name="strLayerName">string</param>
        public void Add(string strLayerName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDisplayLayers.Add", this, 1);
                m_log.LogParameter("In", "System.String", strLayerName);
            }
            try
            {
                // No check for duplicates or null is made; a stored null name later makes the
                // indexer raise RAD2dNullReturned.
                m_oDisplayLayersCol.Add(strLayerName);
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in CDisplayLayers.Add object to collection.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CDisplayLayers.Add");
            }
        }

        /// <summary>
        /// Clears the displaylayers collection.
        /// </summary>
        public void Clear()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDisplayLayers.Clear", this, 1);
            }
            try
            {
                // The null check keeps Clear from failing once Dispose has set the list to null.
                if (m_oDisplayLayersCol != null)
                {
                    m_oDisplayLayersCol.Clear();
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in CDisplayLayers.Clear. Failec to clear the collection.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CDisplayLayers.Clear");
            }
        }

        /// <summary>
        /// Gets the count of the string layer collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Starts at 0 so that, if the read fails and HandleRADError returns, 0 is logged
                // and returned.
                int intCount = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CDisplayLayers.Count", this, 1);
                }
                try
                {
                    intCount = m_oDisplayLayersCol.Count;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc, "Error in CDisplayLayers.Count");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.Int32", intCount.ToString());
                    m_log.LogFunctionEnd("CDisplayLayers.Count");
                }
                return intCount;
            }
        }

        /// <summary>
        /// Find whether the string Layer is existed in the collection.
        /// </summary>
        /// <param name="obj">Layer name to be searched in the collection</param>
        /// <returns>True, if found, Fals otherwise</returns>
        public bool Find(object obj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDisplayLayers.Find", this, 1);
                m_log.LogParameter("In", obj);
            }
            dynamic layer = obj;
            bool bFound = false;
            try
            {
                // An empty list means no filter, so every object matches and obj is never read,
                // even when it is null.
                if (m_oDisplayLayersCol.Count == 0)
                {
                    bFound = true;
                }
                else
                {
                    bFound = false;
                    for (int intIndex = 0; intIndex < m_oDisplayLayersCol.Count; intIndex++)
                    {
                        // Late-bound: obj must expose a Layer member at run time, otherwise the
                        // binder exception goes to HandleRADError and false is returned if the
                        // handler returns. With the list {A, B} and obj.Layer equal to B, the
                        // match is found at index 1 and the loop stops.
                        if (layer.Layer == m_oDisplayLayersCol[intIndex])
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "CDisplayLayers.Find ");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Boolean", bFound.ToString());
                m_log.LogFunctionEnd("CDisplayLayers.Find");
            }
            return bFound;
        }

        /// <summary>
        /// Gets the layer in the indexed location.
        /// </summary>
        public string this[int intIndex]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DisplayLayers.this", this, 2);
                    m_log.LogParameter("In", "object", intIndex.ToString());
                }
                // A negative index is rejected before the try, so this exception reaches the
                // caller directly rather than through HandleRADError.
                if (intIndex < 0)
                {
                    throw new RAD2dInvalidInput("DisplayLayers.this, Index should be >= 0", m_log);
                }
                string strLayer = null;
                try
                {
                    // An index at or past Count makes the Collection throw, and that error goes to
                    // HandleRADError like the null case below; if the handler returns, null is
                    // returned.
                    strLayer = m_oDisplayLayersCol[intIndex];
                    if (strLayer == null)
                    {
                        throw new RAD2dNullReturned("DisplayLayers.this[" + intIndex.ToString() + "] failed to return string.", m_log);
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc, "Error in getting DisplayLayers.this object ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strLayer);
                    m_log.LogFunctionEnd("DisplayLayers.this");
                }
                return strLayer;
            }
        }

        /// <summary>
        /// Disposes the collection.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            // Take yourself off than Garbage Collector's finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method will be called only once by 
        /// either Dispose() or A destructor call the non-arguement method Dispose()  
        /// </summary>
        /// <param name="bDisposing">true, if method is called from Dispose(), False when called from  Destructor</param>
        private void Dispose(bool bDisposing)
        {
            // The flag makes later calls do nothing, so Dispose() and the finalizer together
            // release the list only once.
            if (!m_bDisposed)
            {
                if (m_oDisplayLayersCol != null)
                {
                    m_oDisplayLayersCol.Clear();
                    // After this, only Clear still tolerates the missing list; the other members
                    // hand the resulting error to HandleRADError.
                    m_oDisplayLayersCol = null;
                }
                m_bDisposed = true;
            }
        }


        /// <summary>
        /// Gets the IEnumerator.
        /// </summary>
        /// <returns>IEnumerator object.</returns>
        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            // Count is read once, so items added during enumeration are not visited and removed
            // ones make the indexer report an error; each item goes through the indexer with its
            // logging and null check.
            int intCount = Count;
            for (int intIndex = 0; intIndex < intCount; intIndex++)
            {
                string strLayer = this[intIndex];
                yield return strLayer;
            }
        }

        /// <summary>
        /// Gets the IEnumerator.
        /// </summary>
        /// <returns>IEnumerator object.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Same walk as the generic enumerator, kept separate for the non-generic IEnumerable.
            int intCount = Count;
            for (int intIndex = 0; intIndex < intCount; intIndex++)
            {
                string strLayer = this[intIndex];
                yield return strLayer;
            }
        }
    }
}
