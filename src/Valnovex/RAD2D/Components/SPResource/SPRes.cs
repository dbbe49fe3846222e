/*
 * Wraps a COM resource object so .NET callers can read localized strings, bitmaps and icons from
 * it. Setting SPCompName forwards the name to the COM object and caches the value it reports back.
 * The bitmap getters check that cache and return null until a component is set. Bitmap and icon
 * getters take the native handle the COM call returns and build System.Drawing objects from it.
 * Dispose or the finalizer releases the COM object once, after which the field holding it is null.
 */
#region Using directives

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.Components.SPResource;

#endregion

namespace Valnovex.RAD2D.Components.SPResource
{
    public class SPRes : IDisposable
    {
        /// <summary>
        /// The wrapped COM object, created in the constructor and set to null once released.
        /// </summary>
        private SPResClass m_SPResource;
        /// <summary>
        /// Component name as read back from the COM object after SPCompName is set; it is null
        /// until then, and the bitmap getters treat null as not set.
        /// </summary>
        private string m_strSPCompName;
        /// <summary>
        /// Guards Dispose so FinalReleaseComObject runs at most once.
        /// </summary>
        private bool   m_bDisposed;
        
        // Properties
        public string	AppPath
        {
            get{ return m_SPResource.AppPath; }
            set { m_SPResource.AppPath = value; }
        }
        
        public string	Error
        {
            get { return m_SPResource.Error; }
        }

        public string	FullName
        {
            get
            {
                try
                {
                    if(null == m_strSPCompName)
                    {
                        throw new Exception("Resource object not set");
                    }
                }
                catch (Exception except)
                {
                    except.ToString();
                }
                return m_SPResource.FullName;
            }
        }

        public int		Locale
        {
            get { return m_SPResource.Locale; }
            set { m_SPResource.Locale = value; }
        }

        public int		ResourceHandle
        {
            get 
            {
                try
                {
                    if(null == m_strSPCompName)
                    {
                        throw new Exception("Resource object not set");
                    }
                }
                catch (Exception except)
                {
                    except.ToString();
                    throw;
                }
                return m_SPResource.ResourceHandle;
            }
        }

        public string	SPCompName
        {
            get { return m_SPResource.SPCompName; }
            set 
            { 
                m_SPResource.SPCompName = value;
                // Reads the name back from the COM object rather than storing value, so the cache
                // holds whatever the object reports.
                m_strSPCompName = m_SPResource.SPCompName;
            }
        }

        public int      SetAppInstanceHandle
        {
            set { m_SPResource.SetAppInstanceHandle = value; }
        }

        // Methods
        public SPRes() : base()
        {
            m_SPResource = new SPResClass();
            
        }

        ~SPRes()
        {
            // Runs only when Dispose was not called, since Dispose suppresses finalization.
            Dispose(false);
        }

        public Image GetBitmapByID(int resID)
        {
            Image oBitmap = null;

            try
            {
                if(null == m_strSPCompName)
                {
                    throw new Exception("Resource object not set");
                }
                // The Handle of the returned object is a native bitmap handle, cast to IntPtr for
                // FromHbitmap.
                IntPtr pHBitmap = (IntPtr)m_SPResource.get_GetBitmapByID(resID).Handle;
                oBitmap = Image.FromHbitmap(pHBitmap);
            }
            catch (Exception except)
            {
                except.ToString();
            }

            // Any failure, including no component set, leaves oBitmap null, so callers get null
            // instead of an exception.
            return oBitmap;
        }

        public Image GetBitmapByName(string lpBitmapName)
        {
            Image oBitmap = null;
            try
            {
                if(null == m_strSPCompName)
                {
                    throw new Exception("Resource object not set");
                }
                IntPtr pHBitmap = (IntPtr)m_SPResource.get_GetBitmapByName(lpBitmapName).Handle;
                oBitmap = Image.FromHbitmap(pHBitmap);
            }
            catch (Exception except)
            {
                except.ToString();
            }

            return oBitmap;
        }       

        public Icon GetIconByID(int resID)
        {

            // Unlike the bitmap getters, there is no component check or catch here, so a COM
            // failure reaches the caller.
            IntPtr pHIcon = (IntPtr)m_SPResource.get_GetIconByID(resID).Handle;
            // Icon.FromHandle wraps the handle without taking ownership of it.
            Icon oIcon = Icon.FromHandle(pHIcon);

            return oIcon;
        }

        public Icon GetIconByName(string lpIconName)
        {

            IntPtr pHIcon = (IntPtr)m_SPResource.get_GetIconByName(lpIconName).Handle;
            Icon oIcon = Icon.FromHandle(pHIcon);

            return oIcon;
        }

        public string GetString(int resID)
        {
            // Passes the ID straight to the COM object and returns its string unchanged.
            return m_SPResource.get_GetString(resID);
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is no longer needed once the COM reference is released here.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the Dispose and finalizer paths do the same work; bDisposing does not change what
        /// happens.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (null != m_SPResource)
                {
                    // FinalReleaseComObject drops every reference count on the runtime wrapper at
                    // once, not just one.
                    Marshal.FinalReleaseComObject(m_SPResource);
                    m_SPResource = null;
                }

                m_bDisposed = true;
            }
        }
    }
}
