/*
 * Wraps a native command action object for read-only access to its ID, type, code base, DLL name,
 * event type, hidden flag, name and parent. Each getter optionally logs its start, then reads one
 * COM property through the ComRadObject guard inside a try block. Any exception goes to
 * HandleRADError with a message for that member, and the getter then optionally logs the result
 * and its end. The parent is resolved through the shared wrapper cache, so callers get the wrapper
 * already associated with that COM object.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// Derives from RADObject for the logging flag, the logger, HandleRADError and the overridden
	/// Parent and ComfromNet members.
	/// </summary>
	public class Action : RADObject
	{
		/// <summary>
		/// Set once by the constructor, which rejects null; no member of this class clears it.
		/// </summary>
		Interop.RAD2D.Action m_oComRadAction = null;

		internal Action(Interop.RAD2D.Action oComRadAction)
		{
			// Rejects null at construction, so every getter can rely on a COM object having been
			// supplied.
			if (oComRadAction == null)
				throw new ArgumentNullException("oComRadAdditionalActions");
			m_oComRadAction = oComRadAction;

		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~Action()
		{
		}

		/// <summary>
		/// Convient access ot the uderlying COM object.
		/// </summary>
		private Interop.RAD2D.Action ComRadObject
		{
			get
			{
				if (m_oComRadAction == null)
				{
					throw new Rad2dStalePointerException("The underlying COM Action object is invalid/stale.");
				}
				return m_oComRadAction;
			}
		}

		internal override object ComfromNet()
		{
			// Returns the native object through the same guard the getters use, outside any try
			// block.
			return ComRadObject;
		}

		/// <summary>
		/// Returns the ID of the action.
		/// </summary>
		/// <returns>
		/// Returns the ID of the action.
		/// </returns>
		public string ActionID
		{
			get
			{
				//Declare the wrapper object
				string wrapActionID;

				//log the begin of the Function 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.ActionID", this, 1);
				}


				//Initialize the wrapper
				wrapActionID = null;

				// do the interop call
				try
				{
					// ActionID, CodeBase, DLLName and Name all start as null and keep that value
					// when the COM read fails and HandleRADError returns.
					wrapActionID = ComRadObject.ActionID;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.ActionID value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.String", wrapActionID ?? String.Empty);

					//log the end of the property
					m_log.LogFunctionEnd("Action.ActionID");
				}
				return wrapActionID;
			}
		}

		/// <summary>
		/// Returns the type of the action.
		/// </summary>
		/// <returns>
		/// Returns the type of the action.
		/// </returns>
		public ActionType ActionType
		{
			get
			{
				//Declare the wrapper object
				ActionType wrapActionType;

				//log the begin of the Function 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.ActionType", this, 1);
				}


				//Initialize the wrapper
				wrapActionType = Valnovex.RAD2D.ActionType.igActionCommandByClassID;

				// do the interop call
				try
				{
					// The COM value is assigned to the wrapper's ActionType without an explicit
					// cast; igActionCommandByClassID is the fallback on a failed read.
					wrapActionType = (Valnovex.RAD2D.ActionType)ComRadObject.ActionType;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.ActionType value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", wrapActionType.GetType().ToString(), wrapActionType.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("Action.ActionType");
				}
				return wrapActionType;
			}
		}

		/// <summary>
		/// Returns the code base of the action.
		/// </summary>
		/// <returns>
		/// Returns the code base of the action.
		/// </returns>
		public string CodeBase
		{
			get
			{
				//Declare the wrapper object
				string wrapCodeBase;

				//log the begin of the Property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.CodeBase", this, 1);
				}


				//Initialize the wrapper
				wrapCodeBase = null;

				// do the interop call
				try
				{
					// Returned exactly as COM reports it; no path or URI parsing happens here.
					wrapCodeBase = ComRadObject.CodeBase;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.CodeBase value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.String", wrapCodeBase ?? String.Empty);

					//log the end of the property
					m_log.LogFunctionEnd("Action.CodeBase");
				}
				return wrapCodeBase;
			}
		}

		/// <summary>
		/// Returns the DLL name of the action.
		/// </summary>
		/// <returns>
		/// Returns the DLL name of the action.
		/// </returns>
		public string DLLName
		{
			get
			{
				//Declare the wrapper object
				string wrapDLLName;

				//log the begin of the Function 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.DLLName", this, 1);
				}


				//Initialize the wrapper
				wrapDLLName = null;

				// do the interop call
				try
				{
					// The name as COM reports it; this wrapper does not load, resolve or check the
					// file.
					wrapDLLName = ComRadObject.DLLName;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.DLLName value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.String", wrapDLLName ?? String.Empty);

					//log the end of the property
					m_log.LogFunctionEnd("Action.DLLName");
				}
				return wrapDLLName;
			}
		}

		/// <summary>
		/// Returns the event type of the action.
		/// </summary>
		/// <returns>
		/// Returns the event type of the action.
		/// </returns>
		public EventType EventType
		{
			get
			{
				//Declare the wrapper object
				EventType wrapEventType;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.EventType", this, 1);
				}


				//Initialize the wrapper
				wrapEventType = Valnovex.RAD2D.EventType.igEventCut;

				// do the interop call
				try
				{
					// Assigned without an explicit cast; igEventCut is what the caller gets when
					// the read fails and HandleRADError returns.
					wrapEventType = (Valnovex.RAD2D.EventType)ComRadObject.EventType;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.EventType value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Int32", wrapEventType.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("Action.EventType");
				}
				return wrapEventType;
			}
		}

		/// <summary>
		/// Returns whether the action is hidden.
		/// </summary>
		/// <returns>
		/// Returns whether the action is hidden.
		/// </returns>
		public bool Hidden
		{
			get
			{
				//Declare the wrapper object
				bool wrapHidden;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.Hidden", this, 1);
				}


				//Initialize the wrapper
				wrapHidden = false;

				// do the interop call
				try
				{
					// The fallback is false, so a failed read reports the action as not hidden.
					wrapHidden = ComRadObject.Hidden;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.Hidden value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Boolean", wrapHidden.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("Action.Hidden");
				}
				return wrapHidden;
			}
		}

		/// <summary>
		/// Returns the name of the action.
		/// </summary>
		/// <returns>
		/// Returns the name of the action.
		/// </returns>
		public string Name
		{
			get
			{
				//Declare the wrapper object
				string wrapName;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.Name", this, 1);
				}


				//Initialize the wrapper
				wrapName = null;

				// do the interop call
				try
				{
					wrapName = ComRadObject.Name;

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.Name value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.String", wrapName ?? String.Empty);

					//log the end of the property
					m_log.LogFunctionEnd("Action.Name");
				}
				return wrapName;
			}
		}

		/// <summary>
		/// Returns the parent of the Action object.
		/// </summary>
		/// <returns>
		/// Returns the parent of the Action object.
		/// </returns>
		public override RADObject Parent
		{
			get
			{
				//Declare a RADObject as return object
				RADObject wrapperReturned;
				object ComReturned;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("Action.Parent", this, 1);
				}


				// Initialize the return object
				wrapperReturned = null;

				// do the interop call
				try
				{
					// The parent's type is not fixed here, so the COM result is held as object and
					// the cache's one-argument lookup chooses the wrapper.
					ComReturned = ComRadObject.Parent;

					// Unlike SheetSetup.Parent, a null from the cache is not turned into an
					// exception, so the getter returns null in that case. A wrapper that is not a
					// RADObject fails the cast and goes to HandleRADError.
					wrapperReturned = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(ComReturned);

				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting Action.Parent value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", wrapperReturned);

					//log the end of the property
					m_log.LogFunctionEnd("Action.Parent");
				}
				// Null when the read or lookup failed and HandleRADError returned, or when the
				// cache held no wrapper.
				return wrapperReturned;
			}
		}

	}
}
