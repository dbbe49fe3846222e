/*
 * One entry of the wrapper cache, tying a cache key to a .NET wrapper object that is held either
 * strongly or weakly. It links itself into the wrapper by setting the wrapper's non-public
 * CacheItem property through reflection. The owning IWrapperCache must be assigned through Cache
 * before Dispose. Dispose removes the key from that cache, drops the reference and, when asked,
 * disposes the wrapper by reflection as well. Weakly held wrappers can be collected, after which
 * WrapperObject returns null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Internal
{
    internal class CacheItem : MarshalByRefObject
    {
        #region Overrides


        /// <summary>
        /// A null lease means the remoting runtime does not expire this entry by lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion

        #region fields
        Object m_keyInCache = null;
        bool m_bStrongReferencedWrapper = false;
        Object m_oStrongReferencedWrapperObject = null;
        /// <summary>
        /// Used only when the wrapper is held weakly; the strong field is used otherwise.
        /// </summary>
        WeakReference m_oWeakReferencedWrappedObject = null;
        IWrapperCache m_oIWrapperCache = null;
        bool m_bDisposed = false;

        #endregion fields

        #region constructors

        internal CacheItem(Object keyInCache, bool strongReferencedWrapper, Object wrapperObject)
        {
            m_keyInCache = keyInCache;

            m_bStrongReferencedWrapper = strongReferencedWrapper;
            if (m_bStrongReferencedWrapper == false)
            {
                // The second argument asks for a long weak reference, which keeps tracking the
                // wrapper through finalization.
                m_oWeakReferencedWrappedObject = new WeakReference(wrapperObject, true);
            }
            else
            {
                m_oStrongReferencedWrapperObject = wrapperObject;
            }

            Type type = wrapperObject.GetType();
            BindingFlags flags = System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.NonPublic
                        | System.Reflection.BindingFlags.SetProperty;
            // Every wrapper type must expose a non-public instance CacheItem property;
            // WrapperApplication's internal one qualifies.
            PropertyInfo propInfo = type.GetProperty("CacheItem", flags);
            if (propInfo == null)
            {
                throw new Rad2dException("Wrapper [" + type.FullName + "] does not have CacheItem set property.");
            }
            object[] val = new object[1] { this };
            // Hands this entry to the wrapper, so the wrapper can reach its cache entry when it is
            // disposed.
            type.InvokeMember("CacheItem", flags, null, wrapperObject, val);
        }

        #endregion constructors

        #region properties

        internal Object KeyInCache
        {
            get
            {
                return m_keyInCache;
            }
            set
            {
                m_keyInCache = value;
            }
        }
        internal bool StrongReferencedWrapper
        {
            get
            {
                return m_bStrongReferencedWrapper;
            }
        }
        internal Object WrapperObject
        {
            get
            {
                Object obj = null;
                if (m_bStrongReferencedWrapper == false)
                {
                    // Returns null once the weakly held wrapper has been collected; callers must
                    // treat that as a dead entry.
                    obj = m_oWeakReferencedWrappedObject.Target;
                    if (obj == null)
                    {
                        if (m_keyInCache != null)
                        {
                            Debug.Print("Dead - " + m_keyInCache);
                        }
                        else
                        {
                            Debug.Print("Dead");
                        }
                    }
                }
                else
                {
                    obj = m_oStrongReferencedWrapperObject;
                }
                return obj;
            }
        }
        internal IWrapperCache Cache
        {
            get
            {
                return m_oIWrapperCache;
            }
            set
            {
                m_oIWrapperCache = value;
            }
        }
        #endregion properties

        internal static long GenerateUniqueSystemId()
        {
            // Takes the first eight bytes of a new GUID as a 64-bit number.
            var id = Guid.NewGuid().ToByteArray();
            var l = BitConverter.ToInt64(id, 0);
            return l;
        }

        #region methods

        internal virtual void Dispose(bool bDisposeWrapper)
        {
            if (m_bDisposed == false)
            {
                // Removes the entry while the key is still set; Cache must have been assigned,
                // since it is dereferenced here.
                m_oIWrapperCache.Remove(KeyInCache);
                m_oIWrapperCache = null;
                m_keyInCache = null;
                Object obj = null;
                if (m_bStrongReferencedWrapper == false)
                {
                    obj = m_oWeakReferencedWrappedObject.Target;
                    if (obj != null)
                    {
                        // Clearing the target makes later reads of WrapperObject return null.
                        m_oWeakReferencedWrappedObject.Target = null;
                    }
                }
                else
                {
                    obj = m_oStrongReferencedWrapperObject;
                    m_oStrongReferencedWrapperObject = null;
                }

                if (obj != null)
                {
                    if (bDisposeWrapper == true)
                    {//Set wrapper CacheItem to null so the wrapper will not call us back.
                        Type type = obj.GetType();
                        const BindingFlags flags = System.Reflection.BindingFlags.Instance
                                    | System.Reflection.BindingFlags.NonPublic
                                    | System.Reflection.BindingFlags.SetProperty;
                        type.InvokeMember("CacheItem", flags, null, obj, new object[1] { null });

                        //Dispose the Wrapper.
                        MethodInfo methodInfo = null;
                        // A wrapper implementing IDisposable is disposed through the interface
                        // method. Otherwise a parameterless instance Dispose of any visibility is
                        // looked up, which matches WrapperApplication's internal Dispose() and not
                        // its private Dispose(bool).
                        Type InterfaceType = type.GetInterface("IDisposable");
                        if (InterfaceType == null)
                        {
                            const BindingFlags flags2 = System.Reflection.BindingFlags.Instance
                            | System.Reflection.BindingFlags.Public
                            | System.Reflection.BindingFlags.NonPublic
                            | System.Reflection.BindingFlags.InvokeMethod;
                            methodInfo = type.GetMethod("Dispose", flags2, null, new Type[] { }, null);
                        }
                        else
                        {
                            methodInfo = InterfaceType.GetMethod("Dispose");
                        }
                        try
                        {
                            if (methodInfo == null)
                            {
                                // A wrapper without a usable Dispose makes this call throw after
                                // the cache entry has already been removed.
                                throw new Rad2dException("Wrapper [" + type.FullName + "] does not support Dispose method.");
                            }
                            methodInfo.Invoke(obj, null);
                        }
                        finally
                        {
                            InterfaceType = null;
                            methodInfo = null;
                            type = null;
                        }
                    }
                    obj = null;
                }
                // Set last, so a second call after a completed Dispose does nothing.
                m_bDisposed = true;
            }
        }
        #endregion methods
    }
}
