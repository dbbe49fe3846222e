// SymbolProperties class

using System;
using System.Diagnostics.CodeAnalysis;
using ComBase = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// Wraps one COM symbol-properties object and forwards each property and method to it through
	/// the ComRadObject accessor. Every member follows the same pattern: log the start and any
	/// inputs when the inherited logging flag is set, make the COM call inside a try block, send
	/// any exception to HandleRADError, then log the result and return it. If HandleRADError
	/// returns rather than throws, the caller gets the default value the member started with
	/// (false, 0 or null).
	/// </summary>
	[SuppressMessage(
		"Microsoft.Maintainability",
		"CA1506:AvoidExcessiveClassCoupling",
		Justification = "This class is highly coupled by design because RAD COM collections don't come with their own wrapper types."
	)]
	public class SymbolProperties : RadObjectEX
	{
		#region Constructor

		/// <summary>
		/// Only internal code can build this wrapper. A null COM object is rejected right away, so
		/// m_oComRadSymbolProperties is non-null until Dispose clears it.
		/// </summary>
		internal SymbolProperties(ComBase.SymbolProperties oComRadSymbolProperties)
		{
			if (oComRadSymbolProperties == null)
				throw new ArgumentNullException("oComRadSymbolProperties");

			// This wrapper keeps the reference and releases it in Dispose, so nothing else should
			// call FinalReleaseComObject on the same object while this wrapper is still in use.
			m_oComRadSymbolProperties = oComRadSymbolProperties;
		}

		/// <summary>
		/// The finalizer runs only if Dispose() was never called, because Dispose() suppresses
		/// finalization. It still takes the same release path through Dispose(false).
		/// </summary>
		~SymbolProperties()
		{
			Dispose(false);
		}

		#endregion

		#region Class-specific Properties

		/// <summary>
		/// This type overrides from the base class type - public object ComfromNet()
		/// </summary>
		/// <returns>It returns the Com representation of the underlying class</returns>
		internal override object ComfromNet()
		{
			// This call is not inside a try block. After disposal, the stale-pointer exception
			// from ComRadObject reaches the caller directly instead of going through
			// HandleRADError.
			return ComRadObject;
		}

		public AdditionalActions AdditionalActions
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.AdditionalActions", this, 1); }

				#endregion

				AdditionalActions retAdditionalActions = null;
				ComBase.AdditionalActions retComAdditionalActions = null;

				try
				{
					// Each read builds a new AdditionalActions wrapper around the COM collection
					// that this call returns. The wrapper is not looked up in the wrapper cache,
					// so two reads give two separate wrapper instances.
					retComAdditionalActions = ComRadObject.AdditionalActions;
					retAdditionalActions = new AdditionalActions(retComAdditionalActions);

					if (retAdditionalActions == null)
						throw new Exceptions.RAD2dNullReturned("Could not return a valid AdditionActions object", m_log);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.AdditionalActions value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retAdditionalActions);
					m_log.LogFunctionEnd("SymbolProperties.AdditionalActions");
				}

				#endregion

				return retAdditionalActions;
			}
		}

		public bool AllowRotationByConstraints
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.AllowRotationByConstraints", this, 1); }

				#endregion

				// This stays false if the COM call throws and HandleRADError returns. A failed
				// read and a real false value then look the same to the caller.
				bool retSymbolProperties = false;

				try
				{
					retSymbolProperties = ComRadObject.AllowRotationByConstraints;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.AllowRotationByConstraints value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.AllowRotationByConstraints");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.AllowRotationByConstraints", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.AllowRotationByConstraints = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.AllowRotationByConstraints value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.AllowRotationByConstraints");
				}

				#endregion
			}
		}

		public object Application
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.Application", this, 1); }

				#endregion

				object retComApplication = null;
				WrapperApplication retWrpApplication = null;

				try
				{
					// The parent application is looked up through the wrapper cache manager
					// instead of being constructed here. The property is typed as object, but the
					// value is always a WrapperApplication, or null if the lookup fails and
					// HandleRADError returns.
					retComApplication = ComRadObject.Application;
					retWrpApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(retComApplication);

					if (retWrpApplication == null)
						throw new Exceptions.RAD2dNullReturned("Could not return a valid Application object", m_log);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.Application value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retWrpApplication);
					m_log.LogFunctionEnd("SymbolProperties.Application");
				}

				#endregion

				return retWrpApplication;
			}
		}

		public override AttributeSets AttributeSets
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.AttributeSets", this, 1); }

				#endregion

				AttributeSets retAttributeSets = null;

				try
				{
					// The attribute sets come from the symbol's parent document, filtered by
					// ObjectType.attributeSet, and not from this object itself. If Parent is not a
					// Document, the cast throws and the error goes to HandleRADError.
					ComBase.Document parentDoc = (ComBase.Document)ComRadObject.Parent;

					retAttributeSets = new AttributeSets(parentDoc, ComBase.ObjectType.igAttributeSet);

					if (retAttributeSets == null)
						throw new Exceptions.RAD2dNullReturned("Could not return a valid AttributeSets object", m_log);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.AttributeSets value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retAttributeSets);
					m_log.LogFunctionEnd("SymbolProperties.AttributeSets");
				}

				#endregion

				return retAttributeSets;
			}
		}

		public bool AutomaticIconGeneration
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.AutomaticIconGeneration", this, 1); }

				#endregion

				bool retSymbolProperties = false;

				try
				{
					retSymbolProperties = ComRadObject.AutomaticIconGeneration;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.AutomaticIconGeneration value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.AutomaticIconGeneration");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.AutomaticIconGeneration", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.AutomaticIconGeneration = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.AutomaticIconGeneration value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.AutomaticIconGeneration");
				}

				#endregion
			}
		}

		public void DefineRepresentation(string strName, object objGroup)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.DefineRepresentation", this, 1);
				m_log.LogParameter("In", "System.String", strName);
				m_log.LogParameter("In", objGroup);
			}

			#endregion

			try
			{
				object comObject = null;

				// Only the exact types Group and Sheet are recognised, because GetType is compared
				// and not "is". A subclass or any other type leaves comObject null, and that null
				// is passed to COM. A null objGroup makes GetType throw, and that exception is
				// routed to HandleRADError.
				if (objGroup.GetType() == typeof(Group))
				{
					Group myGroup = (Group)objGroup;
					comObject = myGroup.ComRadGroup;
				}
				else if (objGroup.GetType() == typeof(Sheet))
				{
					Sheet mySheet = (Sheet)objGroup;
					comObject = mySheet.GetComSheet();
				}

				ComRadObject.DefineRepresentation(strName, comObject);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in  SymbolProperties.DefineRepresentation.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.DefineRepresentation");
			}

			#endregion
		}

		/// <summary>
		/// Both bitmap arguments are passed through unchanged. Logging calls ToString on each of
		/// them before the try block, so with logging on, a null argument throws there instead of
		/// reaching HandleRADError.
		/// </summary>
		public void GenerateIconFromBitmap(string s16x16Bitmap, string s32x32Bitmap)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.GenerateIconFromBitmap", this, 2);
				m_log.LogParameter("In", "System.String", s16x16Bitmap.ToString());
				m_log.LogParameter("In", "System.String", s32x32Bitmap.ToString());
			}

			#endregion

			try
			{
				ComRadObject.GenerateIconFromBitmap(s16x16Bitmap, s32x32Bitmap);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in SymbolProperties.GenerateIconFromBitmap.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.GenerateIconFromBitmap");
			}

			#endregion
		}

		public void GenerateIconFromSheetWindow(SheetWindow oSheetWindow)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.GenerateIconFromSheetWindow", this, 1);
				m_log.LogParameter("In", oSheetWindow);
			}

			#endregion

			ComBase.SheetWindow comSheetWindow = null;

			try
			{
				comSheetWindow = oSheetWindow.ComRadObject;
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in SymbolProperties.GenerateIconFromSheetWindow.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.GenerateIconFromSheetWindow");
			}

			#endregion
		}

		public Action GetEventAction(EventType eventType)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.GetEventAction", this, 1);
				m_log.LogParameter("In", eventType.GetType().ToString(), eventType.ToString());
			}

			#endregion

			ComBase.Action comAction = null;
			Action retAction = null;

			try
			{

				// The event type is passed straight to COM. The returned COM action is wrapped in
				// a new Action each time this is called.
				comAction = ComRadObject.GetEventAction((Valnovex.RAD2D.Interop.RAD2D.EventType)eventType);
				retAction = new Action(comAction);

				if (retAction == null)
					throw new Exceptions.RAD2dNullReturned("Could not return a valid Action object", m_log);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in  SymbolProperties.GetEventAction value.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", retAction);
				m_log.LogFunctionEnd("SymbolProperties.GetEventAction");
			}

			#endregion

			return retAction;
		}

		public void GetRepresentation(string strName, out int intRepresntnID, out object objGroup)
		{
			// The out parameters are given values before anything else. This meets the C# rule for
			// out parameters and means that on failure the caller gets 0 and null.
			intRepresntnID = 0;
			objGroup = null;

			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.GetRepresentation", this, 1);
				m_log.LogParameter("In", "System.String", strName);
			}

			#endregion

			try
			{
				object comObject = null;
				int intID = 0;
				ComBase.ObjectType comObjType;

				ComRadObject.GetRepresentation(strName, ref intID, ref comObject);
				// COM reports representation IDs starting at 1, and this wrapper returns them
				// starting at 0. For example, a COM ID of 3 comes back as 2. RepresentationName
				// converts the other way.
				intRepresntnID = intID - 1;

				// The wrapper type is chosen from the COM object's RAD type. A graphicGroup
				// becomes a Group, and a sheet becomes a Sheet, looked up with an explicit sheet
				// type hint. Any other type leaves objGroup null, while the ID is still returned.
				comObjType = ApplicationStarter.GetRADObjectType(comObject);

				if (comObjType == ComBase.ObjectType.igGroup)
				{
					objGroup = (Group)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject);
				}
				else if (comObjType == ComBase.ObjectType.igSheet)
				{
					objGroup = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject, ComBase.ObjectType.igSheet);
				}
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in  SymbolProperties.GetRepresentation value.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", "System.Int32", intRepresntnID.ToString());
				m_log.LogParameter("Out", objGroup);
				m_log.LogFunctionEnd("SymbolProperties.GetRepresentation");
			}

			#endregion
		}

		public bool HandlesSymbolLayers
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.HandlesSymbolLayers", this, 1); }

				#endregion

				bool retSymbolProperties = false;

				try
				{
					retSymbolProperties = ComRadObject.HandlesSymbolLayers;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.HandlesSymbolLayers value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.HandlesSymbolLayers");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.HandlesSymbolLayers", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.HandlesSymbolLayers = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.HandlesSymbolLayers value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.HandlesSymbolLayers");
				}

				#endregion
			}
		}

		public int HelpContextID
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.HelpContextID", this, 1); }

				#endregion

				int retSymbolProperties = 0;

				try
				{
					retSymbolProperties = ComRadObject.HelpContextID;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.HelpContextID value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Int32", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.HelpContextID");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.HelpContextID", this, 1);
					m_log.LogParameter("In", "System.Int32", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.HelpContextID = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.HelpContextID value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.HelpContextID");
				}

				#endregion
			}
		}

		public string HelpFile
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.HelpFile", this, 1); }

				#endregion

				string retSymbolProperties = null;

				try
				{
					retSymbolProperties = ComRadObject.HelpFile;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.HelpFile value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.String", retSymbolProperties);
					m_log.LogFunctionEnd("SymbolProperties.HelpFile");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.HelpFile", this, 1);
					m_log.LogParameter("In", "System.String", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.HelpFile = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.HelpFile value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.HelpFile");
				}

				#endregion
			}
		}

		public override bool IsAttributeSetPresent(string Name)
		{
			#region Diagnostics Start

			if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.IsAttributeSetPresent", this, 1); }

			#endregion

			bool retComPlace = false;

			try
			{
				// This uses the get_ accessor form, because the COM property takes the
				// attribute-set name as an argument. The name itself is not logged.
				retComPlace = ComRadObject.get_IsAttributeSetPresent(Name);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in SymbolProperties.IsAttributeSetPresent.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.Boolean", retComPlace.ToString());
				m_log.LogFunctionEnd("SymbolProperties.IsAttributeSetPresent");
			}

			#endregion

			return retComPlace;
		}

		public Coord2d Origin
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.Origin", this, 1); }

				#endregion

				// Coord2d is a value type whose x and y are filled in place through ref arguments
				// by GetOrigin. They start at 0, so a failed call returns the point (0, 0).
				Coord2d retComPoint;
				retComPoint.x = 0;
				retComPoint.y = 0;

				// The third GetOrigin argument is a boxed double 0 passed by ref. Whatever COM
				// writes back into it is ignored, so only x and y reach the caller.
				object layerInfo = 0;
				double zcord = 0;
				layerInfo = zcord;
				try
				{
					ComRadObject.GetOrigin(ref retComPoint.x, ref retComPoint.y, ref layerInfo);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.Origin value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retComPoint.GetType().ToString(), retComPoint.ToString());
					m_log.LogFunctionEnd("SymbolProperties.Origin");
				}

				#endregion

				return retComPoint;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.Origin", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
				}

				#endregion

				// SetOrigin always receives a boxed int 0 as its third argument. Only the x and y
				// of the new value are passed on.
				object layerInfo = 0;
				try
				{
					Coord2d inValue = value;
					ComRadObject.SetOrigin(inValue.x, inValue.y, layerInfo);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.Origin value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.Origin");
				}

				#endregion
			}
		}

		public override RADObject Parent
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.Parent", this, 1); }

				#endregion

				Document retDocument = null;
				object objDocument = null;

				try
				{
					// The parent is resolved to its Document wrapper through the wrapper cache. If
					// the cached wrapper is not a Document, the cast throws and HandleRADError
					// handles it.
					objDocument = ComRadObject.Parent;
					retDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objDocument);

					if (retDocument == null)
						throw new Exceptions.RAD2dNullReturned("Could not return a valid Document object", m_log);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.Parent value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retDocument);
					m_log.LogFunctionEnd("SymbolProperties.Parent");
				}

				#endregion

				return retDocument;
			}
		}

		public void RemoveRepresentation(string strName)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.RemoveRepresentation", this, 1);
				m_log.LogParameter("In", "System.String", strName);
			}

			#endregion

			try
			{
				ComRadObject.RemoveRepresentation(strName);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in  SymbolProperties.RemoveRepresentation .");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.RemoveRepresentation");
			}

			#endregion
		}

		public int RepresentationCount
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.RepresentationCount", this, 1); }

				#endregion

				int retSymbolProperties = 0;

				try
				{
					// Together with RepresentationName, this count lets callers loop over
					// representations. Valid indexes for that loop run from 0 to the count minus
					// 1.
					retSymbolProperties = ComRadObject.RepresentationCount;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in  SymbolProperties.RepresentationCount .");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Int32", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.RepresentationCount");
				}

				#endregion

				return retSymbolProperties;
			}
		}

		public string RepresentationName(int intIndex)
		{
			string strName = null;

			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.RepresentationName", this, 1);
				m_log.LogParameter("In", "System.Int32", intIndex.ToString());
			}

			#endregion

			try
			{
				// Takes an index that starts at 0 and shifts it to the 1-based index COM expects.
				// For example, index 0 asks COM for representation 1, which matches the ID shift
				// in GetRepresentation.
				strName = ComRadObject.get_RepresentationName(intIndex + 1);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in  SymbolProperties.RepresentationName .");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.String", strName);
				m_log.LogFunctionEnd("SymbolProperties.RepresentationName");
			}

			#endregion

			return strName;
		}

		public void SetEventAction(EventType eventType, ActionType actionType, string actionID, string codeBase)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.SetEventAction", this, 4);
				m_log.LogParameter("In", eventType.GetType().ToString(), eventType.ToString());
				m_log.LogParameter("In", actionType.GetType().ToString(), actionType.ToString());
				m_log.LogParameter("In", "System.String", actionID.ToString());
				m_log.LogParameter("In", "System.String", codeBase.ToString());
			}

			#endregion

			try
			{
				// All four arguments go to COM unchanged. With logging on, a null actionID or
				// codeBase throws in the ToString call during logging, before this try block.
				ComRadObject.SetEventAction((Valnovex.RAD2D.Interop.RAD2D.EventType)eventType, (Valnovex.RAD2D.Interop.RAD2D.ActionType)actionType, actionID, codeBase);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in SymbolProperties.SetEventAction.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.SetEventAction");
			}

			#endregion
		}

		public void SetEventAction(EventType eventType, ActionType actionType, string actionID)
		{
			#region Diagnostics Start

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SymbolProperties.SetEventAction", this, 3);
				m_log.LogParameter("In", eventType.GetType().ToString(), eventType.ToString());
				m_log.LogParameter("In", actionType.GetType().ToString(), actionType.ToString());
				m_log.LogParameter("In", "System.String", actionID.ToString());
			}

			#endregion

			// This overload is the four-argument call with a null code base. It leaves it to COM
			// to handle actions that have no code base.
			string codeBase = null;

			try
			{
				ComRadObject.SetEventAction((Valnovex.RAD2D.Interop.RAD2D.EventType)eventType, (Valnovex.RAD2D.Interop.RAD2D.ActionType)actionType, actionID, codeBase);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in SymbolProperties.SetEventAction.");
			}

			#region Diagnostics End

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SymbolProperties.SetEventAction");
			}

			#endregion
		}

		public SymbolDefinitionParameters SymbolDefinitionParameters
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.SymbolDefinitionParameters", this, 1); }

				#endregion

				ComBase.SymbolDefinitionParameters comCollSymbolDefinitionParameters = null;
				SymbolDefinitionParameters retCollSymbolDefinitionParameters = null;

				try
				{
					// Each read wraps the COM parameter collection in a new
					// SymbolDefinitionParameters instance, in the same way as AdditionalActions.
					comCollSymbolDefinitionParameters = ComRadObject.SymbolDefinitionParameters;
					retCollSymbolDefinitionParameters = new SymbolDefinitionParameters(comCollSymbolDefinitionParameters);

					if (retCollSymbolDefinitionParameters == null)
						throw new Exceptions.RAD2dNullReturned("Could not return a valid SymbolDefinitionParameters object", m_log);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.SymbolDefinitionParameters value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", retCollSymbolDefinitionParameters);
					m_log.LogFunctionEnd("SymbolProperties.SymbolDefinitionParameters");
				}

				#endregion

				return retCollSymbolDefinitionParameters;
			}
		}
		
		public bool UsePhotographicStyleScale
		{
			get
			{
				#region Diagnostics Start

				if (m_bIsLogging) { m_log.LogFunctionStart("SymbolProperties.UsePhotographicStyleScale", this, 1); }

				#endregion

				bool retSymbolProperties = false;

				try
				{
					retSymbolProperties = ComRadObject.UsePhotographicStyleScale;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting SymbolProperties.UsePhotographicStyleScale value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", retSymbolProperties.ToString());
					m_log.LogFunctionEnd("SymbolProperties.UsePhotographicStyleScale");
				}

				#endregion

				return retSymbolProperties;
			}
			set
			{
				#region Diagnostics Start

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SymbolProperties.UsePhotographicStyleScale", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString());
				}

				#endregion

				try
				{
					ComRadObject.UsePhotographicStyleScale = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in setting SymbolProperties.UsePhotographicStyleScale value.");
				}

				#region Diagnostics End

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SymbolProperties.UsePhotographicStyleScale");
				}

				#endregion
			}
		}
		
		#endregion

		#region Code supporting object life time management

		/// <summary>
		/// Releases the COM object now and suppresses the finalizer so the release is not done
		/// twice. This method is internal, so only code inside the assembly can end the wrapper's
		/// lifetime early.
		/// </summary>
		internal void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose(true) and the finalizer's Dispose(false) do exactly the same work here. The
		/// m_bDisposed flag makes the release run at most once.
		/// </summary>
		[SuppressMessage(
			"Microsoft.Usage",
			"CA1806:DoNotIgnoreMethodResults",
			MessageId = "System.Runtime.InteropServices.Marshal.FinalReleaseComObject(System.Object)",
			Justification = "Can't say with certainty the object will not be referenced in the RAD runtime."
		)]
		private void Dispose(bool bDisposing)
		{
			//
			// Exit if the object has already been disposed
			//
			if (!m_bDisposed)
			{
				if (m_oComRadSymbolProperties != null)
				{
					//
					// At this point, we're fairly comfortable that the object we're referencing isn't stale
					//
					int intReleaseObjectReturn;

					// FinalReleaseComObject sets the runtime wrapper's reference count to zero, so
					// this wrapper's hold on the COM object ends. Any other .NET reference to the
					// same runtime wrapper can no longer be used after this. The returned count is
					// stored but not used.
					intReleaseObjectReturn = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbolProperties);
					// Clearing the field makes every later member access fail in ComRadObject with
					// a stale-pointer exception, instead of calling a released object.
					m_oComRadSymbolProperties = null;
				}

				//
				// Note that we've been disposed
				//
				m_bDisposed = true;
			}
		}

		#endregion

		#region Private members

		private ComBase.SymbolProperties m_oComRadSymbolProperties = null;
		/// <summary>
		/// Set only inside Dispose(bool), and never cleared once set.
		/// </summary>
		private bool m_bDisposed = false;

		#endregion

		#region Object Accessor

		private ComBase.SymbolProperties ComRadObject
		{
			get
			{
				// Every member reaches COM through this check. Most of them call it inside their
				// try blocks, so after Dispose a Rad2dStalePointerException reaches HandleRADError
				// like any other COM error.
				if (m_oComRadSymbolProperties == null)
				{
					throw new Exceptions.Rad2dStalePointerException("The underlying COM SymbolProperties object is invalid/stale.");
				}

				return m_oComRadSymbolProperties;
			}
		}

		#endregion
	}
}
