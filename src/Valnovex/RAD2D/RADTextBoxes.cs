/*
 * Wraps a COM text box collection so callers get cached .NET wrappers instead of raw interop
 * objects. Each add method, property and indexer follows the same path: it logs its inputs when
 * logging is on, calls the COM collection through ComRadObject, turns the result into a wrapper
 * through the shared wrapper cache, sends any exception to HandleRADError, and then logs the
 * result. The indexers take a zero-based position or a name. The nested enumerator walks the
 * collection by calling the integer indexer and Count at every step. Once Dispose has released the
 * COM object, every member that reaches ComRadObject throws a stale pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
        namespace Stubs
        {
            /// <summary>
            /// Empty internal class with no state; only a parameterless constructor is declared.
            /// </summary>
            internal class TextBoxesStub
            {
                public  TextBoxesStub()
                {
                }
            }
        }
	/// <summary>
	/// Defines the RAD TextBoxes class in the Graphical Part Level.
    /// Each instance of the class is used to administer and to access the
    ///    TextBox elements on a sheet.
	/// </summary>
    public class TextBoxes:RADObject,
        IEnumerable<TextBox>
    {
        /// <summary>
        /// Private member declarations (for internal use)
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.TextBoxes m_oComRadTextBoxes = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM object is released at most once, however many times
        /// disposal runs.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadTextBoxes">COM object of the associated type to initialize</param>
        internal TextBoxes(Interop.RAD2D.TextBoxes oComRadTextBoxes)
        {
            // No null check is done here; a null COM object is caught later, when ComRadObject is
            // read.
            m_oComRadTextBoxes = oComRadTextBoxes;
        }
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
        /// releases the COM object through Dispose(false).
        /// </summary>
        ~TextBoxes()
        {
            Dispose(false);
        }

        /// <summary>
        /// Every member that talks to COM goes through this property, so a wrapper whose COM object
        /// was released or never set fails with a stale pointer exception rather than a null
        /// reference.
        /// </summary>
        private Interop.RAD2D.TextBoxes ComRadObject
        {
            get
            {
                if (m_oComRadTextBoxes == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM TextBoxes object is invalid/stale.", m_log);
                }
                else
                {
                    return m_oComRadTextBoxes;
                }
            }
        }
        /// <summary>
        /// Internal function meant for returning the COM Object underlying this Wrapper
        /// </summary>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so after disposal this throws instead of returning null.
            return ComRadObject;
        }
        /// <summary>
        /// Function used to convert a wrapped COM object returned by the
        /// underlying object to a TextBox. Wrapper TextBox objects are
        /// cached so as to always return the same wrapper when the
        /// underlying COM object is obtained. This facilitates comparison
        /// between objects obtained from different functions, by doing a
        /// reference comparison
        /// </summary>
        /// <param name="oComRadTextBox">.NET RCW with which a TextBox instance is to be
        /// initialized.</param>
        /// <returns>TextBox</returns>
        internal TextBox GetTextBox(Interop.RAD2D.TextBox oComRadTextBox)
        {
            // The cast expects the cache to map a COM text box to a TextBox wrapper; any other
            // wrapper type raises an InvalidCastException inside the caller's try block.
            TextBox oTextBoxWrapper = (TextBox)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadTextBox);
            return oTextBoxWrapper;
        }
		
		    /// <summary>
		    /// This method adds a TEXTBOX based on the params
		    /// </summary>
		    /// <param name="x1">double</param>
		    /// <param name="y1">double</param>
		    /// <param name="z1">object</param>
		    /// <returns>TextBox : 
		    /// Success        - Return a TextBox Object representing the added TextBox
		    /// Failure        - Throw Exception
		    /// </returns>
		public TextBox Add(double x1, double y1, object z1)
		{
			// Stays null unless both the COM call and the wrapping succeed; this value is logged
			// and returned even after HandleRADError has dealt with a failure.
			TextBox tmpTBox = null;
				
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextBoxes.Add", this, 7);
        		m_log.LogParameter("In", "System.Double", x1.ToString());
		        m_log.LogParameter("In", "System.Double", y1.ToString());
                // z1 is an object and may be null, so ToString cannot be called on it; a non-null
                // value is logged under the System.Double label whatever its actual type is.
                if (z1 == null) 
                {
                    m_log.LogParameter("In", "object", "null");
                }
                else
                {
                    m_log.LogParameter("In", "System.Double", z1.ToString());
                }
			}
		
			try
			{
				// z1 is passed to COM unchanged, including when it is null.
				Interop.RAD2D.TextBox oTextBox = ((Interop.RAD2D.TextBoxes)(ComRadObject)).Add(x1, y1, z1);
                tmpTBox = this.GetTextBox(oTextBox);
				// A null wrapper is turned into an exception inside the try block, so it is
				// reported through HandleRADError in the same way as a COM failure.
				if (tmpTBox == null)
				{
					throw new RAD2dNullReturned("Null oTextBox object returned.", m_log);
				}
			}
			catch (Exception e)
			{
                // Every failure ends here, including the null-result exception above and a stale
                // COM object; what the caller gets then depends on HandleRADError.
                HandleRADError(e);
			}
		
			// Logging runs after the try block, so if HandleRADError returns, a failed call logs a
			// null return value.
			if (m_bIsLogging)
			{
			    m_log.LogParameter("Return", tmpTBox);
				m_log.LogFunctionEnd("TextBoxes.Add");
			}
			return tmpTBox;
		}
		
		    /// <summary>
		    /// This method adds a TEXTBOX by using the Height/Width and Angle
		    /// </summary>
		    /// <param name="x1">double</param>
		    /// <param name="y1">double</param>
		    /// <param name="z1">double</param>
		    /// <param name="height">double</param>
		    /// <param name="width">double</param>
		    /// <param name="angle">double</param>
		    /// <returns>TextBox : 
		    /// Success        - Return a TextBox Object representing the added TextBox
		    /// Failure        - Throw Exception
		    /// </returns>
		public TextBox AddByHeightWidthAngle(double x1, double y1, double z1, double height, double width, double angle)
		{
			TextBox tmpTBox = null;
				
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextBoxes.AddByHeightWidthAngle", this, 7);
				m_log.LogParameter("In", "System.Double", x1.ToString());
				m_log.LogParameter("In", "System.Double", y1.ToString());
				m_log.LogParameter("In", "System.Double", z1.ToString());
				m_log.LogParameter("In", "System.Double", height.ToString());
				m_log.LogParameter("In", "System.Double", width.ToString());
				m_log.LogParameter("In", "System.Double", angle.ToString());
			}
		
			try
			{
				// AddByHtWdAng is the COM name for this operation; the six values reach it in the
				// order they were received.
				Interop.RAD2D.TextBox oTextBox = ((Interop.RAD2D.TextBoxes)(ComRadObject)).AddByHtWdAng(x1, y1, z1, height, width, angle);
                tmpTBox = this.GetTextBox(oTextBox);
				if (tmpTBox == null)
				{
					throw new RAD2dNullReturned("Null oTextBox object returned.", m_log);
				}
			}
			catch (Exception e)
			{
                HandleRADError(e);
			}
		
			if (m_bIsLogging)
			{
			    m_log.LogParameter("Return", tmpTBox);
				m_log.LogFunctionEnd("TextBoxes.AddByHeightWidthAngle");
			}
			return tmpTBox;
		}
		
		    /// <summary>
		    /// This method adds a TEXTBOX by using 2 points
		    /// </summary>
		    /// <param name="x1">double</param>
		    /// <param name="y1">double</param>
		    /// <param name="z1">double</param>
		    /// <param name="x2">double</param>
		    /// <param name="y2">double</param>
		    /// <param name="z2">double</param>
		    /// <returns>TextBox : 
		    /// Success        - Return a TextBox Object representing the added TextBox
		    /// Failure        - Throw Exception
		    /// </returns>
		public TextBox AddByTwoPoints(double x1, double y1, double z1, double x2, double y2, double z2)
		{
			TextBox tmpTBox = null;
				
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextBoxes.AddByTwoPoints", this, 7);
				m_log.LogParameter("In", "System.Double", x1.ToString());
				m_log.LogParameter("In", "System.Double", y1.ToString());
				m_log.LogParameter("In", "System.Double", z1.ToString());
				m_log.LogParameter("In", "System.Double", x2.ToString());
				m_log.LogParameter("In", "System.Double", y2.ToString());
				m_log.LogParameter("In", "System.Double", z2.ToString());
			}
		
			try
			{
				// Both points are passed to COM in x, y, z order, the first point before the
				// second.
				Interop.RAD2D.TextBox oTextBox = ((Interop.RAD2D.TextBoxes)(ComRadObject)).AddByTwoPoints(x1, y1, z1, x2, y2, z2);
                tmpTBox = this.GetTextBox(oTextBox);
				if (tmpTBox == null)
				{
					throw new RAD2dNullReturned("Null oTextBox object returned.", m_log);
				}
			}
			catch (Exception e)
			{
                HandleRADError(e);
			}
		
			if (m_bIsLogging)
			{
			    m_log.LogParameter("Return", tmpTBox);
				m_log.LogFunctionEnd("TextBoxes.AddByTwoPoints");
			}
			return tmpTBox;
		}
		
		/// <summary>
		/// This returns the wrapper of the RAD application
		/// </summary>
		/// <returns>WrapperApplication : 
		/// Success        - Return a WrapperApplication Object representing the application
		/// Failure        - Throw Exception
		/// </returns>
		public WrapperApplication Application 
		{
			get
			{
				WrapperApplication tmpWApp = null;
                object oComTemp;

				if (m_bIsLogging)
				{
					 m_log.LogFunctionStart("TextBoxes.Application", this, 1);
				}
		
				try
				{
					// The COM Application is typed as object, so it goes through the wrapper cache
					// and is cast to WrapperApplication; a different wrapper type fails with an
					// InvalidCastException inside the try block.
					oComTemp = (((Interop.RAD2D.TextBoxes)(ComRadObject)).Application);
						
                    tmpWApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComTemp);
					if ((tmpWApp == null))
					{
						throw new RAD2dNullReturned("Null oWrapperApplication returned.", m_log);
					}
					
				}
				catch (Exception e)
				{
                    HandleRADError(e);
				}
		
				if (m_bIsLogging)
				{
				    m_log.LogParameter("Return", tmpWApp);
					m_log.LogFunctionEnd("TextBoxes.Application");
				}
				return tmpWApp;
			}
		}
		/// <summary>
		/// This returns the number of objects in the collection
		/// </summary>
		/// <returns>Integer : 
		/// Success        - Return a Integer Object representing the number of objects in the collection
		/// Failure        - Throw Exception
		/// </returns>
		public int Count
		{
			get
			{
				// Starts at 0 and is returned as 0 if the COM read fails and HandleRADError
				// returns.
				int tmpWInteger01 = 0;
				
				if (m_bIsLogging)
				{
					 m_log.LogFunctionStart("TextBoxes.Count", this, 1);
				}
		
				try
				{
					// Read from COM on every call; the enumerator relies on this to see items that
					// are added or removed while it runs.
					tmpWInteger01 = ((Interop.RAD2D.TextBoxes)(ComRadObject)).Count;
						
				}
				catch (Exception e)
				{
                    HandleRADError(e);
				}
		
				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Int32", tmpWInteger01.ToString());
					m_log.LogFunctionEnd("TextBoxes.Count");
				}
				return tmpWInteger01;
			}
		}
		
		/// <summary>
		/// This returns the Immediate Container for an Object
		/// </summary>
		/// <returns>Sheet : 
		/// Success        - Return the Sheet representing the immediate parent object
		/// Failure        - Throw Exception
		/// </returns>
		public override RADObject Parent 
		{
			get
			{
				Sheet tmpSheet = null;

				if (m_bIsLogging)
				{
					 m_log.LogFunctionStart("TextBoxes.Parent", this, 1);
				}
		
				try
				{
                    // The COM parent is cast to Sheet, so a parent of any other COM type fails
                    // here and is passed to HandleRADError.
                    Interop.RAD2D.Sheet oSheetComObject = (Interop.RAD2D.Sheet)
                        ((Interop.RAD2D.TextBoxes)(ComRadObject)).Parent;

                    tmpSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSheetComObject);
					if (tmpSheet == null)
					{
						throw new RAD2dNullReturned("Null oSheet object returned.", m_log);
					}
					
				}
				catch (Exception e)
				{
                    HandleRADError(e);
				}
		
				if (m_bIsLogging)
				{
				    m_log.LogParameter("Return", tmpSheet);
					m_log.LogFunctionEnd("TextBoxes.Parent");
				}
				// Returned as RADObject to match the override, although the value is always a
				// Sheet or null.
				return tmpSheet;
			}
		}
	
		/// <summary>
		/// This is a Member Callbake Function
		/// </summary>
		/// <param name="index">int : </param>
		/// <returns>TextBox : 
		/// Success        - Return a TextBox Object representing the requested TextBox
		/// Failure        - Throw Exception
		/// </returns>
		public TextBox this[int index]
		{
			get
			{		
				TextBox tmpTBox = null;
					
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextBoxes.this", this, 2);
					m_log.LogParameter("In", "System.Int32", index.ToString());
				}
		
				// Checked before the try block, so a negative index throws RAD2dInvalidInput
				// straight to the caller without going through HandleRADError; an enumerator's
				// Current hits this before its first MoveNext, while its index is still -1.
				if (index < 0)
				{
					throw new RAD2dInvalidInput("TextBoxes.this, Index should be >= 0", m_log);
				}
		
				try
				{
					// The wrapper index is zero-based and is shifted by one for the COM
					// collection, so index 0 asks COM for item 1 and index 2 asks for item 3.
					// There is no upper bound check here, so an index at or beyond Count is left
					// to the COM call to reject.
					Interop.RAD2D.TextBox oTextBox = ((Interop.RAD2D.TextBoxes)(ComRadObject) )[index + 1];
					// A missing COM item is caught here, before it reaches the wrapper cache.
					if (oTextBox == null)
					{
						throw new RAD2dNullReturned("TextBoxes.this[" + index.ToString() + 
							"] failed to return a TextBox Object.", m_log);
					}
					tmpTBox = this.GetTextBox(oTextBox);
					if (tmpTBox == null)
					{
						throw new RAD2dNullReturned("TextBoxes.this[" + index.ToString() + 
							"] failed to return a TextBox Object.", m_log);
					}
				}
				catch (Exception e)
				{
				    // Passes a context message along with the exception, unlike the add methods
				    // and properties.
				    HandleRADError(e, "Error in TextBoxes.this");
				}
		
				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", tmpTBox);
					m_log.LogFunctionEnd("TextBoxes.this");
				}
				return tmpTBox;
			}
		}
	
		/// <summary>
		/// This is a Member Callbake Function
		/// </summary>
		/// <param name="strName">string : </param>
		/// <returns>TextBox : 
		/// Success        - Return a TextBox Object representing the requested TextBox
		/// Failure        - Throw Exception
		/// </returns>
		public TextBox this[string strName]
		{
			get
			{		
				TextBox tmpTBox = null;
					
				// Null and empty names are rejected before logging, so unlike the integer indexer,
				// an invalid name leaves no log entry; a name made only of spaces is passed on to
				// COM.
				if (Object.Equals(strName, String.Empty) || Object.Equals(strName, null))
				{
					throw new RAD2dInvalidInput("TextBoxes.this, TextBox Name provided is NULL or Empty.", m_log);
				}
				
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextBoxes.this", this, 2);
					m_log.LogParameter("In", "System.String", strName);
				}
		
				try
				{
					// The name reaches COM unchanged, so the matching rules, such as case, are
					// those of the COM collection.
					Interop.RAD2D.TextBox oTextBox = ((Interop.RAD2D.TextBoxes)(ComRadObject) )[strName];
					if (oTextBox == null)
					{
						throw new RAD2dNullReturned("TextBoxes.this[" + strName + 
							"] failed to return a TextBox Object.", m_log);
					}
					tmpTBox = this.GetTextBox(oTextBox);
					if (tmpTBox == null)
					{
						throw new RAD2dNullReturned("TextBoxes.this[" + strName + 
							"] failed to return a TextBox Object.", m_log);
					}
				}
				catch (Exception e)
				{
                    HandleRADError(e, "Error in TextBoxes.this");
				}
		
				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", tmpTBox);
					m_log.LogFunctionEnd("TextBoxes.this");
				}
				return tmpTBox;
			}
		}
	
        /// <summary>
        /// This exposes an enumerator on wrapper Textbox collection.
        /// </summary>
        /// <returns>IEnumerator<TextBox></returns>
        public IEnumerator<TextBox> GetEnumerator()
        {
            // Each call builds a fresh enumerator that starts before the first item; because Reset
            // is not supported, calling this again is the only way to restart.
            IEnumerator<TextBox> enumerator = new RemotableEnumerator<TextBox, TextBoxes>(this);
            return enumerator;
        }

        /// <summary>
        /// This is designed to explicitly implement the method defined in 
        /// System.Collections.IEnumerable. Internally it invokes the generic
        /// implementation defined by GetEnumerator
        /// </summary>
        /// <returns>IEnumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Wrapper to dispose the COM object explicitly.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the release so the finalizer does not repeat work
            // on an object that is already released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementation of Dispose pattern.
        /// Release any COM objects explicitly.
        /// Cannot and should not touch any other .NET references.
        /// </summary>
        /// <param name="bDisposing">True if called by Dispose; false if called by finalizer </param>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (m_oComRadTextBoxes != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero, however often it was marshaled, so other .NET references to the
                    // same wrapper can no longer use it.
                    int refCount = Marshal.FinalReleaseComObject(m_oComRadTextBoxes);
                    // Clearing the field makes ComRadObject throw the stale pointer exception on
                    // any later use.
                    m_oComRadTextBoxes = null;
                }
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// This class inherits from MarshalByRefObject so that it can be passed out across
        /// AppDomain Boundaries(in contrast to its host class - TextBoxes). The two type
        /// params are used to pass the respective item class and collection class objects.
        /// The constructor flag tells the enumerator whether or not to skip null items.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
            MarshalByRefObject,  IEnumerator<TItemClass> where TItemClass : TextBox 
			where TItemCollectionClass:TextBoxes
        {
            /// <summary>
            /// When set, null items returned by the collection are skipped.
            /// </summary>
            private bool m_bCheckForNullElement;

            /// <summary>
            /// Starts at -1, before the first item; MoveNext advances it by one.
            /// </summary>
            private int m_Index;//The current index of the enumerator into the collection
            /// <summary>
            /// Holds the wrapper collection rather than the COM object, so every step goes through
            /// the indexer's and Count's logging and error handling.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;//The collection that the enumerator operates on

            public override object InitializeLifetimeService()
            {
                return null;// No lease, so the remote object is never expired
            }

            /// <summary>
            /// Only stores its arguments; no COM call is made until MoveNext or Current.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Each read goes back through the integer indexer to COM and returns the
                    // cached wrapper for that position; reading before MoveNext has returned true
                    // uses index -1, which the indexer rejects.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            public void Dispose()
            {
                // Clears the collection reference, so any later MoveNext or Current call on this
                // enumerator fails with a NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Does the same lookup as the typed Current but returns object; an
                        // IndexOutOfRangeException from the lookup is reported as
                        // InvalidOperationException, the exception IEnumerator uses for a position
                        // outside the collection.
                        return m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// This call to the underlying collection is required to make sure 
            /// that even when the status changes in the collection the enumerator 
            /// has an updated status
            /// </summary>
            /// <returns>Bool</returns>
            public bool MoveNext()
            {
                bool bHasMore = false;

                // Returns false at once for an empty collection, without moving m_Index.
                if (m_CollectionInstance.Count == 0)
                    return bHasMore;

                if (m_bCheckForNullElement == true)
                {
                    TItemClass item = default(TItemClass);
                    do
                    {
                        m_Index = m_Index + 1;
                        item = (TItemClass)m_CollectionInstance[m_Index];
                        if (item != default(TItemClass))
                            break;
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (item != default(TItemClass))
                        bHasMore = true;
                }
                else
                {
                    // With Count 3, successive calls move m_Index to 0, 1 and 2 and return true,
                    // then move it to 3 and return false; Count is reread each time, so items
                    // added in the meantime are still reached.
                    m_Index = m_Index + 1;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                        bHasMore = true;
                }

                return bHasMore;
            }

            /// <summary>
            /// We dont reuse enumerators.To set up an enumerator once again use the
            /// GetEnumerator method on the Collection.So this operation is 
            /// not supported
            /// </summary>
            public void Reset()
            {
                // Restarting needs a new enumerator from GetEnumerator.
                throw new NotSupportedException();
            }

            /// <summary>
            /// The explicit interface members forward to the public ones, so both interfaces share
            /// the same logic.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void IEnumerator.Reset()
            {
                this.Reset();
            }

        }
    }//PUBLIC CLASS TextBoxes
}
