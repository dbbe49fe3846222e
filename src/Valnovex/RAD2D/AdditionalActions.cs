/*
 * Wraps a COM collection of a program's extra actions as a disposable, enumerable .NET collection.
 * Every public member follows one sequence: optionally log the call and its inputs, call the COM
 * object reached through ComRadObject, wrap any returned COM Action in a new .NET Action, pass any
 * exception to HandleRADError with a member-specific message, then log the result. Disposing
 * releases the COM reference and clears the field, after which every member that goes through
 * ComRadObject throws a stale-pointer exception. Enumeration uses a private remotable enumerator
 * that reads items back through the integer indexer one position at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
//***EPICPARAMETERSEND

namespace Valnovex.RAD2D
{
	public class AdditionalActions : RADObject, IDisposable, IEnumerable<Action> 
	{	
		/// <summary>
		/// Sole link to the COM collection. The constructor sets it once and only Dispose clears
		/// it, so null here means the wrapper has been released.
		/// </summary>
		private Valnovex.RAD2D.Interop.RAD2D.AdditionalActions m_oComRadAdditionalActions = null;
		/// <summary>
		/// Guards Dispose so the COM release runs at most once, whether it is reached through
		/// Dispose() or the finalizer.
		/// </summary>
		private bool m_bDisposed = false;
		
		/// <summary>
		/// Internal, so client code gets instances from other wrappers rather than building them. A
		/// null COM object is rejected up front, so ComRadObject never sees null before disposal.
		/// </summary>
		internal AdditionalActions(Valnovex.RAD2D.Interop.RAD2D.AdditionalActions oComRadAdditionalActions) 
		{
			if(null == oComRadAdditionalActions)
				throw new ArgumentNullException("oComRadAdditionalActions");
			
			m_oComRadAdditionalActions = oComRadAdditionalActions;
		}
		/// <summary>
		/// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
		/// performs the same COM release.
		/// </summary>
		~AdditionalActions() 
		{
			Dispose(false);
		}
#region COM Object
	
		/// <summary>
		/// Every COM call goes through this getter, which turns use after Dispose into a
		/// Rad2dStalePointerException instead of a null reference error.
		/// </summary>
		private Valnovex.RAD2D.Interop.RAD2D.AdditionalActions ComRadObject 
		{
			get 
			{
				if(null == m_oComRadAdditionalActions) 
				{
					throw new Rad2dStalePointerException("The underlying COM AdditionalActions object is invalid/stale.");
				}
				return m_oComRadAdditionalActions;
			}
		}
		
		/// <summary>
		/// Hands the raw COM object to shared base-class code. Once the wrapper is disposed, this
		/// also throws the stale-pointer exception.
		/// </summary>
		internal override System.Object ComfromNet() 
		{
			return ComRadObject;
		}
		
#endregion

//***EPICHELPBEGIN 
//~ METHOD
//~ Adds new named action into this program
//~ Adding action into this program from standard action definition
//***EPICHELPEND
		public Action AddActionByClassID(string name, string actionID, string codeBase, string dllName) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("AdditionalActions.AddActionByClassID",this, 4);
				m_log.LogParameter("In","System.String",name.ToString());
				m_log.LogParameter("In","System.String",actionID.ToString());
				m_log.LogParameter("In","System.String",codeBase.ToString());
				m_log.LogParameter("In","System.String",dllName.ToString());
			}
			//~ End parameter log
			System.Object a_out_codeBase = null;
			System.Object a_out_dllName = null;
			Valnovex.RAD2D.Interop.RAD2D.Action oReturnValue = null;
			Action oReturn = null;
			try 
			{
				
				// The COM Add takes the code base and DLL name as object arguments, so both
				// strings are boxed here. This overload always passes the action type
				// igValueStatement.
				a_out_codeBase = (System.Object) codeBase; 
				a_out_dllName = (System.Object) dllName; 
				
				oReturnValue = ComRadObject.Add(name, Valnovex.RAD2D.Interop.RAD2D.ActionType.igValueStatement, actionID, a_out_codeBase, a_out_dllName); 
				
				// Each successful call builds a fresh Action wrapper around the returned COM
				// action.
				oReturn = new Action(oReturnValue);
				if(null == oReturn) {
					throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
				}
			
    		} 
    		catch(Exception ex) 
    		{
				// Exceptions from the COM call or from the wrapping are passed to HandleRADError
				// with this message instead of escaping directly.
				HandleRADError(ex, "Error in AdditionalActions.AddActionByClassID.");
    		}
			
			if(m_bIsLogging)
			{
				m_log.LogParameter("Return",oReturn);
				m_log.LogFunctionEnd("AdditionalActions.AddActionByClassID");
			}
			return oReturn;
		}

//***EPICHELPBEGIN 
//~ METHOD
//~ Adds new named action into this program
//~ Adding action into this program from standard action definition
//***EPICHELPEND
		public Action AddActionByClassID(string name, string actionID, string dllName) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("AdditionalActions.AddActionByClassID",this, 3);
				m_log.LogParameter("In","System.String",name.ToString());
				m_log.LogParameter("In","System.String",actionID.ToString());
				m_log.LogParameter("In","System.String",dllName.ToString());
			}
			//~ End parameter log
			Valnovex.RAD2D.Interop.RAD2D.Action oReturnValue = null;
			System.Object a_out_codeBase = null;
			System.Object a_out_dllName = null;
			Action oReturn = null;
			try 
			{
				
				// a_out_codeBase stays null, so the COM Add gets only the DLL name in the fifth
				// position and nothing in the code-base position.
				a_out_dllName = (System.Object) dllName; 
				
				oReturnValue = ComRadObject.Add(name, Valnovex.RAD2D.Interop.RAD2D.ActionType.igValueStatement, actionID, a_out_codeBase, a_out_dllName); 
				
				oReturn = new Action(oReturnValue);
				if(null == oReturn) {
					throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
				}
			
    		} 
    		catch(Exception ex) 
    		{
				HandleRADError(ex, "Error in AdditionalActions.AddActionByClassID.");
    		}
			
			if(m_bIsLogging)
			{
				m_log.LogParameter("Return",oReturn);
				m_log.LogFunctionEnd("AdditionalActions.AddActionByClassID");
			}
			return oReturn;
		}
		
//***EPICHELPBEGIN 
//~ METHOD
//~ Adds new named action into this program
//***EPICHELPEND
		public Action Add(string name, ActionType actionType, string actionID, string codeBase) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("AdditionalActions.Add",this, 4);
				m_log.LogParameter("In","System.String",name.ToString());
				m_log.LogParameter("In",actionType.GetType().ToString(), actionType.ToString());
				m_log.LogParameter("In","System.String",actionID.ToString());
				m_log.LogParameter("In","System.String",codeBase.ToString());
			}
			//~ End parameter log
			System.Object a_out_dllName = null;
			Valnovex.RAD2D.Interop.RAD2D.Action oReturnValue = null;
			Action oReturn = null;
			try 
			{
				
				// The codeBase string is boxed into a_out_dllName and passed as the fourth COM
				// argument, the position the other overloads use for the code base. The fifth
				// argument is passed as null.
				a_out_dllName = (System.Object) codeBase; 
				
				// The cast maps by numeric value, so each wrapper ActionType member becomes the
				// interop member with the same number.
				oReturnValue = ComRadObject.Add(name, (Valnovex.RAD2D.Interop.RAD2D.ActionType)(actionType), actionID, a_out_dllName, null); 
				
				oReturn = new Action(oReturnValue);
				if(null == oReturn) {
					throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
				}
			
    		} 
    		catch(Exception ex) 
    		{
				HandleRADError(ex, "Error in AdditionalActions.Add.");
    		}
			
			if(m_bIsLogging)
			{
				m_log.LogParameter("Return",oReturn);
				m_log.LogFunctionEnd("AdditionalActions.Add");
			}
			return oReturn;
		}

//***EPICHELPBEGIN 
//~ METHOD
//~ Adds new named action into this program
//***EPICHELPEND
		public Action Add(string name, ActionType actionType, string actionID) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("AdditionalActions.Add",this, 3);
				m_log.LogParameter("In","System.String",name.ToString());
				m_log.LogParameter("In",actionType.GetType().ToString(), actionType.ToString());
				m_log.LogParameter("In","System.String",actionID.ToString());
			}
			//~ End parameter log
			Valnovex.RAD2D.Interop.RAD2D.Action oReturnValue = null;
			System.Object a_out_codeBase = null;
			System.Object a_out_dllName = null;
			Action oReturn = null;
			try 
			{
				
				// Both optional arguments are passed as null, so the action is added with only its
				// name, type and ID.
				oReturnValue = ComRadObject.Add(name, (Valnovex.RAD2D.Interop.RAD2D.ActionType)(actionType), actionID, a_out_codeBase, a_out_dllName); 
				
				oReturn = new Action(oReturnValue);
				if(null == oReturn) {
					throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
				}
			
    		} 
    		catch(Exception ex) 
    		{
				HandleRADError(ex, "Error in AdditionalActions.Add.");
    		}
			
			if(m_bIsLogging)
			{
				m_log.LogParameter("Return",oReturn);
				m_log.LogFunctionEnd("AdditionalActions.Add");
			}
			return oReturn;
		}
  
//***EPICHELPBEGIN 
//~ PROPERTY
//~ Number of actions in this program
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public Int32 Count 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("AdditionalActions.Count",this, 1);
				}
				//~ End parameter log
				Int32 oReturn = 0;
				try 
				{
					// Read live from COM on every access. The enumerator calls this on each
					// MoveNext, so its stopping point follows additions and removals.
					oReturn = ComRadObject.Count;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting AdditionalActions.Count value.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return","System.Int32",oReturn.ToString());
					m_log.LogFunctionEnd("AdditionalActions.Count");
				}
				return oReturn;
			}
		}
		
//***EPICHELPBEGIN 
//~ METHOD
//~ Removes action by its name from this program
//***EPICHELPEND
		public void Remove(string name) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("AdditionalActions.Remove",this, 1);
				m_log.LogParameter("In","System.String",name.ToString());
			}
			//~ End parameter log
			try 
			{
				// Removal is by name only, and any error from the COM side goes through
				// HandleRADError with the remove message.
				ComRadObject.Remove(name); 
			} 
    		catch(Exception ex) 
			{
				HandleRADError(ex, "Error in AdditionalActions.Remove.");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("AdditionalActions.Remove");
			}
		}	
		
//***EPICHELPBEGIN 
//~ PROPERTY
//~ The action based on its index from this program
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public Action this[Int32 index] 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("AdditionalActions.this",this, 1);
					m_log.LogParameter("In","System.Int32",index.ToString());
				}
				// Negative indexes are rejected before the try block, so this RAD2dInvalidInput
				// reaches the caller directly and not through HandleRADError.
				if(false == (index>=0)) 
				{
					throw new RAD2dInvalidInput("AdditionalActions.this, Index should be >= 0", m_log);
				}
				//~ End parameter log
				Action oReturn = null; 
				Valnovex.RAD2D.Interop.RAD2D.Action oComRadValue = null;
				try 
				{
					// Turns the zero-based wrapper index into the COM collection's one-based
					// position: index 0 fetches item 1, so the last item is at Count - 1 here.
					oComRadValue = ComRadObject[index+1];
					if(null != oComRadValue) 
					{
						oReturn = new Action(oComRadValue);
						if(null == oReturn) 
						{
							throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
						}
					} 
					else 
					{
						// A null COM item is treated as an error, so this getter never hands back
						// an Action built around null.
						throw new RAD2dNullReturned("AdditionalActions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
					}
				} 
    			catch(Exception ex) 
    			{
    				HandleRADError(ex, "AdditionalActions.this[" + index.ToString() + "] failed to return a Action Object.");
    			}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return",oReturn);
					m_log.LogFunctionEnd("AdditionalActions.this");
				}
				return oReturn;
			} //~ End get
		}
		

//***EPICHELPBEGIN 
//~ PROPERTY
//~ action by its name
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public Action this[string index] 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("AdditionalActions.this",this, 1);
					m_log.LogParameter("In","System.String",index);
				}
				// A null name is rejected before the try block, so this exception reaches the
				// caller directly.
				if(null == index)
				{
					throw new RAD2dInvalidInput("AdditionalActions.this,Index should not be null", m_log);
				}
				//~ End parameter log
				Action oReturn = null; 
				Valnovex.RAD2D.Interop.RAD2D.Action oComRadValue = null;
				try 
				{
					// The name goes to the COM indexer unchanged; this wrapper applies no case
					// folding or trimming.
					oComRadValue = ComRadObject[index];
					if(null != oComRadValue) 
					{
						oReturn = new Action(oComRadValue);
						if(null == oReturn) 
						{
							throw new RAD2dNullReturned("Could not return a valid Action object", m_log);
						}
					} 
					else 
					{
						throw new RAD2dNullReturned("AdditionalActions.this[" + index.ToString() + "] failed to return a Action Object.", m_log);
					}
				} 
    			catch(Exception ex) 
    			{
    				HandleRADError(ex, "AdditionalActions.this[" + index.ToString() + "] failed to return a Action Object.");
    			}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return",oReturn);
					m_log.LogFunctionEnd("AdditionalActions.this");
				}
				return oReturn;
			}
		}

		/// <summary>
		/// Returns a new enumerator on each call with null-element skipping off, so enumeration
		/// ends at the first position not below Count.
		/// </summary>
		public IEnumerator<Action> GetEnumerator() 
		{
			return new RemotableEnumerator<Action,AdditionalActions>(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
		{
			return GetEnumerator();
		}
		
		public void Dispose() 
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected void Dispose(bool bDisposing)
		{
			if(false == m_bDisposed) {
				if(null != m_oComRadAdditionalActions) {
					// FinalReleaseComObject releases every reference the runtime callable wrapper
					// holds, not just one, so the wrapper becomes unusable for any .NET code still
					// referring to it.
					int iRefCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadAdditionalActions);
					// Clearing the field makes later calls through ComRadObject throw the
					// stale-pointer exception.
					m_oComRadAdditionalActions = null;
				}
				m_bDisposed = true;
			}
		}
		
		/// <summary>
		/// Derives from MarshalByRefObject so an enumerator can be used by reference across an
		/// application domain boundary. It holds only the collection and a position, and it fetches
		/// each item through the collection's integer indexer.
		/// </summary>
		private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>, IDisposable 
			where TItemClass : Action
			where TItemCollectionClass : AdditionalActions
		{
			bool m_bCheckForNullElement = false;
			int m_Index;
			TItemCollectionClass m_CollectionInstance;

 		   /// <summary>
 		   /// Returning null gives the remoting lease an unlimited lifetime, so a remote enumerator
 		   /// is not collected in the middle of an iteration.
 		   /// </summary>
 		   public override object InitializeLifetimeService()
		   {
		       return null;
		   }

		   public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity=false)
		   { 			   			   
			   // Starts before the first item, so the first MoveNext moves to index 0.
			   m_Index = -1;
			   m_CollectionInstance = studColl;
			   m_bCheckForNullElement = bCheckForNullEntity;
			} 

			public TItemClass Current
		   { 
			   get 
			   {  			   		   
				   // Each read goes back to the collection indexer, so reading Current again
				   // builds a separate Action wrapper for the same item.
				   return (TItemClass)m_CollectionInstance[m_Index];
			   } 
			}
			
			/// <summary>
			/// Drops the collection reference and rewinds the position. It does not dispose the
			/// collection itself.
			/// </summary>
			public void Dispose() 
			{ 
				m_Index = -1; 
				m_CollectionInstance = default(TItemCollectionClass);				
			}

			#region IEnumerator<TItemClass> Members
			TItemClass IEnumerator<TItemClass>.Current
			{
				get
				{
					return Current;
				}
			}
			#endregion

			#region IDisposable Members
			void IDisposable.Dispose()
			{
				Dispose();
			}
			#endregion

			#region IEnumerator Members
			object System.Collections.IEnumerator.Current
			{
				get 
				{
					try 
					{
						// An IndexOutOfRangeException from the indexer becomes the
						// InvalidOperationException that IEnumerator callers expect when Current
						// is read out of position.
						return (TItemClass)m_CollectionInstance[m_Index];
					}
					catch(IndexOutOfRangeException) 
					{
						throw new InvalidOperationException();
					}
				}
			}

			public bool MoveNext()
			{
				bool bReturned = false;
				
				// An empty collection ends enumeration at once, without moving the position.
				if( 0 == m_CollectionInstance.Count )
				{
					return bReturned;
				}
	
				// With null checking on, the loop steps past positions whose item is null and
				// stops at the first non-null one.
				if(true == m_bCheckForNullElement )
				{
					TItemClass oItem = default(TItemClass) ;

					do
					{
						m_Index++;						
						oItem = (TItemClass)m_CollectionInstance[m_Index];
						if( oItem != default(TItemClass) )
						{
							break;
						}
					}
					while( (m_Index >= 0) && (m_Index < m_CollectionInstance.Count) );

					if( oItem != default(TItemClass) )
					{
						bReturned = true;
					}					
				} 
				else
				{					
					// Example: with Count 3, successive calls move the index to 0, 1 and 2 and
					// return true, then move it to 3 and return false.
					m_Index++;

					if( (m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
					{
						bReturned = true;
					}					
				}
				
				return bReturned;
			} 
			
			/// <summary>
			/// Reset is not supported, so a fresh pass needs a new call to GetEnumerator.
			/// </summary>
			public void Reset()
			{
				throw new NotSupportedException();
			}
			#endregion

		}

	}
}
