/*
 * Maps native document objects to their managed wrappers and keeps one wrapper per roadmap key for
 * each document. Sheet-level objects (sheets, sheet windows, ActiveX control windows, sections and
 * variables) are stored directly in the document's dictionary. Every other object is passed to the
 * SheetCacheItem of its top-level sheet, which keeps its own dictionary. Lookups by key alone
 * check the document's dictionary first, then the sheet whose key is the first space-separated
 * part of the roadmap. Disposing the document item disposes every entry it owns, including sheet
 * items and their contents, before the document's own wrapper is released.
 */
using Valnovex.RAD2D.Interop.RAD2D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Item that stores the COM object's key together with document's wrapper object
    /// For 2d document and 3d drawings.
    /// </summary>
    internal class DocumentCacheItem : CacheItem, IWrapperCache
    {
        /// <summary>
        /// Document-level entries keyed by roadmap. Sheets are stored as SheetCacheItem instances,
        /// and the other four sheet-level types as plain CacheItem instances.
        /// </summary>
        Dictionary<string, CacheItem> m_oDocOwnedObjectsCache = null;

        internal DocumentCacheItem(object keyInCache, bool strongReferencedWrapper, object wrapperObject)
            : base(keyInCache, strongReferencedWrapper, wrapperObject)
        {
            // Created in the constructor, so every method can use the dictionary without a null
            // check.
            m_oDocOwnedObjectsCache = new Dictionary<string, CacheItem>();
        }

        /// <summary>
        /// Get the sheet Road map from a given road map
        /// </summary>
        /// <param name="sRoadMap">Original roadmap</param>
        /// <returns>Sheet roadmap</returns>
        private string GetSheetRoadMap(String sRoadMap)
        {
            string sSheetRoadMap = null;
            // The sheet key is the part of the roadmap before the first space. For a roadmap such
            // as "S1 E7" the first match is at index 2, so the result is "S1". A roadmap with no
            // space yields null, which callers treat as having no sheet.
            MatchCollection oMatches = Regex.Matches(sRoadMap, " ");
            if (oMatches.Count > 0)
            {
                sSheetRoadMap = sRoadMap.Substring(0, oMatches[0].Index);
            }
            return sSheetRoadMap;
        }

        /// <summary>
        /// Disposes the sheet entry with the given key together with everything it owns; an unknown
        /// key does nothing. The key must belong to a sheet entry, because any other sheet-level
        /// entry is a plain CacheItem and the cast would throw InvalidCastException.
        /// </summary>
        internal void DisposeSheetWrapper(string oidRoadmap)
        {
            if (m_oDocOwnedObjectsCache.ContainsKey(oidRoadmap))
            {
                SheetCacheItem oItem = (SheetCacheItem)m_oDocOwnedObjectsCache[oidRoadmap];
                oItem.Dispose(true);
                oItem = null;
            }
        }

        /// <summary>
        /// Looks up an existing wrapper by key without creating one and returns null when neither
        /// the document nor the matching sheet holds it. A key that is not a document-level entry
        /// is taken to belong to a sheet, so its sheet prefix selects which SheetCacheItem to
        /// search.
        /// </summary>
        internal object GetWrappedObject(string sKeyInCache)
        {
            CacheItem oItem = null;
            object oRetVal = null;

            if (m_oDocOwnedObjectsCache.ContainsKey(sKeyInCache))
            {
                oItem = null;
                oItem = m_oDocOwnedObjectsCache[sKeyInCache];
                oRetVal = oItem.WrapperObject;
            }
            else
            {
                //Look in the sheet wrapper
                string oidRoadmap = GetSheetRoadMap(sKeyInCache);
                if ((oidRoadmap != null) && m_oDocOwnedObjectsCache.ContainsKey(oidRoadmap))
                {
                    SheetCacheItem oSheetItem = (SheetCacheItem)m_oDocOwnedObjectsCache[oidRoadmap];
                    oRetVal = oSheetItem.GetWrappedObject(sKeyInCache);
                }
            }
            return oRetVal;
        }

        /// <summary>
        /// Finds or creates the wrapper for a native object. For the five sheet-level types the
        /// whole roadmap is the document-level key, and a missing entry gets a new wrapper stored
        /// with strongReferencedWrapper set to true. Any other type is handed to the cache of its
        /// top-level sheet, and null comes back when ApplicationStarter.GetTopLevelSheet finds no
        /// sheet.
        /// </summary>
        internal object GetWrappedObject(object comRadObject, ObjectType radObjectType, string oidRoadmap, bool readOnly, object comRadDocObject, int comRadDocStoragePtrValue)
        {
            object oRetVal = null;
            // A null roadmap is rejected before any lookup, since both dictionaries need a key.
            if (oidRoadmap == null)
            {
                throw new Exception("The oidRoadmap is null.  A valid roadmap is needed to search the cache.");
            }

            // Stays null for every type except the five below, and that null is what routes the
            // object to its sheet's cache.
            string sSheetRoadMap = null;

            //If the oidRoadMarp is owned by sheet (upper level), we should look in the sheet's cache.

            if (radObjectType == ObjectType.igSheet)
            {
                sSheetRoadMap = oidRoadmap;
            }
            else if (radObjectType == ObjectType.igActiveXControlWindow)
            {
                sSheetRoadMap = oidRoadmap;
            }
            else if (radObjectType == ObjectType.igSheetWindow)
            {
                sSheetRoadMap = oidRoadmap;
            }
            else if (radObjectType == ObjectType.igSection)
            {
                sSheetRoadMap = oidRoadmap;
            }
            else if (radObjectType == ObjectType.igVariable)
            {
                sSheetRoadMap = oidRoadmap;
            }

            if (sSheetRoadMap == null)
            {
                Sheet oSheet = ApplicationStarter.GetTopLevelSheet(comRadObject);
                if (oSheet != null)
                {
                    // Relies on the sheet wrapper's CacheItem being a SheetCacheItem; any other
                    // item type makes this cast throw.
                    SheetCacheItem oSheetCacheItem = (SheetCacheItem)oSheet.CacheItem;
                    oRetVal = oSheetCacheItem.GetWrappedObject(comRadObject, radObjectType, oidRoadmap, readOnly, comRadDocObject, comRadDocStoragePtrValue);
                }
            }
            else
            {
                CacheItem sheetCacheItem = null;

                if (m_oDocOwnedObjectsCache.ContainsKey(sSheetRoadMap) == false)
                {
                    //At this point we have decided to use a CacheItem and to create  new wrapper

                    if (radObjectType == ObjectType.igSheet)
                    {
                        // Only a Sheet gets a SheetCacheItem, so that it can hold the wrappers of
                        // the objects it owns.
                        Sheet oSheet = new Sheet((Valnovex.RAD2D.Interop.RAD2D.Sheet)comRadObject, sSheetRoadMap);
                        sheetCacheItem = new SheetCacheItem(sSheetRoadMap, true, oSheet);
                    }
                    else if (radObjectType == ObjectType.igActiveXControlWindow)
                    {
                        ActiveXControlWindow oControl = new ActiveXControlWindow((Valnovex.RAD2D.Interop.RAD2D.ActiveXControlWindow)comRadObject);
                        sheetCacheItem = new CacheItem(sSheetRoadMap, true, oControl);
                    }
                    else if (radObjectType == ObjectType.igSheetWindow)
                    {
                        SheetWindow oWindow = new SheetWindow((Valnovex.RAD2D.Interop.RAD2D.SheetWindow)comRadObject);
                        sheetCacheItem = new CacheItem(sSheetRoadMap, true, oWindow);
                    }
                    else if (radObjectType == ObjectType.igSection)
                    {
                        Valnovex.RAD2D.Section oSection = new Valnovex.RAD2D.Section((Valnovex.RAD2D.Interop.RAD2D.Section)comRadObject);
                        sheetCacheItem = new CacheItem(sSheetRoadMap, true, oSection);

                    }
                    else if (radObjectType == ObjectType.igVariable)
                    {
                        // Unlike the other sheet-level wrappers, a Variable receives its type and
                        // full roadmap, and its read-only flag is always false rather than the
                        // readOnly argument.
                        Valnovex.RAD2D.Variable oVariable = new Valnovex.RAD2D.Variable(
                            (Valnovex.RAD2D.Interop.RAD2D.Variable)comRadObject,
                            (Interop.RAD2D.ObjectType)radObjectType,
                            oidRoadmap,
                            false
                            );
                        sheetCacheItem = new CacheItem(sSheetRoadMap, true, oVariable);
                    }

                    if (sheetCacheItem != null)
                    {
                        m_oDocOwnedObjectsCache.Add((string)sheetCacheItem.KeyInCache, sheetCacheItem);
                        // Links the new entry back to this document item as its owning
                        // IWrapperCache.
                        sheetCacheItem.Cache = this;
                        oRetVal = sheetCacheItem.WrapperObject;
                    }
                }
                else
                {
                    // An entry found under the key is returned as it is, even when radObjectType
                    // differs from the type of the wrapper already stored.
                    sheetCacheItem = m_oDocOwnedObjectsCache[sSheetRoadMap];
                    oRetVal = sheetCacheItem.WrapperObject;
                }
            }

            return oRetVal;
        }


        internal override void Dispose(bool bDisposeWrapper)
        {
            ((IWrapperCache)this).Dispose();

            // Owned entries are disposed before the document's own wrapper, so sheets and their
            // contents are released first.
            base.Dispose(bDisposeWrapper);
        }



        #region IWrapperCache Members

        void IWrapperCache.Dispose()
        {
            // ToList takes a snapshot of the values, so the dictionary may change while entries
            // are disposed without breaking the loop; enumerating Values directly would not allow
            // that.
            foreach (CacheItem oCacheItem in m_oDocOwnedObjectsCache.Values.ToList())
            {
                oCacheItem.Dispose(true);
            }
        }

        object IWrapperCache.GetWrappedObject(object comRadObject)
        {
            object oRetVal = null;

            // Resolves the engine type of the object, then uses the typed overload.
            ObjectType radObjectType = (ObjectType)ApplicationStarter.GetRADObjectType(comRadObject);

            oRetVal = ((IWrapperCache)this).GetWrappedObject(comRadObject, (Interop.RAD2D.ObjectType)radObjectType);

            return oRetVal;
        }

        object IWrapperCache.GetWrappedObject(object comRadObject, Interop.RAD2D.ObjectType radObjectType)
        {

            object oRetVal = null;

            string oidRoadmap = "";
            bool bReadOnly = false;
            object comRadDocObject = null;
            int comRadDocStoragePtrValue = 0;
            // ApplicationStarter.GetUniqueKey supplies the roadmap used as the cache key, along
            // with the read-only flag, document object and storage value that are passed on to the
            // wrapper.
            ApplicationStarter.GetUniqueKey(comRadObject, out oidRoadmap, out bReadOnly, out comRadDocObject, out comRadDocStoragePtrValue);

            oRetVal = GetWrappedObject(comRadObject, (ObjectType)radObjectType, oidRoadmap, bReadOnly, comRadDocObject, comRadDocStoragePtrValue);

            return oRetVal;
        }

        bool IWrapperCache.Remove(object key)
        {
            bool bRetVal = false;

            // Only removes the entry; unlike the sheet cache, nothing is disposed or released
            // here. The key must be a string, or the cast throws.
            string oidRoadmap = (string)key;
            if (m_oDocOwnedObjectsCache.ContainsKey(oidRoadmap))
            {
                bRetVal = m_oDocOwnedObjectsCache.Remove(oidRoadmap);
            }
            return bRetVal;
        }

        #endregion

        #region IWrapperCache Members


        object IWrapperCache.GetWrappedObject(string sKeyInCache, string sDocKey)
        {
            // The document key is ignored, and the lookup covers only this document's dictionary
            // and its sheets.
            object oRetVal = GetWrappedObject(sKeyInCache);
            return oRetVal;
        }

        #endregion
    }
}
