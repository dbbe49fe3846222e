/*
 * Holds the wrappers of all objects that belong to one sheet, keyed by roadmap, and builds the
 * matching managed wrapper the first time an object is requested. CreateWrappedObject picks the
 * wrapper class from the engine object type. GetWrappedObject stores the result in the sheet's
 * dictionary with this item set as its cache, and replaces any entry whose wrapper has come back
 * null. Removing an entry also releases the native object behind drawing-object and text-edit
 * wrappers. Disposing the sheet item disposes all owned entries before the sheet's own wrapper,
 * and document items reach this cache for every object that is not a sheet-level type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Item that stores the COM object's key together with sheet's wrapper object
    /// and the wrappers of the objects owned by the sheet.
    /// </summary>
    internal class SheetCacheItem : CacheItem, IWrapperCache
    {
        /// <summary>
        /// Sheet-owned entries keyed by full roadmap. Each is a plain CacheItem whose Cache is set
        /// to this item.
        /// </summary>
        Dictionary<string, CacheItem> m_oSheetOwnedObjectsCache = null;

        internal SheetCacheItem(object keyInCache, bool strongReferencedWrapper, object wrapperObject)
          : base(keyInCache, strongReferencedWrapper, wrapperObject)
        {
            m_oSheetOwnedObjectsCache = new Dictionary<string, CacheItem>();
        }

        /// <summary>
        /// Creates the wrapper that matches the type of the COM object.
        /// </summary>
        private object CreateWrappedObject(object comRadObject, ObjectType radObjectType, string oidRoadmap, bool readOnly, object comRadDocObject, int comRadDocStoragePtrValue)
        {
            // The type is tested in a fixed order, and each branch casts the native object to the
            // interop interface for that engine type before wrapping it. An object whose actual
            // interface does not match radObjectType makes the cast throw InvalidCastException.
            object oRetVal = null;

            if (radObjectType == ObjectType.igArc2d)
            {
                // Most drawing-object wrappers take the same four arguments: native object, type,
                // roadmap and read-only flag. Adding a type means adding one more branch of this
                // shape before the final else.
                oRetVal = new Valnovex.RAD2D.Arc2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Arc2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igBalloon)
            {
                oRetVal = new Valnovex.RAD2D.Balloon(
                    (Valnovex.RAD2D.Interop.RAD2D.Balloon)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igCircle2d)
            {
                oRetVal = new Valnovex.RAD2D.Circle2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Circle2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igComplexString2d)
            {
                oRetVal = new Valnovex.RAD2D.ComplexString2d(
                    (Valnovex.RAD2D.Interop.RAD2D.ComplexString2d)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igDimension)
            {
                oRetVal = new Valnovex.RAD2D.Dimension(
                    (Valnovex.RAD2D.Interop.RAD2D.Dimension)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igGroup)
            {
                // For Group2d and LayerGroup2d, the engine type name differs from the wrapper and
                // interop names, which are Group and LayerGroup.
                oRetVal = new Valnovex.RAD2D.Group(
                    (Valnovex.RAD2D.Interop.RAD2D.Group)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLayerGroup)
            {
                oRetVal = new Valnovex.RAD2D.LayerGroup(
                    (Valnovex.RAD2D.Interop.RAD2D.LayerGroup)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLayer)
            {
                oRetVal = new Valnovex.RAD2D.Layer(
                    (Valnovex.RAD2D.Interop.RAD2D.Layer)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLeader)
            {
                oRetVal = new Valnovex.RAD2D.Leader(
                    (Valnovex.RAD2D.Interop.RAD2D.Leader)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLine2d)
            {
                oRetVal = new Valnovex.RAD2D.Line2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Line2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igPoint2d)
            {
                oRetVal = new Valnovex.RAD2D.Point2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Point2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igRectangle2d)
            {
                oRetVal = new Valnovex.RAD2D.Rectangle2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Rectangle2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igSymbol2d)
            {
                oRetVal = new Valnovex.RAD2D.Symbol2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Symbol2d)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igTextBox)
            {
                oRetVal = new TextBox(
                    (Valnovex.RAD2D.Interop.RAD2D.TextBox)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igBsplineCurve2d)
            {
                oRetVal = new BSplineCurve2d(
                    (Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igEllipse2d)
            {
                oRetVal = new Ellipse2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Ellipse2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igEllipticalArc2d)
            {
                oRetVal = new EllipticalArc2d(
                    (Valnovex.RAD2D.Interop.RAD2D.EllipticalArc2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLineString2d)
            {
                oRetVal = new LineString2d(
                    (Valnovex.RAD2D.Interop.RAD2D.LineString2d)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igBoundary2d)
            {
                oRetVal = new Boundary2d((Valnovex.RAD2D.Interop.RAD2D.Boundary2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if ( //Start of Relations...
                    radObjectType == ObjectType.rad2d_CenterRelation ||
                    radObjectType == ObjectType.rad2d_ConnectRelation2d ||
                    radObjectType == ObjectType.igEqualRelation2d ||
                    radObjectType == ObjectType.igHorizontalRelation2d ||
                    radObjectType == (ObjectType)(-367594016) ||  // rad2d_Element2dRelation
                    radObjectType == ObjectType.rad2d_Dimension2dRelation ||
                    radObjectType == ObjectType.rad2d_Relation2d ||
                    radObjectType == ObjectType.igVerticalRelation2d ||
                    radObjectType == ObjectType.igParallelRelation2d ||
                    radObjectType == ObjectType.igPerpendicularRelation2d ||
                    radObjectType == ObjectType.igTangentRelation2d ||
                    radObjectType == ObjectType.igConcentricRelation2d ||
                    radObjectType == ObjectType.igColinearRelation2d ||
                    radObjectType == ObjectType.igSymmetricRelation2d ||
                    radObjectType == ObjectType.igSetRelation2d ||
                    radObjectType == ObjectType.igPointOnRelation2d ||
                    radObjectType == ObjectType.rad2d_AngularRelation2d ||
                    radObjectType == ObjectType.igKeyPointRelation2d ||
                    radObjectType == ObjectType.rad2d_Generic2d
                    ) //End of Relations...
            {
                // Every listed relation type, including the general Relation2d and Generic2d
                // types, shares the Relation2d wrapper. The object's own type is passed on
                // unchanged in radObjectType.
                oRetVal = new Relation2d(
                    (Valnovex.RAD2D.Interop.RAD2D.Relation2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (
                    radObjectType == ObjectType.igOffsetWithHintRelation2d
                    )
            {
                // Offset-with-hint, offset and distance-along relations are kept out of the shared
                // list above because each has its own wrapper class and interop interface.
                oRetVal = new OffsetWithHintRelation2d(
                    (Valnovex.RAD2D.Interop.RAD2D.OffsetWithHintRelation2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (
                radObjectType == ObjectType.igOffsetRelation2d
                )
            {
                oRetVal = new OffsetRelation2d(
                    (Valnovex.RAD2D.Interop.RAD2D.OffsetRelation2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igDistanceAlongRelation2d)
            {
                oRetVal = new DistanceAlongRelation2d(
                    (Valnovex.RAD2D.Interop.RAD2D.DistanceAlongRelation2d)comRadObject,
                    (Interop.RAD2D.ObjectType)radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igSimpleDependencyObject)
            {
                // Dependency and graphics-bag objects use the same four-argument form as the
                // drawing objects.
                oRetVal = new SimpleDependencyObject(
                    (Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igSimpleGraphicsBag)
            {
                oRetVal = new SimpleGraphicsBag(
                    (Valnovex.RAD2D.Interop.RAD2D.SimpleGraphicsBag)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igLocateTree)
            {
                // The locate tree and locate nodes wrappers take only the native object, with no
                // type, roadmap or read-only flag.
                oRetVal = new LocateTree((Valnovex.RAD2D.Interop.RAD2D.LocateTree)comRadObject);
            }
            else if (radObjectType == ObjectType.igLocateNodes)
            {
                oRetVal = new LocateNodes((Valnovex.RAD2D.Interop.RAD2D.LocateNodes)comRadObject);
            }
            else if (radObjectType == ObjectType.igSmartFrame2d)
            {
                oRetVal = new Valnovex.RAD2D.SmartFrame2d(
                (Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d)comRadObject,
                (Interop.RAD2D.ObjectType)radObjectType,
                oidRoadmap,
                readOnly);
            }
            else if (radObjectType == ObjectType.igFittedCurve2d)
            {
                oRetVal = new Curve2d((Valnovex.RAD2D.Interop.RAD2D.Curve2d)comRadObject,
                    radObjectType,
                    oidRoadmap,
                    readOnly);
            }
            else if (radObjectType == ObjectType.igTextEdit)
            {
                // Text-edit and synch-table wrappers are also built from the native object alone.
                // The synch-table type is wrapped as DependencyObjects.
                oRetVal = new Valnovex.RAD2D.TextEdit((Valnovex.RAD2D.Interop.RAD2D.TextEdit)comRadObject);
            }
            else if (radObjectType == ObjectType.igDependencyObjects)
            {
                oRetVal = new Valnovex.RAD2D.DependencyObjects(
                    (Valnovex.RAD2D.Interop.RAD2D.DependencyObjects)comRadObject);
            }
            else
            {
                // Any type not matched above still gets a wrapper: a generic DependencyObject
                // tagged rad2d_DependencyObject instead of its real type and never read-only.
                // Because of this branch the method never returns null.
                oRetVal = new Valnovex.RAD2D.DependencyObject(comRadObject, (Interop.RAD2D.ObjectType)ObjectType.igDependencyObject, oidRoadmap, false);
            }
            return oRetVal;
        }

        /// <summary>
        /// Returns the cached wrapper for the roadmap or creates and caches one. For example, a
        /// first request for a Line2d builds and stores a Line2d wrapper, and a second request with
        /// the same roadmap returns that same wrapper without building another. ContainsKey throws
        /// on a null roadmap, so callers must supply one.
        /// </summary>
        internal object GetWrappedObject(object comRadObject, ObjectType radObjectType, string oidRoadmap, bool readOnly, object comRadDocObject, int comRadDocStoragePtrValue = 0)
        {
            object oRetVal = null;

            CacheItem oCacheItem = null;
            if (m_oSheetOwnedObjectsCache.ContainsKey(oidRoadmap))
            {
                oCacheItem = m_oSheetOwnedObjectsCache[oidRoadmap];
                oRetVal = oCacheItem.WrapperObject;
                // A null wrapper means the cached entry can no longer be used. It is dropped with
                // Dictionary.Remove rather than IWrapperCache.Remove, so no release call runs for
                // it, and a fresh wrapper is built below.
                if (oRetVal == null)
                {
                    //The wrap object was disposed, reset the cache.
                    m_oSheetOwnedObjectsCache.Remove(oidRoadmap);
                    oCacheItem = null;
                }
            }
            if (oCacheItem == null)
            {
                object oneRADObject = CreateWrappedObject(comRadObject, radObjectType, oidRoadmap, readOnly, comRadDocObject, comRadDocStoragePtrValue);
                if (oneRADObject != null)
                {
                    // New sheet-owned entries pass false for strongReferencedWrapper, unlike the
                    // true used for document-level entries. Cache is set after the Add so the
                    // entry refers to this sheet item.
                    oCacheItem = new CacheItem(oidRoadmap, false, oneRADObject);
                    m_oSheetOwnedObjectsCache.Add((string)oCacheItem.KeyInCache, oCacheItem);
                    oCacheItem.Cache = this;
                    oRetVal = oCacheItem.WrapperObject;
                }
            }


            return oRetVal;
        }

        /// <summary>
        /// Stores a wrapper that was built elsewhere under the given key and returns it; a null
        /// object is not cached and yields null. The key must not already be present, since
        /// Dictionary.Add throws ArgumentException on a duplicate and also throws on a null key.
        /// </summary>
        internal object GetWrappedObject(object netObject, string keyInCache)
        {
            CacheItem oCacheItem = null;
            object oRetVal = null;
            if (netObject != null)
            {
                oCacheItem = new CacheItem(keyInCache, false, netObject);
                m_oSheetOwnedObjectsCache.Add((string)oCacheItem.KeyInCache, oCacheItem);
                oCacheItem.Cache = this;
                oRetVal = oCacheItem.WrapperObject;
            }

            return oRetVal;
        }

        /// <summary>
        /// Lookup only: returns the stored wrapper or null and never creates one. It can also
        /// return null for an entry whose wrapper has come back null.
        /// </summary>
        internal object GetWrappedObject(string keyInCache)
        {
            object oRetVal = null;

            if (m_oSheetOwnedObjectsCache.ContainsKey(keyInCache))
            {
                CacheItem oCacheItem = m_oSheetOwnedObjectsCache[keyInCache];
                oRetVal = oCacheItem.WrapperObject;
            }

            return oRetVal;
        }

        internal override void Dispose(bool bDisposeWrapper)
        {
            ((IWrapperCache)this).Dispose();

            // Owned entries are disposed before base.Dispose releases the sheet's own wrapper.
            base.Dispose(bDisposeWrapper);
        }

        void IWrapperCache.Dispose()
        {
            // The snapshot from ToList keeps the loop valid even if disposing an entry changes the
            // dictionary.
            foreach (CacheItem oCacheItem in m_oSheetOwnedObjectsCache.Values.ToList())
            {
                oCacheItem.Dispose(true);
            }
        }

        object IWrapperCache.GetWrappedObject(object comRadObject)
        {
            object oRetVal = null;

            // Resolves the engine type and then uses the typed overload, so callers that know only
            // the native object share the same creation path.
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
            // GetUniqueKey fills in the roadmap used as the key, together with the read-only flag
            // and document values passed to the internal overload.
            ApplicationStarter.GetUniqueKey(comRadObject, out oidRoadmap, out bReadOnly, out comRadDocObject, out comRadDocStoragePtrValue);

            oRetVal = GetWrappedObject(comRadObject, (ObjectType)radObjectType, oidRoadmap, bReadOnly, comRadDocObject, comRadDocStoragePtrValue);

            return oRetVal;
        }

        bool IWrapperCache.Remove(object key)
        {
            bool bRetVal = false;

            // The key must be a string roadmap, or the cast throws InvalidCastException.
            string oidRoadmap = (string)key;

            if (m_oSheetOwnedObjectsCache.ContainsKey(oidRoadmap))
            {
                CacheItem oItem = m_oSheetOwnedObjectsCache[oidRoadmap];
                // The wrapper is read before the entry is removed. The native object is released
                // only after removal, and only for drawing-object or text-edit wrappers; any other
                // wrapper is just dropped from the dictionary. Returns false when the key is
                // absent.
                DrawingObjectBase oDrawingObj = oItem.WrapperObject as DrawingObjectBase;
                RADObject oRadObj = oItem.WrapperObject as RADObject;
                Valnovex.RAD2D.TextEdit oTextEdit = oItem.WrapperObject as Valnovex.RAD2D.TextEdit;
                bRetVal = m_oSheetOwnedObjectsCache.Remove(oidRoadmap);

                if (oDrawingObj != null)
                {
                    oDrawingObj.ReleaseComObject();
                }
                else if (oTextEdit != null)
                {
                    oTextEdit.ReleaseComObject();
                }
            }
            return bRetVal;
        }

        #region IWrapperCache Members

        /// <summary>
        /// Lookup by key together with a document key is not supported for sheet items.
        /// </summary>
        /// <param name="sKeyInCache"></param>
        /// <param name="sDocKey"></param>
        /// <returns></returns>
        object IWrapperCache.GetWrappedObject(string sKeyInCache, string sDocKey)
        {
            // DocumentCacheItem implements this overload by searching its own entries and its
            // sheets, while a sheet item always throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
