/*
 * Wraps the drafting application's native sheet setup COM object so managed callers can read and
 * change a sheet's margins, width, height, size option, scale, scale option, paper units and
 * precision, first page number and model space origin offset. Every member runs the same sequence.
 * It optionally logs entry and inputs, then reaches the COM object through the ComRadObject guard
 * inside a try block. Any exception goes to HandleRADError with a message for that member, and the
 * member then optionally logs its result and exit. Returned wrappers, the application and the
 * parent sheet, come from the shared wrapper cache rather than being created here. Dispose
 * releases the COM object and clears the field, so every later member call ends in the
 * stale-pointer guard.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// Derives from RADObject, which supplies the logging flag, the logger and HandleRADError used
	/// throughout, and declares the Parent, Type and ComfromNet members overridden here.
	/// </summary>
	public class SheetSetup : RADObject
	{
		/// <summary>
		/// The single native object this wrapper forwards to. It is cleared by Dispose, and
		/// ComRadObject treats null as the sign of a stale wrapper.
		/// </summary>
		Interop.RAD2D.SheetSetup m_oComRadSheetSetup = null;
		/// <summary>
		/// Set by Dispose(bool), so a second call from Dispose or from the finalizer does not try
		/// to release the COM object again.
		/// </summary>
		bool m_bDisposed = false;

		/// <summary>
		/// Primary constructor.
		/// </summary>
		/// <param name="oComRadSheetSetup">Native COM object</param>
		internal SheetSetup(Interop.RAD2D.SheetSetup oComRadSheetSetup)
		{
			// The argument is stored as it is, so a null here makes the wrapper behave as already
			// stale: every member then fails in ComRadObject.
			m_oComRadSheetSetup = oComRadSheetSetup;
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~SheetSetup()
		{
			// Finalizer path, reached only when Dispose() was never called, because Dispose()
			// calls GC.SuppressFinalize.
			Dispose(false);
		}

		/// <summary>
		/// Convient access ot the underlying COM object.
		/// </summary>
		private Interop.RAD2D.SheetSetup ComRadObject
		{
			get
			{
				// Every member reaches COM through this getter, so after Dispose clears the field
				// each call raises Rad2dStalePointerException instead of using a released object.
				if (m_oComRadSheetSetup == null)
				{
					// Inside the members' try blocks this exception is caught and passed to
					// HandleRADError like any COM failure. ComfromNet has no try block, so there
					// it reaches the caller directly.
					throw new Rad2dStalePointerException("SheetSetup is invalid/stale.");
				}
				return m_oComRadSheetSetup;
			}

		}

		/// <summary>
		/// Fetch the underlying COM object wrapported
		/// </summary>
		/// <returns>Native COM object</returns>
		internal override object ComfromNet()
		{
			// Goes through the stale guard, so a disposed wrapper throws here rather than
			// returning null.
			return ComRadObject;
		}

		/// <summary>
		/// create a wrapper object, if the new SheetSetup already exists, get this SheetSetup
		/// </summary>
		/// <param name="objComRadSheetSetup"></param>
		/// <remarks></remarks>
		/// <returns>WrapperSheetSetup</returns>
		internal SheetSetup GetSheetSetup(Interop.RAD2D.SheetSetup objComRadSheetSetup)
		{
			// Asks the shared wrapper cache for the wrapper of the given COM object, with
			// igSheetSetup as the type hint. The cast gives null if the cache returns null and
			// throws InvalidCastException if it returns another wrapper type. No instance state is
			// used, so any SheetSetup can serve as the entry point.
			SheetSetup objWrapSheetSetup = (SheetSetup)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objComRadSheetSetup, (Interop.RAD2D.ObjectType)ObjectType.igSheetSetup);

			return objWrapSheetSetup;
		}

		#region Implementation of IRADSheetSetup

		//***************************************************
		// Property Application
		//***************************************************
		/// <summary>
		/// Returns the application object for the current RADApplication.
		/// </summary>
		/// <returns>
		/// Returns the WrapperApplication object for the current RADApplication
		/// </returns>
		public WrapperApplication Application
		{
			// The COM read and the cache lookup share one try block, so a failed call and a
			// missing wrapper both end in HandleRADError.
			get
			{
				//Declare a WrapperApplication object as return object
				WrapperApplication objWrap = null;
				object objCom = null;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					// Only entry is logged here; the getter has no inputs, and the result is
					// logged after the try/catch.
					m_log.LogFunctionStart("SheetSetup.Application", this, 1);
				}

				// Interop call
				try
				{
					// The COM result is held as a plain object and resolved by the cache's
					// one-argument lookup, without a type hint.
					objCom = ComRadObject.Application;

					// The cast throws InvalidCastException if the cache returns something other
					// than a WrapperApplication; the catch below sends that to HandleRADError too.
					objWrap =  (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objCom);
					if(objWrap == null)
					{
						// Thrown inside the try block so that a null lookup is reported through
						// the same HandleRADError path as a COM failure.
						throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
					}
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.Application value.");
				}

				// Logged after the try/catch, so when HandleRADError returns, the log records the
				// null result rather than nothing.
				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", objWrap);

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.Application");
				}
				// Null whenever the read or the lookup failed and HandleRADError returned without
				// throwing.
				return objWrap;
			}
		}

		//***************************************************
		// Property BottomMargin
		//***************************************************
		/// <summary>
		/// Returns or sets the bottom margin of the sheet.
		/// </summary>
		/// <returns>
		/// Returns the bottom margin of the sheet.
		/// </returns>
		/// <remarks>
		/// Set property to set the bottom margin of the sheet.
		/// </remarks>
		public double BottomMargin
		{
			// The margin is read straight from COM; this wrapper does no unit conversion and keeps
			// no cached copy.
			get
			{
				//Declare return object
				double dBottomMargin = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.BottomMargin", this, 1);
				}

				// Interop call
				try
				{
					// If this read fails and HandleRADError returns, the initial 1 is what the
					// caller receives, so a result of 1 alone does not prove the read succeeded.
					dBottomMargin = ComRadObject.BottomMargin;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.BottomMargin value.");
				}

				// The double is logged through ToString, so the log text follows the current
				// culture's number format.
				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", dBottomMargin.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.BottomMargin");
				}
				return dBottomMargin;
			}
			// No range check happens here; negative, zero or non-finite values are passed to COM
			// as they are.
			set//[in] DOUBLE dBottomMargin
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.BottomMargin", this, 1);
					// The input is logged before the COM call, so the log records the requested
					// value even when the set then fails.
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// A failed set changes nothing on the managed side, because the wrapper holds
					// no copy of the margin.
					ComRadObject.BottomMargin = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.BottomMargin value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.BottomMargin");
				}
			}
		}

		//***************************************************
		// Property FirstPageNumber
		//***************************************************
		/// <summary>
		/// Returns or sets the first sheet number in the sheet sequence.
		/// </summary>
		/// <returns>
		/// Returns the first sheet number in the sheet sequence.
		/// </returns>
		/// <remarks>
		/// Set property to set the first sheet number in the sheet sequence.
		/// </remarks>
		public int FirstPageNumber
		{
			get
			{
				//Declare return object
				int iFirstPageNumber = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.FirstPageNumber", this, 1);
				}

				// Interop call
				try
				{
					// As with BottomMargin, a failed read leaves the caller with the initial 1.
					iFirstPageNumber = ComRadObject.FirstPageNumber;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.FirstPageNumber value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Int32", iFirstPageNumber.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.FirstPageNumber");
				}
				return iFirstPageNumber;
			}
			set//[in] INT iFirstPageNumber
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.FirstPageNumber", this, 1);
					m_log.LogParameter("In", "System.Int32", value.ToString());
				}

				// Interop call
				try
				{
					// Any int, including zero or a negative number, is forwarded without checks.
					ComRadObject.FirstPageNumber = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.FirstPageNumber value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.FirstPageNumber");
				}
			}
		}

		//***************************************************
		// Function GetModelSpaceOriginOffset
		//***************************************************
		/// <summary>
		/// Returns the origin offset of the model space from the design origin.
		/// </summary>
		/// <param name="XOffset">return the X distance between the origin of the model space from the design origin</param>
		/// <param name="YOffset">return the Y distance between the origin of the model space from the design origin</param>
		public void GetModelSpaceOriginOffset(ref double XOffset, ref double YOffset)
		{
			//log the begin of the function 
			if (m_bIsLogging)
			{
				// Nothing is logged on entry for the ref arguments; their values are logged only
				// after COM has written them.
				m_log.LogFunctionStart("SheetSetup.GetModelSpaceOriginOffset", this, 2);
			}

			// Interop call
			try
			{
				// The COM method writes the X and Y offsets back through the two ref arguments,
				// which are passed straight through to it.
				ComRadObject.GetModelSpaceOriginOffset(ref XOffset, ref YOffset);
			}
			catch (System.Exception exc)
			{
				// Handle the error output
				HandleRADError(exc, "Error in  SheetSetup.GetModelSpaceOriginOffset.");
			}

			//Log the end of the function
			if (m_bIsLogging)
			{
				// Logged after the call, so these entries show the values the ref arguments hold
				// once the COM call has returned or failed.
				m_log.LogParameter("Ref", "System.Double", XOffset.ToString());
				m_log.LogParameter("Ref", "System.Double", YOffset.ToString());
				m_log.LogFunctionEnd("SheetSetup.GetModelSpaceOriginOffset");
			}
		}

		//***************************************************
		// Function SetModelSpaceOriginOffset
		//***************************************************
		/// <summary>
		/// Sets the origin offset of the model space from the design origin of the current sheet. 
		/// </summary>
		/// <param name="XOffset">the X distance between the origin of the model space from the design origin</param>
		/// <param name="YOffset">the Y distance between the origin of the model space from the design origin</param>
		public void SetModelSpaceOriginOffset(double XOffset, double YOffset)
		{
			//log the begin of the function 
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SheetSetup.SetModelSpaceOriginOffset", this, 2);
				m_log.LogParameter("In", "System.Double", XOffset.ToString());
				m_log.LogParameter("In", "System.Double", YOffset.ToString());
			}

			// Interop call
			try
			{
				// Both offsets are set in one COM call, so X and Y always change together. To move
				// one axis only, read the current pair with GetModelSpaceOriginOffset first and
				// pass the other value back unchanged.
				ComRadObject.SetModelSpaceOriginOffset(XOffset, YOffset);
			}
			catch (System.Exception exc)
			{
				// Handle the error output
				HandleRADError(exc, "Error in  SheetSetup.SetModelSpaceOriginOffset.");
			}

			//Log the end of the function
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SheetSetup.SetModelSpaceOriginOffset");
			}
		}

		//***************************************************
		// Function GetScale
		//***************************************************
		/// <summary>
		/// Returns the paper ratio component and model ratio component of the global scaling factor of the current sheet.
		/// </summary>
		/// <param name="PaperRatioComponent">Scale component</param>
		/// <param name="ModelRatioComponent">Scale component</param>
		public void GetScale(ref double PaperRatioComponent, ref double ModelRatioComponent)
		{
			//log the begin of the function 
			if (m_bIsLogging)
			{
				// As in GetModelSpaceOriginOffset, the ref values are logged only at the end.
				m_log.LogFunctionStart("SheetSetup.GetScale", this, 2);
			}

			// Interop call
			try
			{
				// The scale is returned as two separate components through the ref arguments; this
				// wrapper does not combine them into a ratio.
				ComRadObject.GetScale(ref PaperRatioComponent, ref ModelRatioComponent);
			}
			catch (System.Exception exc)
			{
				// Handle the error output
				HandleRADError(exc, "Error in SheetSetup.GetScale.");
			}

			//Log the end of the function
			if (m_bIsLogging)
			{
				// The two entries are logged in argument order, paper component first and model
				// component second.
				m_log.LogParameter("Ref", "System.Double", PaperRatioComponent.ToString());
				m_log.LogParameter("Ref", "System.Double", ModelRatioComponent.ToString());
				m_log.LogFunctionEnd("SheetSetup.GetScale");
			}
		}

		//***************************************************
		// Property GetScaleFactor
		//***************************************************
		/// <summary>
		/// Returns or sets the global scaling factor of the current sheet.
		/// </summary>
		/// <returns>
		/// Returns the global scaling factor of the current sheet
		/// </returns>
		/// <remarks>
		/// Set property to set the global scaling factor of the current sheet
		/// </remarks>
		public double GetScaleFactor
		{
			// Despite the Get prefix, this is an ordinary read/write property, and both accessors
			// use the COM property of the same name.
			get
			{
				//Declare return object
				double GetScaleFactor = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.GetScaleFactor", this, 1);
				}

				// Interop call
				try
				{
					// The local variable shares the property's name, so inside the getter the name
					// means the local. This line stores the COM value in that local and does not
					// recurse into the property.
					GetScaleFactor = ComRadObject.GetScaleFactor;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.GetScaleFactor value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", GetScaleFactor.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.GetScaleFactor");
				}
				// Returns the local; on a failed read that HandleRADError lets through, this is
				// the initial 1.
				return GetScaleFactor;
			}
			// Forwards the new factor to COM unchanged. How it relates to the pair set by SetScale
			// is decided by the COM object, not by this wrapper.
			set//[in] DOUBLE GetScaleFactor
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.GetScaleFactor", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// Assigns to the COM property, not to this wrapper's property, because the
					// target is ComRadObject.
					ComRadObject.GetScaleFactor = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.GetScaleFactor value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.GetScaleFactor");
				}
			}
		}

		//***************************************************
		// Property LeftMargin
		//***************************************************
		/// <summary>
		/// Returns or sets the left margin of the current sheet.
		/// </summary>
		/// <returns>
		/// Returns the left margin of the current sheet
		/// </returns>
		/// <remarks>
		/// Set property to set the left margin of the current sheet
		/// </remarks>
		public double LeftMargin
		{
			get
			{
				//Declare return object
				double LeftMargin = 0;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.LeftMargin", this, 1);
				}

				// Interop call
				try
				{
					// Unlike BottomMargin and TopMargin, the fallback here is 0, so a failed read
					// that HandleRADError lets through returns 0.
					LeftMargin = ComRadObject.LeftMargin;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.LeftMargin value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", LeftMargin.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.LeftMargin");
				}
				return LeftMargin;
			}
			set//[in] DOUBLE LeftMargin
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.LeftMargin", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// Each margin is its own COM property; setting this one does not touch the
					// other three in this wrapper.
					ComRadObject.LeftMargin = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.LeftMargin value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.LeftMargin");
				}
			}
		}

		//***************************************************
		// Property PaperUnits
		//***************************************************
		/// <summary>
		/// Returns or sets the paper units for the this sheet.
		/// </summary>
		/// <returns>
		/// Returns the paper units for the this sheet
		/// </returns>
		/// <remarks>
		/// Set property to set the paper units for the this sheet
		/// </remarks>
		public PaperUnitConstants PaperUnits
		{
			get
			{
				//Declare return object
				PaperUnitConstants PaperUnits = PaperUnitConstants.igOriginalUnits;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.PaperUnits", this, 1);
				}

				// Interop call
				try
				{
					// The COM enum is cast to the wrapper's PaperUnitConstants by its underlying
					// integer, so the two enums must keep matching numeric values. A COM value
					// with no matching member still converts and then logs as a bare number.
					PaperUnits = (PaperUnitConstants) ComRadObject.PaperUnits;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.PaperUnits value.");
				}

				// GetType().ToString() puts the enum's full type name in the log next to the
				// member name.
				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", PaperUnits.GetType().ToString(), PaperUnits.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.PaperUnits");
				}
				return PaperUnits;
			}
			set//[in] PaperUnitConstants PaperUnits
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.PaperUnits", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
				}

				// Interop call
				try
				{
					// The reverse cast, again by underlying integer, lets any value stored in the
					// wrapper enum reach COM, even one that is not a defined member.
					ComRadObject.PaperUnits = (global::Valnovex.RAD2D.Interop.RAD2D.PaperUnitConstants)value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.PaperUnits value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.PaperUnits");
				}
			}
		}

		//***************************************************
		// Property PaperUnitsPrecision
		//***************************************************
		/// <summary>
		/// Returns or sets precision of the paper units for the current sheet.
		/// </summary>
		/// <returns>
		/// Returns precision of the paper units for the current sheet
		/// </returns>
		/// <remarks>
		/// Set property to set precision of the paper units for the current sheet
		/// </remarks>
		public PrecisionConstants PaperUnitsPrecision
		{
			get
			{
				//Declare return object
				PrecisionConstants PaperUnitsPrecision = PrecisionConstants.igPrecisionOnes;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.PaperUnitsPrecision", this, 1);
				}

				// Interop call
				try
				{
					// Same integer-based enum mapping as PaperUnits; on a failed read the caller
					// gets igPrec0.
					PaperUnitsPrecision = (PrecisionConstants) ComRadObject.PaperUnitsPrecision;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.PaperUnitsPrecision value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", PaperUnitsPrecision.GetType().ToString(), PaperUnitsPrecision.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.PaperUnitsPrecision");
				}
				return PaperUnitsPrecision;
			}
			set//[in] PrecisionConstants PaperUnitsPrecision
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.PaperUnitsPrecision", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
				}

				// Interop call
				try
				{
					// The reverse mapping to the interop PrecisionConstants, by underlying
					// integer.
					ComRadObject.PaperUnitsPrecision = (global::Valnovex.RAD2D.Interop.RAD2D.PrecisionConstants) value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.PaperUnitsPrecision value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.PaperUnitsPrecision");
				}
			}
		}

		//***************************************************
		// Property Parent
		//***************************************************
		/// <summary>
		/// Returns the parent sheet of the sheet setup object.
		/// </summary>
		/// <returns>
		/// Returns the parent sheet of the sheet setup object.
		/// </returns>
		public override RADObject  Parent
		{
			get
			{
				//Declare a Wrapped method object as return object
				Interop.RAD2D.Sheet objCom = null;
				Sheet objWrap = null;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.Parent", this, 1);
				}

				// Interop call
				try
				{
					// The COM Parent is typed as a Sheet, and the cache's one-argument lookup must
					// return a Sheet wrapper for it. Any other wrapper type fails the cast with
					// InvalidCastException, which the catch also hands to HandleRADError.
					objCom = ComRadObject.Parent;

					objWrap =  (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objCom);
					if(objWrap == null)
					{
						// A null lookup becomes RAD2dNullReturned inside the try block, so it is
						// reported through HandleRADError, and the getter then returns null if the
						// handler does not throw.
						throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
					}
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.AddFlyout value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", objWrap);

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.Parent");
				}
				// Typed as RADObject to match the base member, but the value is always a Sheet or
				// null.
				return objWrap;
			}
		}

		//***************************************************
		// Property RightMargin
		//***************************************************
		/// <summary>
		/// Returns or sets the right margin of the current sheet.
		/// </summary>
		/// <returns>
		/// Returns the right margin of the current sheet
		/// </returns>
		/// <remarks>
		/// Set property to set the right margin of the current sheet
		/// </remarks>
		public double RightMargin
		{
			get
			{
				//Declare return object
				double RightMargin = 0;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.RightMargin", this, 1);
				}

				// Interop call
				try
				{
					RightMargin = ComRadObject.RightMargin;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.RightMargin value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", RightMargin.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.RightMargin");
				}
				return RightMargin;
			}
			set//[in] DOUBLE RightMargin
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.RightMargin", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					ComRadObject.RightMargin = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.RightMargin value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.RightMargin");
				}
			}
		}

		//***************************************************
		// Function SaveDefaults
		//***************************************************
		/// <summary>
		/// Stores a sheet's global scaling in memory so that it becomes the default for subsequently opened or created sheets.
		/// </summary>
		public void SaveDefaults()
		{
			//log the begin of the function 
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SheetSetup.SaveDefaults", this, 0);
			}

			// Interop call
			try
			{
				// No values are passed, so the call works on whatever the sheet setup holds at
				// that moment. Call it after the setters whose values should become defaults.
				ComRadObject.SaveDefaults();
			}
			catch (System.Exception exc)
			{
				// Handle the error output
				HandleRADError(exc, "Error in  SheetSetup.SaveDefaults.");
			}

			//Log the end of the function
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SheetSetup.SaveDefaults");
			}
		}

		//***************************************************
		// Property ScaleOption
		//***************************************************
		/// <summary>
		/// Returns or sets whether to change the scale of the selected model to fit the size of the sheet by stretching or scaling the model.
		/// </summary>
		/// <returns>
		/// Returns whether to change the scale of the selected model to fit the size of the sheet.
		/// </returns>
		/// <remarks>
		/// Set property to set whether to change the scale of the selected model to fit the sheet.
		/// </remarks>
		public PaperToModelScaleConstants ScaleOption
		{
			get
			{
				//Declare return object
				PaperToModelScaleConstants ScaleOption = PaperToModelScaleConstants.igStretch;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.ScaleOption", this, 1);
				}

				// Interop call
				try
				{
					// Integer-based mapping from the COM enum; igStretch is what the caller gets
					// if the read fails and HandleRADError returns.
					ScaleOption = (PaperToModelScaleConstants) ComRadObject.ScaleOption;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.ScaleOption value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", ScaleOption.GetType().ToString(), ScaleOption.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.ScaleOption");
				}
				return ScaleOption;
			}
			set//[in] PaperToModelScaleConstants ScaleOption
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.ScaleOption", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
				}

				// Interop call
				try
				{
					// The reverse cast to the interop PaperToModelScaleConstants by underlying
					// integer.
					ComRadObject.ScaleOption = (global::Valnovex.RAD2D.Interop.RAD2D.PaperToModelScaleConstants) value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.ScaleOption value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.ScaleOption");
				}
			}
		}

		//***************************************************
		// Function SetScale
		//***************************************************
		/// <summary>
		/// Sets the scale to be used in the manipulate model operation.
		/// </summary>
		/// <param name="PaperRatioComponent">The paper ratio component of the new global scale</param>
		/// <param name="ModelRatioComponent">The model ratio component of the new global scale</param>
		public void SetScale(double PaperRatioComponent, double ModelRatioComponent)
		{
			//log the begin of the function 
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("SheetSetup.SetScale", this, 2);
				m_log.LogParameter("In", "System.Double", PaperRatioComponent.ToString());
				m_log.LogParameter("In", "System.Double", ModelRatioComponent.ToString());
			}

			// Interop call
			try
			{
				// Takes the same paper/model pair that GetScale returns, so a pair read there can
				// be passed straight back here. Both components go to COM in one call with no
				// checks, including on zero.
				ComRadObject.SetScale(PaperRatioComponent, ModelRatioComponent);
			}
			catch (System.Exception exc)
			{
				// Handle the error output
				HandleRADError(exc, "Error in getting SheetSetup.SetScale value.");
			}

			//Log the end of the function
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("SheetSetup.SetScale");
			}
		}

		//***************************************************
		// Property SheetHeight
		//***************************************************
		/// <summary>
		/// Returns or sets the sheet height. 
		/// </summary>
		/// <returns>
		/// Returns the sheet height.
		/// </returns>
		/// <remarks>
		/// Set property to set the sheet height.
		/// </remarks>
		public double SheetHeight
		{
			get
			{
				//Declare return object
				double dSheetHeight = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetHeight", this, 1);
				}

				// Interop call
				try
				{
					// A failed read leaves the initial 1.
					dSheetHeight = ComRadObject.SheetHeight;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.SheetHeight value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", dSheetHeight.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.SheetHeight");
				}
				return dSheetHeight;
			}
			set//[in] DOUBLE dSheetHeight
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetHeight", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// Sets only the height; in this wrapper, SheetWidth and SheetSizeOption are
					// not touched. Any link between them is up to the COM object.
					ComRadObject.SheetHeight = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.SheetHeight value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.SheetHeight");
				}
			}
		}

		//***************************************************
		// Property SheetWidth
		//***************************************************
		/// <summary>
		/// Returns or sets the sheet width. 
		/// </summary>
		/// <returns>
		/// Returns the sheet width.
		/// </returns>
		/// <remarks>
		/// Set property to set the sheet width.
		/// </remarks>
		public double SheetWidth
		{
			get
			{
				//Declare return object
				double dSheetWidth = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetWidth", this, 1);
				}

				// Interop call
				try
				{
					// A failed read leaves the initial 1.
					dSheetWidth = ComRadObject.SheetWidth;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.SheetWidth value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", dSheetWidth.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.SheetWidth");
				}
				return dSheetWidth;
			}
			set//[in] DOUBLE dSheetWidth
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetWidth", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// Sets only the width; the height and size option are separate properties.
					ComRadObject.SheetWidth = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.SheetWidth value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.SheetWidth");
				}
			}
		}

		//***************************************************
		// Property SheetSizeOption
		//***************************************************
		/// <summary>
		/// Returns or sets the sheet size option.
		/// </summary>
		/// <returns>
		/// Returns the sheet size option.
		/// </returns>
		/// <remarks>
		/// Set property to set the sheet size option.
		/// </remarks>
		public PaperSizeConstants SheetSizeOption
		{
			get
			{
				//Declare return object
				PaperSizeConstants SheetSizeOption = PaperSizeConstants.igCustomSheetSize;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetSizeOption", this, 1);
				}

				// Interop call
				try
				{
					// Mapped from the COM value by underlying integer; igCustomSheetSize is the
					// fallback on a failed read.
					SheetSizeOption = (PaperSizeConstants) ComRadObject.SheetSizeOption;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.SheetSizeOption value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", SheetSizeOption.GetType().ToString(), SheetSizeOption.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.SheetSizeOption");
				}
				return SheetSizeOption;
			}
			set//[in] PaperSizeConstants SheetSizeOption
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.SheetSizeOption", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
				}

				// Interop call
				try
				{
					ComRadObject.SheetSizeOption = (Valnovex.RAD2D.Interop.RAD2D.PaperSizeConstants) value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.SheetSizeOption value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.SheetSizeOption");
				}
			}
		}

		//***************************************************
		// Property TopMargin
		//***************************************************
		/// <summary>
		/// Returns or sets the top margin of the sheet.
		/// </summary>
		/// <returns>
		/// Returns the top margin of the sheet.
		/// </returns>
		/// <remarks>
		/// Set property to set the top margin of the sheet.
		/// </remarks>
		public double TopMargin
		{
			get
			{
				//Declare return object
				double dTopMargin = 1;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.TopMargin", this, 1);
				}

				// Interop call
				try
				{
					// A failed read leaves the initial 1, as for BottomMargin.
					dTopMargin = ComRadObject.TopMargin;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.TopMargin value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", "System.Double", dTopMargin.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.TopMargin");
				}
				return dTopMargin;
			}
			set//[in] DOUBLE dTopMargin
			{
				//Log the begin of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.TopMargin", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				// Interop call
				try
				{
					// Forwarded unchanged, like the other margin setters.
					ComRadObject.TopMargin = value;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in setting SheetSetup.TopMargin value.");
				}

				//Log the end of the property
				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("SheetSetup.TopMargin");
				}
			}
		}

		//***************************************************
		// Property Type
		//***************************************************
		/// <summary>
		/// Returns the object type.
		/// </summary>
		/// <returns>
		/// Returns the object type.
		/// </returns>
		public override ObjectType Type
		{
			get
			{
				//Declare a return object
				global::Valnovex.RAD2D.Interop.RAD2D.ObjectType objCom = global::Valnovex.RAD2D.Interop.RAD2D.ObjectType.igActiveXControlWindow;

				// Both locals start at igActiveXControlWindow, so that, not igSheetSetup, is what
				// the caller gets if the read fails and HandleRADError returns.
				ObjectType objWrap = ObjectType.igActiveXControlWindow;

				//log the begin of the property 
				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("SheetSetup.Type", this, 1);
				}

				// Interop call
				try
				{
					objCom = ComRadObject.Type;

					// The value read from COM is assigned to the wrapper's ObjectType local
					// without an explicit cast.
					objWrap = (ObjectType)objCom;
				}
				catch (System.Exception exc)
				{
					// Handle the error output
					HandleRADError(exc, "Error in getting SheetSetup.Type value.");
				}

				if (m_bIsLogging)
				{
					//log the return parameter
					m_log.LogParameter("Return", objWrap.GetType().ToString(), objWrap.ToString());

					//log the end of the property
					m_log.LogFunctionEnd("SheetSetup.Type");
				}
				return objWrap;
			}
		}


		#endregion Implementation of IRADSheetSetup

		/// <summary>
		/// Internal, so only library code decides when this wrapper's COM reference is released.
		/// The release happens at once, and the finalizer is then skipped.
		/// </summary>
		internal void Dispose()
		{
			Dispose(true);
			// After an explicit release the finalizer has nothing left to do, so it is suppressed
			// to spare the GC a finalization pass.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The bDisposing flag does not change the work. The explicit path and the finalizer path
		/// release the COM object the same way.
		/// </summary>
		private void Dispose(bool bDisposing)
		{

			if (!m_bDisposed)
			{
				if (m_oComRadSheetSetup != null)
				{
					// FinalReleaseComObject drops the runtime callable wrapper's reference count
					// to zero in one call. Any other managed reference to the same COM object
					// becomes unusable as well. The returned count is not used.
					System.Int32 iReturn = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSheetSetup);
					// Clearing the field is what makes ComRadObject throw the stale-pointer
					// exception on every later member call.
					m_oComRadSheetSetup = null;
				}
			}

			// Set even when the field was already null, so any later call skips the release block
			// entirely.
			m_bDisposed = true;
		}
	}

}
