/*
 * Wraps an engine window collection, which is either a general Windows collection or a
 * DocumentWindows collection depending on the constructor used. Exactly one of the two COM fields
 * is set, and every member checks the first and otherwise uses the second. Properties fetch from
 * COM, map results through the wrapper cache and pass errors to HandleRADError. The indexer is
 * zero-based on the .NET side and wraps each element as a SheetWindow or ActiveXControlWindow according
 * to its reported object type. Enumeration goes through a nested remotable enumerator that walks
 * the indexer from 0 to Count minus one.
 */
using System;
using System.Collections;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	public class Windows : RADObject, IEnumerable
	{
		#region fields
		Interop.RAD2D.Windows m_oComRadWindows  = null;
		Interop.RAD2D.DocumentWindows m_oComDocRadWindows = null;
		bool m_bDisposed = false;
		#endregion fields

		#region constructors
		internal Windows(Interop.RAD2D.Windows oComRadWindows)
		{
			m_oComRadWindows = oComRadWindows;
		}
		internal Windows(Interop.RAD2D.DocumentWindows oComDocRadWindows)
		{
			m_oComDocRadWindows = oComDocRadWindows;
		}
		~Windows()
		{
			Dispose(false);
		}
		#endregion constructors

		#region internal properties
		/// <summary>
		/// Returns whichever COM collection is held, typed as Object because the two interop
		/// collection types differ; throws a stale-pointer exception once neither is set.
		/// </summary>
		internal Object ComRadObject
		{
			get
			{
				if (m_oComRadWindows != null)
				{
					return m_oComRadWindows;
				}
				else if (m_oComDocRadWindows != null)
				{
					return m_oComDocRadWindows;
				}
				else
				{
					throw new Rad2dStalePointerException("The underlying COM ViewEvents object is invalid/stale.");
				}
			}
		}

        internal override object ComfromNet()
        {
            return ComRadObject;
        }
		#endregion internal properties

		#region public properties
		public WrapperApplication Application
		{
			get
			{
				if (m_bIsLogging == true)
				{
					m_log.LogFunctionStart("Windows.Application", this, 1);
				}
				Object oInnerObject = null;
				WrapperApplication oWrapperApplication = null;
				try
				{
					if (m_oComRadWindows != null)
					{
						oInnerObject = m_oComRadWindows.Application;
					}
					else
					{
						oInnerObject = m_oComDocRadWindows.Application;
					}
                    // The COM Application is mapped through the wrapper cache rather than being
                    // wrapped anew here.
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oInnerObject);
				}
				catch (Exception exc)
				{
					HandleRADError(exc, "Error in Windows.Application");
				}
				if (m_bIsLogging == true)
				{
					m_log.LogParameter("Return", oWrapperApplication);
					m_log.LogFunctionEnd("Windows.Application");
				}
				// Unlike Parent, a missing application is an error: if HandleRADError returns
				// without throwing, this null check throws instead.
				if (oWrapperApplication == null)
				{
					throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
				}
				return oWrapperApplication;
			}
		}
		public int Count
		{
			get
			{
				if (m_bIsLogging == true)
				{
					m_log.LogFunctionStart("Windows.Count", this, 1);
				}
				int iCount = 0;
				try
				{
					if (m_oComRadWindows != null)
					{
						iCount = m_oComRadWindows.Count;
					}
					else
					{
						iCount = m_oComDocRadWindows.Count;
					}
				}
				catch (Exception exc)
				{
					HandleRADError(exc, "Error in Windows.Count");
				}
				if (m_bIsLogging == true)
				{
					m_log.LogParameter("Return", ((Object)iCount).GetType().FullName, iCount.ToString());
					m_log.LogFunctionEnd("Windows.Count");
				}
				// If the COM call fails and HandleRADError returns, the count is reported as 0.
				return iCount;
			}
		}
		public override RADObject Parent
		{
			get
			{
				WrapperApplication oParent = null;
				try
				{
					if (m_bIsLogging == true)
					{
						m_log.LogFunctionStart("Windows.Parent", this, 1);
					}
					Object oInnerParent = null;
					if (m_oComRadWindows != null)
					{
						oInnerParent = m_oComRadWindows.Parent;
					}
					else
					{
						oInnerParent = m_oComDocRadWindows.Parent;
					}
                    oParent = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oInnerParent);
				}
				catch (Exception exc)
				{
					HandleRADError(exc, "Error in Windows.Parent");
				}
				if (m_bIsLogging == true)
				{
					m_log.LogParameter("Return", oParent);
					m_log.LogFunctionEnd("Windows.Parent");
				}
				// May return null when the lookup fails and HandleRADError does not throw; Parent
				// raises no exception of its own for that.
				return oParent;
			}
		}
		#endregion public properties

		#region indexer
		public Object this[int index]
		{
			get
			{
				if (m_log.IsLogging() == true)
				{
					m_log.LogFunctionStart(((Object)this).GetType().FullName + "." + "this", this);
					m_log.LogParameter("In", ((Object)index).GetType().FullName, index.ToString());
				}
				Object oIndexedElement = null;
				Object objIndex = null;
				try
				{
					if (m_oComRadWindows != null)
					{
						// The .NET index is shifted by one for the COM collection: index 0 asks
						// COM for item 1, and index 2 asks for item 3.
						objIndex = m_oComRadWindows[index + 1];
					}
					else
					{
						objIndex = m_oComDocRadWindows[index + 1];
					}
					Interop.RAD2D.ObjectType eObjectType = (Valnovex.RAD2D.Interop.RAD2D.ObjectType) 0;
					// The element's reported type picks the wrapper class requested from the
					// cache, since this collection yields both sheet and drawing windows.
					eObjectType = ApplicationStarter.GetRADObjectType(objIndex);

					if (eObjectType == Interop.RAD2D.ObjectType.igSheetWindow)
					{
                        oIndexedElement = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objIndex, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheetWindow);
                    }
					else if (eObjectType == Interop.RAD2D.ObjectType.igActiveXControlWindow)
					{
                        oIndexedElement = (ActiveXControlWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objIndex, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igActiveXControlWindow);
					}
					else
					{
						// Any other window type is refused; the exception is caught below and
						// handed to HandleRADError.
						throw new Rad2dException("Cannot wrap COM window. ObjectType is unknown.");
					}
				}
				catch (Exception exc)
				{
					HandleRADError(exc, "Error in Windows this");
				}
				if (m_log.IsLogging() == true)
				{
					m_log.LogParameter("Return", oIndexedElement);
					m_log.LogFunctionEnd(((Object)this).GetType().FullName + "." + "this");
				}
				// Callers never receive null from the indexer: a failed lookup that HandleRADError
				// does not rethrow ends here with an exception.
				if (oIndexedElement == null)
				{
					throw new Rad2dExpectedObjectIsNullException("Window Object is null", m_log);
				}
				return oIndexedElement;
			}
		}
		#endregion indexer

		public IEnumerator GetEnumerator()
		{
			// Null-element skipping is off, so the enumerator uses the plain index walk in
			// MoveNext.
			return new RemotableEnumerator<Windows>(this);
		}

		//Dispose needed to release Com object references
		internal void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool bDisposing)
		{
			if (m_bDisposed == false)
			{
				if (m_oComRadWindows != null)
				{
					int refCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadWindows);
					m_oComRadWindows = null;
				}
				if (m_oComDocRadWindows != null)
				{
					System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComDocRadWindows);
					m_oComDocRadWindows = null;
				}

				m_bDisposed = true;
			}
		}


		#region IEnumerator
		/// <summary>
		/// Derives from MarshalByRefObject so it can be handed across .NET Remoting boundaries by
		/// reference. It holds only an index into the collection and reads elements through the
		/// indexer on demand.
		/// </summary>
		class RemotableEnumerator<TItemCollectionClass> : MarshalByRefObject,
			System.Collections.Generic.IEnumerator<object> where TItemCollectionClass : Windows
		{
			private Boolean m_bCheckForNullElement;

			#region Overrides


			/// <summary>
			/// A null lease means the remoting runtime does not expire this object by lease.
			/// </summary>
			public override object InitializeLifetimeService()
			{
				return null;
			}

			#endregion

			#region Constructors

			//*************************************************************
			//* Constructor
			//*************************************************************
			public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
			{
				// Starts before the first element, so the first MoveNext lands on index 0.
				m_Index = -1;
				m_CollectionInstance = studColl;
				m_bCheckForNullElement = bCheckForNullEntity;
			}


			#endregion

			#region Properties

			//*************************************************************
			//* Current element the Enumerator is pointing to.
			//*************************************************************
			public Object Current
			{
				// Each read goes back through the indexer, and so through COM and the wrapper
				// cache, rather than returning a stored element.
				get
				{
					return m_CollectionInstance[m_Index];
				}
			}

			#endregion

			#region Methods

			//*************************************************************
			//* Implement the dispose method.
			//*************************************************************
			void IDisposable.Dispose()
			{
				Dispose();
			}

			//*************************************************************
			//* Dispose the instance.
			//*************************************************************
			public void Dispose()
			{
				m_Index = -1;
				m_CollectionInstance = null;
			}

			Object System.Collections.Generic.IEnumerator<Object>.Current // Explicit interface implementation
			{
				get
				{
					return Current;
				}
			}

			#endregion

			#region IEnumerator

			Object System.Collections.IEnumerator.Current // Explicit interface implementation
			{
				get
				{
					try
					{
						// Index errors are turned into InvalidOperationException, the exception
						// IEnumerator callers expect when Current is read outside the sequence.
						return m_CollectionInstance[m_Index];
					}
					catch (IndexOutOfRangeException)
					{
						throw new InvalidOperationException();
					}
				}
			}

			bool System.Collections.IEnumerator.MoveNext() // Explicit interface implementation
			{
				return MoveNext();
			}

			//*************************************************************
			//* Move the cursor to next element.
			//*************************************************************
			public bool MoveNext()
			{
				Boolean moveNext = false;

				// An empty collection ends enumeration immediately without moving the index.
				if (m_CollectionInstance.Count == 0)
				{
					return moveNext;
				}

				// With null checking on, the loop advances past null elements until it finds one
				// or the index leaves the range.
				if (m_bCheckForNullElement == true)
				{
					Object windowElement = null;
					do
					{
						m_Index++;
						windowElement = m_CollectionInstance[m_Index];
						if (windowElement != null)
						{
							break;
						}

					} while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
					if (windowElement != null)
					{
						moveNext = true;
					}
				}
				else
				{
					// Count is re-read on every call, so with two windows the index goes 0 (true),
					// 1 (true), 2 (false).
					m_Index++;
					if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
					{
						moveNext = true;
					}
				}
				return moveNext;
			}

			void System.Collections.IEnumerator.Reset() // Explicit interface implementation
			{
				Reset();
			}

			//*************************************************************
			//* Reset the Enumerator to the first element of the collection.
			//*************************************************************
			public void Reset()
			{
				// Back to the position before the first element; Count is not cached, so a reset
				// enumeration sees the collection's current size.
				m_Index = -1;
			}

			#endregion

			#region Fields

			private int m_Index;
			private TItemCollectionClass m_CollectionInstance;

			#endregion
		}

		#endregion
	}
}

namespace Valnovex.RAD2D.Stubs
{
    internal class WindowsStub
    {
        public WindowsStub()
        {
        }
    }
}
