/*
 * Exposes the document's COM frame-style collection to automation clients through a wrapper that
 * never keeps the COM object between calls. Every public member fetches the collection through
 * ComRadObject, makes one COM call, and releases it in a finally block through
 * ReleaseComRadSmartFrame2dStyles. As a result, the single field m_oComRadSmartFrame2dStyles is
 * non-null only while a call is running. Returned styles are new SmartFrame2dStyle wrappers built
 * from the document cache key and the style name, not from a COM pointer. Enumeration uses a
 * MarshalByRefObject enumerator that calls Count and the integer indexer on this wrapper, so each
 * step makes its own fetch-and-release round trips.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{

    /// <summary>
	/// Property Bag for 2DStyle object
	/// </summary>
	public class SmartFrame2dStyles : TransientObjectBase, IEnumerable<SmartFrame2dStyle>
    {

        /// <summary>
        /// Holds the COM collection only between a ComRadObject get and the matching release, and
        /// is null at every other time. Both ComRadObject and Dispose check for that null.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles m_oComRadSmartFrame2dStyles = null;
        /// <summary>
        /// Set once base disposal has run, so later Dispose calls skip it.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sParentCacheKey"></param>
        /// <param name="oParentDocument"></param>
        internal SmartFrame2dStyles(string sParentCacheKey, Document oParentDocument)
            : base(sParentCacheKey, oParentDocument)
        {
        }

        /// <summary>
        /// Variant that also passes the parent's persist key and COM object type to the base class.
        /// </summary>
        internal SmartFrame2dStyles(string sParentCacheKey, int iParentPersistKey, Document oParentDocument, Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType)
            : base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SmartFrame2dStyles()
        {
            // Finalizer path: bDisposing is false, so only base disposal runs.
            Dispose(false);
        }

        /// <summary>
        /// Returns the COM style collection of the parent document
        /// </summary>
        /// <remarks></remarks>
        private Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles ComRadObject
        {
            get
            {
				
					// Refuses a second fetch while one is outstanding, so every get must be paired
					// with ReleaseComRadSmartFrame2dStyles before the next. Using this property
					// inside another accessor that already holds the collection would fail here.
					if (m_oComRadSmartFrame2dStyles != null)
						{
							throw new Exceptions.RAD2dComObjNotReleased("Calling GetComRadSmartFrame2dStyles with COM object elevated.  oComSmartFrame2dStyle should be null.", m_log);
						}

					object oParent = this.ParentObject;
					if (oParent == null)
						{
							throw new Exceptions.Rad2dTransientObjectInvalidParent("Missing parent for SmartFrame2dStyles", m_log);
						}

					// The parent is cast to Document without a type check, so a parent of another
					// type throws InvalidCastException here.
					Document oParentDocument = (Document)oParent;

					Valnovex.RAD2D.Interop.RAD2D.Document oComRadDocument = oParentDocument.GetInternalComDocument();
					if (oComRadDocument == null)
						{
							throw new Exceptions.RAD2dCreationFailed("Creation of Document Failed.", m_log);
						}

					// Stores the result in the field as well as returning it, which is how the
					// release method finds the object to release later.
					m_oComRadSmartFrame2dStyles = oComRadDocument.SmartFrame2dStyles;

					return m_oComRadSmartFrame2dStyles;
				
            }
        }

        /// <summary>
        /// Releases the COM Api object held internally in the Wrapper class.  
        /// 
        /// Return value is the current reference count, which can be useful for diagnostic
        /// or testing purposes but should always be ignored for normal usage.  
        /// </summary>
        /// <remarks></remarks>
        private Int32 ReleaseComRadSmartFrame2dStyles()
        {
            if (m_oComRadSmartFrame2dStyles == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Calling ReleaseComRadSmartFrame2dStyles with null COM object.  " + "m_oComRadSmartFrame2dStyles should not be null.", m_log);
            }

            // ReleaseComObject decrements the runtime callable wrapper's count. Nulling the field
            // afterwards lets ComRadObject be used again, and because a null field throws above,
            // two releases without a fetch in between are an error.
            Int32 iRefCount = Marshal.ReleaseComObject(m_oComRadSmartFrame2dStyles);
            m_oComRadSmartFrame2dStyles = null;
            return iRefCount;
        }


        /// <summary>
        /// Builds the wrapper from the parent document's cache key and a style name only. No COM
        /// pointer goes into it, so the returned wrapper does not depend on the COM style object
        /// that the calling accessor releases in its finally block.
        /// </summary>
        private SmartFrame2dStyle CreateSmartFrame2dStyleWrapper(string sName)
        {
            SmartFrame2dStyle oWrapper;
            oWrapper =
                new SmartFrame2dStyle(this.ParentDocument.DocumentCacheKey, this.ParentDocument, sName);
            return oWrapper;
        }

        /// <summary>
        /// Logs the exception when logging is on and rethrows stale-pointer and null-returned
        /// exceptions unchanged. Any other exception is replaced by a Rad2dException that carries
        /// only the original message, dropping its type.
        /// </summary>
        private void HandleError(Exception e)
        {
            Type type = e.GetType();

            if (m_bIsLogging)
            {
                m_log.LogException(e.ToString());
            }
            // The type is compared exactly, so a subclass of either exception falls through to the
            // wrapping branch.
            if (type == typeof(Exceptions.Rad2dStalePointerException))
            {
                // Pointer should not be stale in this scenario - re-throw
                throw e;
            }
            else if (type == typeof(Exceptions.RAD2dNullReturned))
            {
                throw e;
            }
            else
            {
                // The HRESULT is at this point is out of date and has no meaning to the user.  Replace
                // with message that does have a meaning to client code.
                throw new Rad2dException(e.Message);
            }
        }


        /// <summary>
        /// Returns the collection through ComRadObject and leaves it in the field, so every
        /// accessor on this wrapper throws RAD2dComObjNotReleased until it is released.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        /// <summary>
        /// Creates a style named sNewStyleName based on sBaseStyleName in the COM collection and
        /// returns a wrapper keyed by the new name.
        /// </summary>
        public SmartFrame2dStyle Add(string sNewStyleName, string sBaseStyleName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2dStyles.Add", this, 3);
                m_log.LogParameter("In", "System.String", sNewStyleName);
                m_log.LogParameter("In", "System.String", sBaseStyleName);
            }

            SmartFrame2dStyle oWrapper = null;
            Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;
            Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyle oComSmartFrame2dStyle = null;

            try
            {
                oComRadObject = this.ComRadObject;

                // The COM return value is kept only so it can be released; the wrapper is built
                // from the requested name, not from the returned object's Name.
                oComSmartFrame2dStyle = oComRadObject.Add(sNewStyleName, sBaseStyleName);

                oWrapper = CreateSmartFrame2dStyleWrapper(sNewStyleName);
                if (oWrapper == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Null SmartFrame2dStyle returned", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting SmartFrame2dStyles.Add");
            }
            finally
            {
                // The COM style is released first, then the collection, and each release runs
                // when its object was obtained, whether Add succeeded or threw.
                if (oComSmartFrame2dStyle != null)
                {
                    Marshal.ReleaseComObject(oComSmartFrame2dStyle);
                }

                if (oComRadObject != null)
                {
                    this.ReleaseComRadSmartFrame2dStyles();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapper);
                    m_log.LogFunctionEnd("SmartFrame2dStyles.Add");
                }
            }

            return oWrapper;
        }

        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2dStyles.Application", this, 1);

                }

                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;
                WrapperApplication oWrapper = null;

                try
                {
                    oComRadObject = this.ComRadObject;

                    object oResult = oComRadObject.Application;

                    // The COM application object is mapped to its wrapper through
                    // WrapperCacheManager rather than wrapped here.
                    oWrapper = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oResult);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyles.Application");
                }
                finally
                {
                    if (oComRadObject != null)
                    {
                        this.ReleaseComRadSmartFrame2dStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapper);
                        m_log.LogFunctionEnd("SmartFrame2dStyles.Application");
                    }
                }

                // Runs after the finally block, so the collection is already released by the time
                // a null result is reported as RAD2dNullReturned.
                if (oWrapper == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oWrapper;
            }
        }

        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2dStyles.Count", this, 1);

                }

                // Stays 0 if the COM call fails, and because the finally block logs it, 0 is what
                // the log shows in that case.
                Int32 iResult = 0;

                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;

                try
                {
                    oComRadObject = this.ComRadObject;

                    iResult = oComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyles.Count");
                }
                finally
                {
                    if (oComRadObject != null)
                    {
                        this.ReleaseComRadSmartFrame2dStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iResult.ToString());
                        m_log.LogFunctionEnd("SmartFrame2dStyles.Count");
                    }
                }

                return iResult;
            }
        }

        /// <summary>
        /// Answers from the stored parent without any COM call, which is why there is no fetch or
        /// release here.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2dStyles.Parent", this, 1);
                }

                Document oWrapper = null;
                try
                {
                    // An invalid cast for a non-Document parent goes to HandleRADError like any
                    // COM error.
                    oWrapper = (Document)this.ParentObject;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyles.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapper);
                    m_log.LogFunctionEnd("SmartFrame2dStyles.Parent");
                }

                if (oWrapper == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }



                return oWrapper;


            }
        }

        /// <summary>
        /// Removes by name. The name is passed to COM as given, with no null or existence check on
        /// this side.
        /// </summary>
        public void Remove(string smartFrame2dStyleName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SmartFrame2dStyles.Remove", this, 1);
                m_log.LogParameter("In", "System.String", smartFrame2dStyleName);
            }

            Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;


            try
            {

                oComRadObject = this.ComRadObject;

                oComRadObject.Remove(smartFrame2dStyleName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting SmartFrame2dStyles.Remove");
            }
            finally
            {
                if (oComRadObject != null)
                {
                    this.ReleaseComRadSmartFrame2dStyles();
                }

                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("SmartFrame2dStyles.Remove");
                }
            }

        }

        /// <summary>
        /// Takes a zero-based client index, and negative values are rejected before any COM fetch.
        /// </summary>
        public SmartFrame2dStyle this[int intIndex]
        {
            get
            {
                SmartFrame2dStyle oWrapper = null;
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyle oComSmartFrame2dStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2dStyles.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }

                string strName;

                try
                {
                    if (intIndex < 0)
                    {
                        throw new Exceptions.RAD2dInvalidInput("SmartFrame2dStyles.this, Index should be >= 0", m_log);
                    }
                    oComRadObject = this.ComRadObject;

                    // COM items are 1-based, so client index 0 asks for item 1 and index 2 asks
                    // for item 3.
                    oComSmartFrame2dStyle = (Interop.RAD2D.SmartFrame2dStyle)oComRadObject.get_Item(intIndex + 1);

                    // Only the name is read from the COM style; the wrapper is rebuilt from that
                    // name so the COM item can be released in finally.
                    strName = oComSmartFrame2dStyle.Name;

                    oWrapper = CreateSmartFrame2dStyleWrapper(strName);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyles.this.");
                }
                finally
                {
                    if (oComSmartFrame2dStyle != null)
                    {

                        Marshal.ReleaseComObject(oComSmartFrame2dStyle);
                    }
                    if (oComRadObject != null)
                    {
                        this.ReleaseComRadSmartFrame2dStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapper);
                        m_log.LogFunctionEnd("SmartFrame2dStyles.this");
                    }
                }

                if (oWrapper == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oWrapper;
            }
        }

        /// <summary>
        /// Looks up by name through get__Item, a different interop accessor from the integer
        /// get_Item. Only null is rejected here; any other string, including an empty one, goes to
        /// COM.
        /// </summary>
        public SmartFrame2dStyle this[string strIndex]
        {
            get
            {
                SmartFrame2dStyle oWrapper = null;
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyles oComRadObject = null;
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyle oComSmartFrame2dStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SmartFrame2dStyles.this", this, 2);
                    m_log.LogParameter("In", "System.String", strIndex);
                }

                string strName;

                try
                {
                    if (strIndex == null)
                    {
                        throw new Exceptions.RAD2dInvalidInput("SmartFrame2dStyles.this, Index should be >= 0", m_log);
                    }
                    oComRadObject = this.ComRadObject;

                    oComSmartFrame2dStyle = (Interop.RAD2D.SmartFrame2dStyle)oComRadObject.get__Item(strIndex);

                    // Reads the name back from COM instead of reusing strIndex, so the wrapper
                    // carries the name as the collection reports it.
                    strName = oComSmartFrame2dStyle.Name;

                    oWrapper = CreateSmartFrame2dStyleWrapper(strName);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting SmartFrame2dStyles.this.");
                }
                finally
                {
                    if (oComSmartFrame2dStyle != null)
                    {

                        Marshal.ReleaseComObject(oComSmartFrame2dStyle);
                    }
                    if (oComRadObject != null)
                    {
                        this.ReleaseComRadSmartFrame2dStyles();
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oWrapper);
                        m_log.LogFunctionEnd("SmartFrame2dStyles.this");
                    }
                }

                if (oWrapper == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }

                return oWrapper;
            }
        }

        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first item. The null-scan
        /// flag is left at its default of false.
        /// </summary>
        public IEnumerator<SmartFrame2dStyle> GetEnumerator()
        {
            return new RemotableEnumerator<SmartFrame2dStyle, SmartFrame2dStyles>(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Runs disposal once and suppresses finalization, so Dispose(false) will not run again for
        /// this instance.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Explicit disposal while a call still holds the COM collection throws instead of
            // releasing it; the finalizer path does not throw.
            if (bDisposing && m_oComRadSmartFrame2dStyles != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("SmartFrame2dStyles being disposed with COM object elevated.  "
                    + "m_oComSmartFrame2dStyle should be null.", m_log);
            }

            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                base.Dispose(bDisposing);

                this.m_bDisposed = true;
            }

        }

        /// <summary>
        /// Derives from MarshalByRefObject, so a remote client gets a proxy and each MoveNext and
        /// Current call runs in the process that holds the collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : SmartFrame2dStyle
            where TItemCollectionClass : SmartFrame2dStyles
        {
            bool m_bCheckForNullElement;
            int m_Index;
            TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// A null lease means remoting never times out the enumerator while a client still
            /// holds it.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts at -1, so the first MoveNext moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Reads through the integer indexer on every access, so each read of Current
                // fetches and releases the COM collection again.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Turns IndexOutOfRangeException into InvalidOperationException, the
                        // exception IEnumerator callers expect when Current is read out of place.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }

                }
            }

            public bool MoveNext()
            {
                bool bMoveNextReturn = false;
                // Count is queried on every call, so items added or removed during enumeration
                // change where it stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return bMoveNextReturn;
                }
                // With the null scan on, the index advances until the indexer returns a non-null
                // style or the bounds test fails. False is returned if no non-null item was
                // reached.
                if (m_bCheckForNullElement)
                {
                    TItemClass oTempElement = null;
                    do
                    {
                        m_Index++;
                        oTempElement = (TItemClass)m_CollectionInstance[m_Index];
                        if (oTempElement != null)
                        { break; }
                    } while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    if (oTempElement != null)
                    {
                        bMoveNextReturn = true;
                    }
                }
                else
                {
                    // Example with Count 3: successive calls move the index to 0, 1 and 2 and
                    // return true, then move it to 3 and return false.
                    m_Index++;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                        bMoveNextReturn = true;
                }
                return bMoveNextReturn;
            }
            public void Reset()
            {
                // Restarting is not supported, so callers must call GetEnumerator again to
                // enumerate a second time.
                throw new NotSupportedException();
            }

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }
        }

    }
}
