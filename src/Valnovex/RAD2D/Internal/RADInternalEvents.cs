using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Internal
{
    class RADInternalEvents
    {
        #region InitializeMethods
        /// <summary>
        /// Subscribes the handlers below to the bridge's private events, so the engine's
        /// notifications reach the wrapper cache.
        /// </summary>
        internal static void InitializeMethods()
        {
            Interop.RADNetBridge._IBridgeNetPrivateEvents_Event bridgeEvents = ApplicationStarter.m_IBridgeNetPrivateEvent;
            bridgeEvents.SheetDelete += SheetDelete;
            bridgeEvents.RADNotifyDelete += RADNotifyDelete;
            bridgeEvents.DocumentSaveAs += DocumentSaveAs;
            bridgeEvents.DocumentClose += CleanupDocumentCache;
            bridgeEvents.ExitInstance += ExitInstance;
        }
        #endregion

        #region SheetDelete
        /// <summary>
        /// Handle SheetDelte Notification from server. This removes the Sheet wrapper object from the cache, which was created for the document.
        /// </summary>
        /// <param name="SheetKey">RAD will send </param>
        internal static void SheetDelete(string SheetKey, long lDocumentPtr)
        {
            Sheet wrapperSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(SheetKey, lDocumentPtr.ToString());

            if (wrapperSheet != null)
            {
                wrapperSheet.Dispose();

                wrapperSheet = null;
            }
        }
        #endregion



        #region RADNotifyDelete
        /// <summary>
        /// Loops thru the deleted object list and dirsses the wrapper.
        /// </summary>
        /// <param name="pDeletedObjs">An unsafe array of deleted object keys from Interop</param>
        /// <param name="lKeyCount">Number of array elements</param>
        /// <param name="lDocumentPtr">The document from which we delete the cache objects</param>
        internal static void RADNotifyDelete(ref object pDeletedObjs, int lKeyCount, long lDocumentPtr)
        {
            string[] goodList = new string[0];

            goodList = (string[])pDeletedObjs;

            foreach (string unmanagedKey in goodList)
            {
                if (unmanagedKey == null)
                {
                    continue;
                }

                object lastWrapper = ApplicationStarter.WrapperCacheManager.GetWrappedObject(unmanagedKey, lDocumentPtr.ToString());
                if (lastWrapper != null)
                {
                    Type wrapperType = lastWrapper.GetType();
                    System.Reflection.MethodInfo disposeMethod = null;

                    Type disposableInterfaceType = wrapperType.GetInterface("IDisposable");
                    if (disposableInterfaceType == null)
                    {
                        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
                        disposeMethod = wrapperType.GetMethod("Dispose", flags, null, new Type[0], null);
                    }
                    else
                    {
                        disposeMethod = disposableInterfaceType.GetMethod("Dispose");
                    }

                    try
                    {
                        if (disposeMethod == null)
                        {
                            throw new Rad2dException("Wrapper [" + wrapperType.FullName + "] does not support Dispose method.");
                        }

                        disposeMethod.Invoke(lastWrapper, null);
                    }
                    finally
                    {
                        disposableInterfaceType = null;
                        disposeMethod = null;
                        wrapperType = null;
                        lastWrapper = null;
                    }
                }
            }
        }
        #endregion


        #region DocumentSaveAs
        /// <summary>
        /// Handle document saveAs event. Make sure the caching is taken care of, so that no surprises later.
        /// This can get into issues on the object cleanup as the OldMoniker of the document may act as the key for the RADDocument object
        /// </summary>
        /// <param name="lOldDocumentKey">Old Document Identifyer</param>
        /// <param name="lNewDocumentKey">New Document Identifyer</param>
        internal static void DocumentSaveAs(long lOldDocumentKey, long lNewDocumentKey)
        {
            if (lNewDocumentKey <= 0 || lOldDocumentKey <= 0)
            {
                throw new Rad2dException("DocumentSaveAs event did not pass correct document information");
            }

            Document radDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(lOldDocumentKey.ToString(), lOldDocumentKey.ToString());
            if (radDocument == null)
            {
                throw new Rad2dException("Could not find document being saved in the cache");
            }

            ApplicationStarter.WrapperCacheManager.UpdateDocumentCacheItem(lOldDocumentKey, lNewDocumentKey);

            radDocument.DocumentCacheKey = lNewDocumentKey.ToString();
        }
        #endregion

        #region CacheCleanup
        /// <summary>
        /// Cleanup cache for a specified document. This should be called on Document Close rather than DocumenDelete so that
        /// all references to document cache are removed prior to shutdown.
        /// </summary>
        /// <param name="lDocumentPtr">Pointer to RAD Document being closed</param>
        internal static void CleanupDocumentCache(long lDocumentPtr)
        {
            if (lDocumentPtr <= 0)
            {
                throw new Rad2dException("DocumentClose event did not pass correct document information");
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();

            Document radDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(lDocumentPtr.ToString(), lDocumentPtr.ToString());
            try
            {
                if (radDocument != null)
                {
                    radDocument.Dispose();
                }
            }
            catch
            {
                radDocument = null;
            }
        }
        #endregion

        #region ExitInstance
        internal static void ExitInstance()
        {
        }
        #endregion
    }
}
