/*
 * Holds the untyped COM document-storage object that custom and symbolic function code receives,
 * and hands it back to other wrapper calls through ComfromNet. The constructor rejects null, the
 * private ComRadObject getter throws a stale-pointer exception once the reference is gone, and
 * Dispose or the finalizer releases it with FinalReleaseComObject only once.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents the means of communication between code in the RAD custom DLL and the interface of the item being modified. 
    /// The doc storage passed into a symbolic functions processing function gives the application front end access to that symbols native interface.
    /// 
    /// This class can not be instantiated by consumer.
    /// </summary>
    /// <seealso cref="Valnovex.RAD2D.RADCustomFunctions"/>
    /// <seealso cref="Valnovex.RAD2D.SymbolicFunctions"/>
    public class DocStorage : RADObject
    {
        /// <summary>
        /// COM object type
        /// </summary>
        private object m_oComDocStorage = null;

        /// <summary>
        /// Prevents multiple dispose calls
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Initializes a new instance of the class named DocStorage
        /// Represents the means of communication between code in the RAD custom DLL and the interface of the item being modified. 
        /// The doc storage passed into a RAD custom Function processing function gives the application front end access to that symbols native interface.
        /// </summary>
        /// <param name="oComDocStorage">
        /// The integral com object
        /// </param>
        /// <seealso cref="Valnovex.RAD2D.RADCustomFunctions"/>
        /// <seealso cref="Valnovex.RAD2D.SymbolicFunctions"/>
        internal DocStorage(object oComDocStorage)
        {
            // Null is refused with ArgumentNullException here, so until Dispose runs the stored
            // reference is always non-null.
            if (oComDocStorage == null) throw new System.ArgumentNullException("Docstorage");
            m_oComDocStorage = oComDocStorage;
        }

        /// <summary>
        /// Destructor releases underlying COM pointers.
        /// </summary>
        ~DocStorage()
        {
            //clean up the managed resources belonging to this object
            Dispose(false);
        }

        /// <summary>
        /// Returns the integral com object reference.
        /// </summary>
        private object ComRadObject
        {
            get
            {
                // Only Dispose sets the field back to null, so this throw marks use after release.
                if (m_oComDocStorage == null)
                {
                    throw new Rad2dStalePointerException("Docum ent storage is invalid/stale.");
                }
                return m_oComDocStorage;
            }
        }

        /// <summary>
        /// Returns integral com object
        /// </summary>
        /// <returns>
        /// The integral com object
        /// </returns>
        internal override object ComfromNet()
        {
            // Returns the raw COM reference for passing into other COM calls; it stays owned by
            // this wrapper and becomes unusable after Dispose.
            return ComRadObject;
        }

        /// <summary>
        /// Releases object.
        /// </summary>
        internal void Dispose()
        {
            //clean up the managed resources belonging to this object
            Dispose(true);

            //clean up the unmanaged resources belonging to this object
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases object.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            // The flag makes repeat calls do nothing. bDisposing is not consulted, so explicit
            // disposal and finalization release the same COM reference.
            if (m_bDisposed==false)
            {
                if (m_oComDocStorage != null)
                {
                    int iReleaseCount;
                    // Forces the reference count held by the runtime callable wrapper to zero; the
                    // return value is unused.
                    iReleaseCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComDocStorage);
                    m_oComDocStorage = null;
                }
                m_bDisposed = true;
            }
            
        }
    }
}
