/*
 * Keeps one dictionary that maps COM objects of the drafting application to their managed
 * wrappers, creating a wrapper on the first request and returning the same one afterward. The
 * application, add-ins, toolbars, menus, commands, the environment and the printer are keyed by
 * the COM object itself. Documents are keyed by the decimal string of their storage pointer value.
 * Other objects are resolved by first wrapping their owning document and then delegating to that
 * document's cache item, and sheet-owned graphics go through their parent sheet wrapper. Documents
 * can be rekeyed when their storage changes, and Dispose releases every cached wrapper by
 * reflection before emptying the dictionary.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using RAD = Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Derives from MarshalByRefObject so callers in another application domain reach this single
    /// instance by reference; it is also the IWrapperCache that every item it stores points back to
    /// through its Cache property.
    /// </summary>
    internal class WrapperCacheManager : MarshalByRefObject, IWrapperCache
    {
        /// <summary>
        /// Holds two kinds of key in one dictionary: COM objects, compared by the dictionary's
        /// default equality, and decimal strings of document storage pointer values. A lookup only
        /// succeeds when the caller builds the key the same way it was stored.
        /// </summary>
        private Dictionary<object, CacheItem> m_oCache = null;
        /// <summary>
        /// The single application wrapper, set once by GetWrapperApplication; the one-argument
        /// GetWrappedObject reads it to recognize the application COM object, so
        /// GetWrapperApplication must run first.
        /// </summary>
        private WrapperApplication m_oWrapperApplication = null;

        #region Constructor

        internal WrapperCacheManager()
        {
            m_oCache = new Dictionary<object, CacheItem>();
        }

        /// <summary>
        /// A null lease means the remoting infrastructure never disconnects this object for lack of
        /// renewals.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            //Default lifetime has been defined as infinite.
            return null;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Moves a document's cache item from its old key to its new one, using the decimal string
        /// form of both 64-bit values. For example, old 1234 and new 5678 remove entry "1234", set
        /// the item's KeyInCache to "5678" and add it under "5678". Nothing happens when the old
        /// key is not cached.
        /// </summary>
        internal void UpdateDocumentCacheItem(System.Int64 oldDocumentKey, System.Int64 newDocumentKey)
        {
            string strOldKey = oldDocumentKey.ToString();
            if (m_oCache.ContainsKey(strOldKey))
            {
                // Exceptions from the cast or from Add, which throws when the new key is already
                // present, are caught and only printed to the debug output; by then the entry
                // under the old key has already been removed.
                try
                {
                    //There could be multiple documents at the same address... so that's probably why somescenarios fail
                    DocumentCacheItem documentCacheItem = (DocumentCacheItem)m_oCache[strOldKey];
                    m_oCache.Remove(strOldKey);
                    // KeyInCache is set before the Add so that the item's own key and its
                    // dictionary key stay equal.
                    documentCacheItem.KeyInCache = newDocumentKey.ToString();
                    m_oCache.Add(newDocumentKey.ToString(), documentCacheItem);
                }
                catch (Exception ex)
                {
                    Debug.Print("error in updatedocumentcacheitem" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the document cache item by the decimal string of its storage pointer value and
        /// disposes it with true; an unknown value is ignored. This method itself does not remove
        /// the entry from the dictionary.
        /// </summary>
        internal void DisposeDocumentWrapper(int comRadDocStoragePtrValue)
        {
            string strKey = comRadDocStoragePtrValue.ToString();
            if (m_oCache.ContainsKey(strKey))
            {
                DocumentCacheItem documentCacheItem = (DocumentCacheItem)m_oCache[strKey];
                documentCacheItem.Dispose(true);
                documentCacheItem = null;
            }
        }

        /// <summary>
        /// Finds the document cache item for the storage pointer value and asks it to dispose the
        /// sheet wrapper identified by oidRoadmap; if no document with that value is cached,
        /// nothing happens.
        /// </summary>
        internal void DisposeSheetWrapper(int comRadDocStoragePtrValue, string oidRoadmap)
        {
            string strKey = comRadDocStoragePtrValue.ToString();

            if (m_oCache.ContainsKey(strKey))
            {
                DocumentCacheItem documentCacheItem = (DocumentCacheItem)m_oCache[strKey];
                documentCacheItem.DisposeSheetWrapper(oidRoadmap);
                documentCacheItem = null;
            }
        }

        /// <summary>
        /// On the first call, creates the application wrapper and caches it. Every later call must
        /// pass a COM object that EqualsInnerComObject matches to the first one, and it receives
        /// the same wrapper.
        /// </summary>
        internal WrapperApplication GetWrapperApplication(object oComRadWrapperApplication)
        {
            if (m_oWrapperApplication == null)
            {
                m_oWrapperApplication = new WrapperApplication(oComRadWrapperApplication);

                // The dictionary key is read back from the item's KeyInCache, so the CacheItem
                // constructor decides the key from the COM object it receives.
                CacheItem cacheItem = new CacheItem(oComRadWrapperApplication, true, m_oWrapperApplication);
                m_oCache.Add(cacheItem.KeyInCache, cacheItem);

                // Set right after the Add, as in the creation path of the two-argument
                // GetWrappedObject, so that every stored item refers back to this manager.
                cacheItem.Cache = this;

                //The application cache item holds a reference to the wrapper application
                Application oWrapper = (Application)m_oWrapperApplication.RADApplication; 
            }
            else
            {
                //There should never be more than one instance of the RAD Object Manger, so this shouldn't happen!
                if (!m_oWrapperApplication.EqualsInnerComObject(oComRadWrapperApplication))
                {
                    // A different COM application object is rejected instead of replacing or
                    // duplicating the cached wrapper.
                    throw new Exception("Inner COM object validation failed for wrapper application.");
                }
            }

            return m_oWrapperApplication;
        }

        /// <summary>
        /// Performs the same rekeying as UpdateDocumentCacheItem, but for 32-bit storage pointer
        /// values and without a catch, so an exception from the cast or from Add reaches the
        /// caller.
        /// </summary>
        internal void ReplaceDocumentStorageInCache(int comRadOldDocStoragePtrValue, int comRadNewDocStoragePtrValue)
        {
            //Replace the key in the hash table to represent the new document storage.
            string strOldKey = comRadOldDocStoragePtrValue.ToString();
            if (m_oCache.ContainsKey(strOldKey))
            {
                DocumentCacheItem documentCacheItem = (DocumentCacheItem)m_oCache[strOldKey];
                m_oCache.Remove(strOldKey);
                documentCacheItem.KeyInCache = comRadNewDocStoragePtrValue.ToString();
                m_oCache.Add(documentCacheItem.KeyInCache, documentCacheItem);
            }
        }
        #endregion

        #region IWrapperCache Members

        /// <summary>
        /// Clears each non-null wrapper's non-public CacheItem property and then calls its Dispose.
        /// Dispose is found through the IDisposable interface when the type implements it, and
        /// otherwise as any parameterless instance Dispose method.
        /// </summary>
        public void Dispose()
        {
            //Wrapper objects only need to dispose themselves if they hold on to COM references to COM/RAD wrapper objects.
            //If a wrapper holds on to a COM reference, it can and should implement IDisposable.  When this method is called,
            //iterate through all of the cached items calling dispose on each cached wrapper object that implements IDisposable
            foreach (KeyValuePair<object, CacheItem> kvp in m_oCache)
            {
                object objWrapper = kvp.Value.WrapperObject;
                if (objWrapper != null)
                {
                    Type typeOfWrapper = objWrapper.GetType();

                    // Detaches the cache item before Dispose runs, so the wrapper's own cleanup no
                    // longer reaches this cache through it. A wrapper type without a settable
                    // non-public CacheItem property makes InvokeMember throw, which ends the loop.
                    typeOfWrapper.InvokeMember("CacheItem", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, objWrapper, new object[] { null });

                    MethodInfo methodInfo = null;

                    // The interface is looked up by name on the wrapper's type; when it is found,
                    // its Dispose method is invoked on the wrapper.
                    Type typeOfIDisposable = typeOfWrapper.GetInterface("IDisposable");

                    if (typeOfIDisposable == null)
                    {
                        methodInfo = typeOfWrapper.GetMethod("Dispose",
                                                                BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                                                                null, new Type[] { }, null);
                    }
                    else
                    {
                        methodInfo = typeOfIDisposable.GetMethod("Dispose");
                    }

                    try
                    {
                        // A wrapper with neither form of Dispose raises Rad2dException, which
                        // propagates out of this method before Clear runs and leaves the remaining
                        // wrappers undisposed.
                        if (methodInfo == null)
                        {
                            //The developer should only implement IDisposable if there are COM references to clean up.
                            throw new Rad2dException("Wrapper [" + typeOfWrapper.FullName + "] does not support Dispose method.");
                        }

                        methodInfo.Invoke(objWrapper, null);
                    }
                    finally
                    {
                        typeOfIDisposable = null;
                        methodInfo = null;
                        typeOfWrapper = null;
                    }
                }
            }

            // Runs only after every wrapper has been disposed without an exception.
            m_oCache.Clear();
        }

        /// <summary>
        /// This method is specifically for finding a wrapped NIT/RAD COM Application or AttributeSet
        /// wrapper object from its COM counterpart.
        /// </summary>
        /// <param name="comRadObject"></param>
        /// <returns></returns>
        public object GetWrappedObject(object comRadObject)
        {
            object oWrapperObject = null;

            // Attribute sets are checked first. They are built new on every call by
            // GetWrappedAttributeSet and are never stored in the dictionary.
            if (comRadObject is RAD.AttributeSet)
            {
                oWrapperObject = GetWrappedAttributeSet(comRadObject);
                return oWrapperObject;
            }

            // Any object other than the application has its type read by ApplicationStarter and is
            // routed to the two-argument overload. The application is read straight from the
            // dictionary with the COM object as the key, which requires that the application
            // item's KeyInCache be that same object.
            if (!m_oWrapperApplication.EqualsInnerComObject(comRadObject))
            {
                RAD.ObjectType oRadType = ApplicationStarter.GetRADObjectType(comRadObject);
                oWrapperObject = GetWrappedObject(comRadObject, oRadType);
            }
            else
            {
                object oComApp = comRadObject;

                // The indexer throws KeyNotFoundException if no entry uses this object as its key.
                CacheItem cacheItem = (CacheItem)m_oCache[oComApp];
                oWrapperObject = cacheItem.WrapperObject;
            }

            return oWrapperObject;
        }

        public object GetWrappedObject(object comRadObject, RAD.ObjectType radObjectType)
        {
            #region This method is also responsible for setting up the wrapper... it creates it if it is requested, if it does not already exist in cache.
            
            object oWrapperObject = null;

            bool isSheetOwnedObject = false;

            // A null object is rejected before any type is examined.
            if (comRadObject == null)
            {
                throw new Exception("The comRadObject is null.  A valid COM object is needed to search the cache.");
            }

            #region Is this a sheet-owned RAD object?

            // Only AssocGraph counts as sheet-owned here, and such objects never enter this
            // dictionary.
            if ((int)(RAD.ObjectType.AssocGraph) == (int)radObjectType)
            {
                isSheetOwnedObject = true;
            }
            #endregion Is this a sheet-owned RAD object?

            if (isSheetOwnedObject)
            {
                // The id from CacheItem.GenerateUniqueSystemId is passed in decimal string form as
                // the key under which the sheet wraps the object.
                System.Int64 iSystemId = CacheItem.GenerateUniqueSystemId();

                dynamic comRadDoc = null;
                object sheetWindowObject = null;
                try
                {
                    comRadDoc = comRadObject;

                    // The object's Parent is read late-bound through dynamic and treated as its
                    // sheet window. It is wrapped through the shared manager from
                    // ApplicationStarter, and the resulting Sheet wraps the graphic.
                    sheetWindowObject = comRadDoc.Parent;
                    Sheet oSheetWrapper = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(sheetWindowObject);
                    oWrapperObject = oSheetWrapper.WrapSheetOwnedObject(comRadObject, (ObjectType)RAD.ObjectType.AssocGraph, iSystemId.ToString()); //this is all that we need now
                }
                finally
                {
                }

                return oWrapperObject;
            }

            #region Unique key, document storage pointer value, and document key I/O
            // For the application and the directly cached UI and system types, the COM object is
            // its own key. Any type not listed leaves keyObject null and is resolved below through
            // its owning document.
            object keyObject = null;

            if ((int)(RAD.ObjectType.igApplication) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            #region Document storage and document keys
            else if ((int)(RAD.ObjectType.igDocument) == (int)radObjectType)
            {
                // Keys a document by its storage pointer value, so different COM references to the
                // same document map to one entry; a value of 4096 gives the key "4096", the same
                // form that the rekeying and dispose methods build.
                int iStoragePointerValue = ApplicationStarter.GetRADDocumentStoragePointerValue(comRadObject);
                keyObject = iStoragePointerValue.ToString();
            }
            #endregion Document storage and document keys
            #region For all other COM Wrapper objects (Objects other than the Application and Document)
            else if ((int)(RAD.ObjectType.igAddIn) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igToolBar) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igToolbarControl) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igCommand) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igMenuControl) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igMenu) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igDialogBar) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igDialogbarControl) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igEnvironment) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            else if ((int)(RAD.ObjectType.igPrinter) == (int)radObjectType)
            {
                keyObject = comRadObject;
            }
            #endregion For all other COM Wrapper objects (Objects other than the Application and Document)
            #endregion Unique key, document storage pointer value, and document key I/O

            // Objects not cached at this level: their document key and owning document storage are
            // found first, and the document's cache item then creates or returns their wrapper.
            if (keyObject == null)
            {
                #region Other COM Wrappers (Objects other than the Application and Document)
                string strDocumentKey = "";
                bool bIsSheetOwnedObject = false;
                object comRadDocStoragePointerValue = null;
                int iComRadDocStorageValue = 0;
                #region Handle types that need a special call to GetUniqueKey
                // An ActiveX control window takes its document storage from its Parent and its key
                // from get_Key.
                if ((int)(RAD.ObjectType.igActiveXControlWindow) == (int)radObjectType)
                {
                    RAD.ActiveXControlWindow radObj = null;
                    radObj = (RAD.ActiveXControlWindow)comRadObject;

                    comRadDocStoragePointerValue = radObj.Parent;
                    iComRadDocStorageValue = ApplicationStarter.GetRADDocumentStoragePointerValue(comRadDocStoragePointerValue);

                    strDocumentKey = radObj.get_Key(true); //If true, get the source id of the agent with this key. The default is false.
                }
                else if ((int)(RAD.ObjectType.igSheetWindow) == (int)radObjectType) //For a RAD.SheetWindow, that does not have a Parent property, we only need the key.
                {
                    // The cast throws InvalidCastException if the object is not actually a sheet
                    // window; the standard GetUniqueKey call supplies all the values.
                    RAD.SheetWindow radSheetWindow = (RAD.SheetWindow)comRadObject;

                    ApplicationStarter.GetUniqueKey(comRadObject, out strDocumentKey, out bIsSheetOwnedObject, out comRadDocStoragePointerValue, out iComRadDocStorageValue);
                }
                else if ((int)(RAD.ObjectType.igSection) == (int)radObjectType)
                {
                    RAD.Section section = null;
                    section = (RAD.Section)comRadObject;
                    // A section's Parent supplies the storage pointer value, and its name is used
                    // as the key within that document.
                    comRadDocStoragePointerValue = section.Parent;
                    iComRadDocStorageValue = ApplicationStarter.GetRADDocumentStoragePointerValue(comRadDocStoragePointerValue);

                    strDocumentKey = section.Name; // For a section, unique Identifier is the name (like 25D-48.1-1')
                }
                #endregion Handle types that need a special call to GetUniqueKey
                else //Handle 'standard' types with GetUniqueKey.
                {
                    ApplicationStarter.GetUniqueKey(comRadObject, out strDocumentKey, out bIsSheetOwnedObject, out comRadDocStoragePointerValue, out iComRadDocStorageValue);
                }

                // A zero storage value means no owning document was found. A debug build shows the
                // assertion, and in every build the method returns null for this object.
                if (iComRadDocStorageValue == 0)
                {
                    Debug.Assert(false, "Cannot wrap object [COM RAD Object Type = " + radObjectType + "] whose document storage pointer value is zero (0).");
                }
                else
                {
                    IWrapperCache iWrapperCache = this;

                    // Calling through the interface reaches this class's own two-argument
                    // overload, which finds or creates the document wrapper, so a document is
                    // always cached before any of its children are wrapped.
                    Document oDocumentWrapper = (Document)iWrapperCache.GetWrappedObject(comRadDocStoragePointerValue, RAD.ObjectType.igDocument);
                    // The document's item is created as a DocumentCacheItem in the creation branch
                    // below, which is why this cast holds.
                    DocumentCacheItem docCacheItem = (DocumentCacheItem)(object)(oDocumentWrapper.CacheItem);
                    oWrapperObject = docCacheItem.GetWrappedObject(comRadObject, (ObjectType)radObjectType, strDocumentKey,
                                                                   bIsSheetOwnedObject, comRadDocStoragePointerValue, iComRadDocStorageValue);
                }
                #endregion Other COM Wrappers (Objects other than the Application and Document)
            }
            else
            {
                #region Cache all kinds of COM wrapper objects including Application, document, and add-in.
                CacheItem cacheItem = null;
                // Whether found or created, the same entry is returned on later calls with an
                // equal key, so each COM object or document storage has a single wrapper.
                if (!m_oCache.ContainsKey(keyObject))
                {
                    #region Create wrappers around COM wrappers if they do not already exist in cache.

                    //The Application object cache item holds a reference to the wrapper application
                    if ((int)(RAD.ObjectType.igApplication) == (int)radObjectType)
                    {
                        Application oWrapper = new Application((RAD.Application)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igDocument) == (int)radObjectType)
                    {
                        Document oWrapper = new Document((RAD.Document)comRadObject);
                        cacheItem = new DocumentCacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igAddIn) == (int)radObjectType)
                    {
                        AddIn oWrapper = new AddIn((RAD.AddIn)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igToolBar) == (int)radObjectType)
                    {
                        ToolBar oWrapper = new ToolBar((RAD.ToolBar)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igToolbarControl) == (int)radObjectType)
                    {
                        ToolbarControl oWrapper = new ToolbarControl((RAD.ToolbarControl)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igCommand) == (int)radObjectType)
                    {
                        Command oWrapper = new Command((RAD.Command)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igMenuControl) == (int)radObjectType)
                    {
                        MenuControl oWrapper = new MenuControl((RAD.MenuControl)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igMenu) == (int)radObjectType)
                    {
                        Menu oWrapper = new Menu((RAD.Menu)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igDialogBar) == (int)radObjectType)
                    {
                        DialogBar oWrapper = new DialogBar((RAD.DialogBar)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igDialogbarControl) == (int)radObjectType)
                    {
                        DialogbarControl oWrapper = new DialogbarControl((RAD.DialogbarControl)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igEnvironment) == (int)radObjectType)
                    {
                        Environment oWrapper = new Environment((Interop.RAD2D.Environment)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }
                    else if ((int)(RAD.ObjectType.igPrinter) == (int)radObjectType)
                    {
                        Printer oWrapper = new Printer((Interop.RAD2D.Printer)comRadObject);
                        cacheItem = new CacheItem(keyObject, true, oWrapper);
                    }

                    // keyObject is non-null only for the types listed in the creation branches, so
                    // each of those types gets an item here.
                    if (cacheItem != null)
                    {
                        // Keyed by KeyInCache, which must equal keyObject for the ContainsKey
                        // check above to find this item on the next call.
                        m_oCache.Add(cacheItem.KeyInCache, cacheItem);
                        cacheItem.Cache = this;
                        oWrapperObject = cacheItem.WrapperObject;
                    }
                    #endregion Create wrappers around COM wrappers if they do not already exist in cache.
                }
                else
                {
                    #region Get the wrapper from cache.
                    cacheItem = (CacheItem)m_oCache[keyObject];
                    oWrapperObject = cacheItem.WrapperObject;
                    #endregion Get the wrapper from cache.
                }
                #endregion Cache all kinds of COM wrapper objects including Application, document, and add-in.
            }

            return oWrapperObject;
            #endregion This method is also responsible for setting up the wrapper... it creates it if it is requested, if it does not already exist in cache.
        }

        /// <summary>
        /// Builds a new AttributeSet wrapper from the key data that ApplicationStarter reports and
        /// wraps the owning document first. The owner's type picks the constructor: a
        /// document-level set uses the document's cache key, an ActiveX control window passes 0 for
        /// the storage value, and any other owner passes its document key and storage value.
        /// </summary>
        private object GetWrappedAttributeSet(object comRadObject)
        {
            #region Private method to wrap wrapper attribute sets

            RAD.AttributeSet comAttributeSet = (RAD.AttributeSet)comRadObject;
            object oWrapperObject = null;
            string keyObject = "";
            string strDocumentKey = "";
            object comRadDocStoragePointerValue = null;
            int iComRadDocStorageValue = 0;
            {
                #region Other COM Wrappers (Objects other than the Application and Document)
                int iRadObjectType = 0;

                // The owner type comes back as an int and is cast to RAD.ObjectType below.
                ApplicationStarter.GetAttributeUniqueKey(comRadObject, out keyObject, out strDocumentKey, out iComRadDocStorageValue, out comRadDocStoragePointerValue, out iRadObjectType);
                IWrapperCache iWrapperCache = this;

                Document oDocumentWrapper = (Document)iWrapperCache.GetWrappedObject(comRadDocStoragePointerValue, RAD.ObjectType.igDocument);
                RAD.ObjectType radObjectType = (RAD.ObjectType)iRadObjectType;
                if ((int)(RAD.ObjectType.igDocument) == (int)radObjectType)
                {
                    oWrapperObject = new AttributeSet(oDocumentWrapper.DocumentCacheKey, oDocumentWrapper, comAttributeSet.SetName);
                }
                else if ((int)(RAD.ObjectType.igActiveXControlWindow) == (int)radObjectType)
                {
                    oWrapperObject = new AttributeSet(strDocumentKey, 0, oDocumentWrapper,
                                                             RAD.ObjectType.igActiveXControlWindow, comAttributeSet.SetName);
                }
                else
                {
                    oWrapperObject = new AttributeSet(strDocumentKey, iComRadDocStorageValue, oDocumentWrapper,
                                                             radObjectType, comAttributeSet.SetName);
                }
                #endregion Other COM Wrappers (Objects other than the Application and Document)

            }

            return oWrapperObject;
            #endregion
        }

        /// <summary>
        /// Returns true only when an entry was removed and false when the key is absent. The
        /// wrapper is not disposed here.
        /// </summary>
        public bool Remove(object key)
        {
            bool bSuccessful = false;
            if (m_oCache.ContainsKey(key))
            {
                //Remove the actual key/value pair from the hash table cache
                bSuccessful = m_oCache.Remove(key);
            }

            return bSuccessful;
        }

        /// <summary>
        /// Looks up keyInCache at this level first and, if nothing is found, asks the document item
        /// under documentKey, passing both keys on. Either key may be blank but not both. For
        /// example, an empty keyInCache with documentKey "4096" skips the first lookup and
        /// delegates to document "4096".
        /// </summary>
        public object GetWrappedObject(string keyInCache, string documentKey)
        {
            if (string.IsNullOrWhiteSpace(keyInCache) && string.IsNullOrWhiteSpace(documentKey))
            {
                throw new ArgumentException("The key in cache and document key cannot be null or empty.");
            }

            object oWrapperObject = null;

            if (!string.IsNullOrWhiteSpace(keyInCache))
            {
                if (m_oCache.ContainsKey(keyInCache))
                {
                    CacheItem cacheItem = (CacheItem)m_oCache[keyInCache];
                    oWrapperObject = cacheItem.WrapperObject;
                }
            }
            
            if (oWrapperObject == null)
            {
                if (!string.IsNullOrWhiteSpace(documentKey))
                {
                    if (m_oCache.ContainsKey(documentKey))
                    {
                        DocumentCacheItem docCacheItem = (DocumentCacheItem)(object)m_oCache[documentKey];
                        // The cast throws if the entry under documentKey is not a document item; a
                        // null entry is skipped.
                        if (docCacheItem != null)
                        {
                            IWrapperCache docCacheInterface = docCacheItem;
                            oWrapperObject = docCacheInterface.GetWrappedObject(keyInCache, documentKey);
                        }
                    }
                }
            }

            // Null when neither lookup finds a wrapper.
            return oWrapperObject;
        }
        #endregion
    }
}
