/*
 * Wraps a native locate tree so callers can ask whether a drawing object is local, a leaf or
 * inside, and can obtain leaf or child node collections. Each member reads the native tree through
 * the ComRadObject guard, unwraps any DrawingObjectBase argument to its COM object, makes one
 * native call and logs it. Collections returned by the native tree are wrapped into LocateNodes
 * through the SheetCacheItem that owns this tree, each under a newly generated unique id.
 * CacheItem must therefore be set before GetChildren or LeafNodes is used. Failures become library
 * exceptions, and Dispose releases the cache item and the native tree.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Interop.RADNetBridge;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Not itself enumerable: node sets come back as separate LocateNodes wrappers, each with its
    /// own lifetime.
    /// </summary>
    public class LocateTree : RADObject
    {
        #region Construction/Destruction
        /// <summary>
        /// Built only inside the assembly. A null native tree is refused at once, so later access
        /// can rely on the field until Dispose clears it.
        /// </summary>
        internal LocateTree(Valnovex.RAD2D.Interop.RAD2D.LocateTree oComLocateNodes)
        {
            if (object.ReferenceEquals(oComLocateNodes, null)) throw new Rad2dStalePointerException("Locate Tree is NULL", m_log);
            m_oComLocateTree = oComLocateNodes;
        }

        /// <summary>
        /// Internal rather than private, so other wrappers in the assembly can reach the native
        /// tree. It throws Rad2dStalePointerException once Dispose has cleared the field.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.LocateTree ComRadObject
        {
            get
            {
                if (object.ReferenceEquals(m_oComLocateTree, null)) throw new Rad2dStalePointerException("Locate Tree is NULL", m_log);
                return m_oComLocateTree;
            }
        }
        ~LocateTree()
        {
            Dispose(false);
        }
        /// <summary>
        /// Goes through the same guard, so passing this wrapper into a COM call after Dispose
        /// throws.
        /// </summary>
        internal override object ComfromNet()
        {
           return ComRadObject;
        }

        /// <summary>
        /// Assigned by the owning cache. GetChildren and LeafNodes read its Cache to wrap their
        /// results, and Dispose disposes it.
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }
        #endregion

        #region LocateTree Members
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                bool bLog = false;
                Valnovex.RAD2D.WrapperApplication oRet = null;
                Interop.RAD2D.LocateTree oNative;
                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog) m_log.LogFunctionStart("LocateTree.Application", this, 0);
                    oNative = this.ComRadObject;
                    // Wraps the native Application through the global WrapperCacheManager and
                    // casts the result. Any failure other than a stale pointer ends as
                    // RAD2dNullReturned.
                    oRet = ((Valnovex.RAD2D.WrapperApplication)Valnovex.RAD2D.ApplicationStarter.WrapperCacheManager.GetWrappedObject(oNative.Application));
                    if (bLog) m_log.LogParameter("Return", oRet);
                    if (bLog) m_log.LogFunctionEnd("LocateTree.Application");
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    throw new RAD2dNullReturned("The LocateTree.Application property failed!", m_log);
                }
                return oRet;
            }
        }
        /// <summary>
        /// Answers through the native IsLocal for the argument's COM object. The argument is not
        /// null-checked: a null fails when its ComRadObject is read and surfaces as Rad2dException,
        /// as does any COM error. On failure an exception is thrown, never false.
        /// </summary>
        public Boolean IsLocal(DrawingObjectBase wrapperObject)
        {
            bool bLog = false;
            bool bRet = false;
            Interop.RAD2D.LocateTree oNative;
            DrawingObjectBase oInput;
            try
            {
                bLog = m_log.IsLogging();
                if (bLog) m_log.LogFunctionStart("LocateTree.IsLocal", this, 1);
                if (bLog) m_log.LogParameter("In", wrapperObject);
                oNative = this.ComRadObject;
                oInput = wrapperObject;
                bRet = oNative.IsLocal(oInput.ComRadObject);
                if (bLog) m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                if (bLog) m_log.LogFunctionEnd("LocateTree.IsLocal");
            }
            catch (Rad2dStalePointerException e)
            {
                if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                throw e;
            }
            catch (Exception e)
            {
                if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                throw new Rad2dException("The LocateTree.IsLocal method failed!", m_log);
            }
            return bRet;
        }
        /// <summary>
        /// Same pattern as IsLocal, using the native IsLeaf. A null argument or a native failure
        /// ends as Rad2dException instead of a false result.
        /// </summary>
        public Boolean IsLeaf(DrawingObjectBase wrapperObject)
        {
            bool bLog = false;
            bool bRet = false;
            Interop.RAD2D.LocateTree oNative;
            DrawingObjectBase oInput;
            try
            {
                bLog = m_log.IsLogging();
                if (bLog) m_log.LogFunctionStart("LocateTree.IsLeaf", this, 1);
                if (bLog) m_log.LogParameter("In", wrapperObject);
                oNative = this.ComRadObject;
                oInput = wrapperObject;
                bRet = oNative.IsLeaf(oInput.ComRadObject);
                if (bLog) m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                if (bLog) m_log.LogFunctionEnd("LocateTree.IsLeaf");
            }
            catch (Rad2dStalePointerException e)
            {
                if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                throw e;
            }
            catch (Exception e)
            {
                if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                throw new Rad2dException("The LocateTree.IsLeaf method failed!", m_log);
            }
            return bRet;
        }
        /// <summary>
        /// Same pattern as IsLocal, using the native IsInside. A null argument or a native failure
        /// ends as Rad2dException instead of a false result.
        /// </summary>
        public Boolean IsInside(DrawingObjectBase wrapperObject)
        {
            bool bLog = false;
            bool bRet = false;
            Interop.RAD2D.LocateTree oNative;
            DrawingObjectBase oInput;
            try
            {
                bLog = m_log.IsLogging();
                if (bLog) m_log.LogFunctionStart("LocateTree.IsInside", this, 1);
                if (bLog) m_log.LogParameter("In", wrapperObject);
                oNative = this.ComRadObject;
                oInput = wrapperObject;
                bRet = oNative.IsInside(oInput.ComRadObject);

                if (bLog) m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                if (bLog) m_log.LogFunctionEnd("LocateTree.IsInside");
            }
            catch (Rad2dStalePointerException e)
            {
                if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                throw e;
            }
            catch (Exception e)
            {
                if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                throw new Rad2dException("The LocateTree.IsInside method failed!", m_log);
            }
            return bRet;
        }
        /// <summary>
        /// Returns the children of the given object as a LocateNodes wrapper. Unlike the Boolean
        /// queries, a null argument is allowed and reaches the native GetChildren as null.
        /// </summary>
        public LocateNodes GetChildren(DrawingObjectBase wrapperObject)
        {
            bool bLog = false;
            LocateNodes oRet = null;
            object oNativeInput;
            DrawingObjectBase oInput;
            Interop.RAD2D.LocateTree oNative;
            Interop.RAD2D.LocateNodes oNativeRet;
            SheetCacheItem oCI;
            long nUniqueId;
            try
            {
                bLog = m_log.IsLogging();
                if (bLog) m_log.LogFunctionStart("LocateTree.GetChildren", this, 1);
                if (bLog) m_log.LogParameter("In", wrapperObject);

                oNativeInput = null;
                if (!(object.ReferenceEquals(wrapperObject, null)))
                {
                    oInput = wrapperObject;
                    oNativeInput = oInput.ComRadObject;
                }

                oNative = this.ComRadObject;
                oNativeRet = oNative.GetChildren(oNativeInput);
                // The owning cache must be a SheetCacheItem. If CacheItem was never set, or holds
                // another kind of cache, the resulting exception is turned into RAD2dNullReturned
                // by the general catch.
                oCI = (SheetCacheItem)this.CacheItem.Cache;
                // A new unique id is generated on every call and passed as a string to
                // GetWrappedObject, together with the igLocateNodes type, when wrapping the native
                // result.
                nUniqueId = CacheItem.GenerateUniqueSystemId();

                oRet = ((LocateNodes)oCI.GetWrappedObject(oNativeRet, (ObjectType)Interop.RAD2D.ObjectType.igLocateNodes, nUniqueId.ToString(), false, null, 0));

                // A null wrapper from the cache counts as failure. The RAD2dNullReturned thrown
                // here is caught by the general handler and replaced by one carrying the method's
                // own message.
                if (object.ReferenceEquals(oRet, null)) throw new RAD2dNullReturned("Null object Returned", m_log);
                if (m_log.IsLogging())
                {
                    m_log.LogParameter<object>("Return", oRet);
                    m_log.LogFunctionEnd("LocateTree.GetChildren");
                }
            }
            catch (Rad2dStalePointerException e)
            {
                if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                throw e;
            }
            catch (Exception e)
            {
                if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                throw new RAD2dNullReturned("The LocateTree.GetChildren method failed!", m_log);
            }
            return oRet;

        }
        /// <summary>
        /// Follows the same path as GetChildren but reads the native LeafNodes and takes no
        /// argument. Every read calls COM again and wraps the result under a newly generated id, so
        /// a caller needing the set repeatedly can keep the returned object.
        /// </summary>
        public LocateNodes LeafNodes
        {
            get
            {
                bool bLog = false;
                LocateNodes oRet = null;
                Interop.RAD2D.LocateTree oNative;
                Interop.RAD2D.LocateNodes oNativeRet;
                SheetCacheItem oCI;
                long nUniqueId;
                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog) m_log.LogFunctionStart("LocateTree.LeafNodes", this, 0);
                    oNative = this.ComRadObject;
                    oNativeRet = oNative.LeafNodes;
                    oCI = (SheetCacheItem)this.CacheItem.Cache;
                    nUniqueId = CacheItem.GenerateUniqueSystemId();

                    oRet = ((LocateNodes)oCI.GetWrappedObject(oNativeRet, (ObjectType)Interop.RAD2D.ObjectType.igLocateNodes, nUniqueId.ToString(), false, null, 0));

                    if (object.ReferenceEquals(oRet, null)) throw new RAD2dNullReturned("Null object Returned", m_log);
                    if (bLog)
                    {
                        m_log.LogParameter<object>("Return", oRet);
                        m_log.LogFunctionEnd("LocateTree.LeafNodes");
                    }
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    throw new RAD2dNullReturned("The LocateTree.LeafNodes property failed!", m_log);
                }
                return oRet;

            }
        }
        public override ObjectType Type
        {
            get
            {
                bool bLog = false;
                // The initial value only satisfies definite assignment. On success it is
                // overwritten, and every failure path throws, so it is never returned.
                ObjectType oRet = ObjectType.igSymmetricRelation2d;
                Interop.RAD2D.LocateTree oNative;
                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog) m_log.LogFunctionStart("LocateTree.Type", this, 0);
                    oNative = this.ComRadObject;
                    // The native type code is cast by numeric value into ObjectType, with no
                    // mapping in between.
                    oRet = (ObjectType)oNative.Type;
                    if (bLog)
                    {
                        m_log.LogParameter("Return", oRet.GetType().ToString(), oRet.ToString());
                        m_log.LogFunctionEnd("LocateTree.Type");
                    }
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateTree Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    throw new RAD2dNullReturned("The LocateTree.Type property failed!", m_log);
                }
                return oRet;
            }
        }
        #endregion

        #region Destruction
        internal void Dispose()
        {
            Dispose(true);
            // Everything the finalizer would release is already gone, so finalization is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases in the same order as LocateNodes: the cache item, then the native tree via
        /// FinalReleaseComObject. The flag makes repeat calls do nothing, and bDisposing does not
        /// change what is released.
        /// </summary>
        protected internal void Dispose(bool bDisposing)
        {
            if (!(m_bDisposed))
            {
                if (!(object.ReferenceEquals(m_oCacheItem, null)))
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                if (!(object.ReferenceEquals(m_oComLocateTree, null)))
                {
                    System.Int32 x = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComLocateTree);
                    m_oComLocateTree = null;
                }

                m_bDisposed = true;
            }
        }


        #endregion        

        #region Private Variables
        private bool m_bDisposed = false;
        /// <summary>
        /// The native tree; Dispose clears it, after which ComRadObject throws
        /// Rad2dStalePointerException.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LocateTree m_oComLocateTree = null;
        /// <summary>
        /// The owning cache entry; GetChildren and LeafNodes need it, and Dispose disposes it.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        #endregion
    }
}
