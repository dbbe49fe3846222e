/*
 * Wraps the engine's host application COM object and hands out the RADApplication wrapper for it,
 * which is created on first use and then kept. The wrapper cache links it to a CacheItem through
 * the CacheItem property. On Dispose it disposes the application wrapper, detaches from the cache
 * and finally releases the COM object.
 */
using System;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	public class WrapperApplication : RADObject
	{
		#region fields
        Object m_oComRadWrapperApplication = null;
		Application m_oApplication = null;
        Internal.CacheItem m_oCacheItem = null;
        bool m_bDisposed = false;
		#endregion fields

		#region constructors
        public WrapperApplication(Object wrapperApplication)
		{
			m_oComRadWrapperApplication = wrapperApplication;
		}
		#endregion constructors

        private Object ComRadWrapperApplication
		{
			get
			{
				if (m_oComRadWrapperApplication == null)
				{
					throw new Rad2dStalePointerException("The underlying COM WrapperApplication object is invalid/stale.");
				}
				return m_oComRadWrapperApplication;
			}
		}

        internal Internal.CacheItem CacheItem
        {
            get
            {
                return m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }

        /// <summary>
        /// Compares object references, so it matches only when the very same runtime-callable
        /// wrapper is passed in.
        /// </summary>
        internal bool EqualsInnerComObject(Object oComWrapperApplication)
        {
            bool equal = false;

            if (m_oComRadWrapperApplication == oComWrapperApplication)
            {
                equal = true;
            }
            return equal;
        }

        /// <summary>
        /// The .NET wrapper of an engine object (add-ins ask it of the application they were given);
        /// a wrapper passed in is its own.
        /// </summary>
        public void GetWrapperFromRADObject(object radObject, out object wrapper)
        {
            wrapper = radObject is RADObject ? radObject : InteropUtils.COMToNetWrapper(radObject);
        }

		#region public properties
		public Application RADApplication
		{
			get
			{
				bool bIsLogging = m_log.IsLogging();
				if (bIsLogging == true)
				{
					m_log.LogFunctionStart("WrapperApplication.RADApplication", this, 1);
				}
				// Created once from the COM object and reused; after Dispose, the stale-pointer
				// check in ComRadWrapperApplication throws if it has to be created again.
				if (m_oApplication == null)
				{
					m_oApplication = ApplicationStarter.GetRADApplication(ComRadWrapperApplication);
				}
				if (bIsLogging == true)
				{
					m_log.LogParameter("Return", m_oApplication);
					m_log.LogFunctionEnd("WrapperApplication.RADApplication");
				}
				return m_oApplication;
			}
		}

		#endregion public properties

		internal void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool bDisposing)
		{
			if (m_bDisposed == false)
			{
				if (bDisposing == true)
				{
					if (m_oApplication != null)
					{
						m_oApplication.Dispose();
						m_oApplication = null;
					}
				}
                if (m_oCacheItem != null)
                {
                    // Passing false removes this wrapper from the cache without the cache item
                    // calling Dispose on this wrapper again.
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                int refCount = -1;
                if (m_oComRadWrapperApplication != null)
                {
                    // Released after the cache entry is gone, so the cache no longer holds this
                    // wrapper when its COM object is released.
                    refCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadWrapperApplication);
                    m_oComRadWrapperApplication = null;
                }

				m_bDisposed = true;
			}
		}
	}
}
