/*
 * Wraps one COM symbol parameter so client code can read and change its value, formatted text,
 * name and units, read its type, and list the drawing objects related to it. Every member follows
 * the same sequence: optionally log the call and its inputs, call the COM object through
 * ComRadObject, pass any exception to HandleRADError with a member-specific message, then log the
 * result. Related objects come back as COM objects and are looked up in the wrapper cache rather
 * than wrapped anew. Disposing releases the COM reference, after which every member throws a
 * stale-pointer exception.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
	public class Symbol2dParameter : RADObject, IDisposable 
	{	
		/// <summary>
		/// The constructor sets this once and only Dispose clears it, so null means the parameter
		/// wrapper has been released.
		/// </summary>
		private Valnovex.RAD2D.Interop.RAD2D.Symbol2dParameter m_oComRadSymbol2dParameter = null;
		private bool m_bDisposed = false;
		
		/// <summary>
		/// Rejects a null COM object so that, until disposal, ComRadObject always has a target.
		/// </summary>
		internal Symbol2dParameter(Valnovex.RAD2D.Interop.RAD2D.Symbol2dParameter oComRadSymbol2dParameter) 
		{
			if(null == oComRadSymbol2dParameter)
				throw new ArgumentNullException("oComRadSymbol2dParameter");
			
			m_oComRadSymbol2dParameter = oComRadSymbol2dParameter;
		}
		/// <summary>
		/// Reached only if Dispose() was never called, and it performs the same COM release.
		/// </summary>
		~Symbol2dParameter() 
		{
			Dispose(false);
		}
#region COM Object
	
		/// <summary>
		/// The single gate for every COM call, turning use after Dispose into a
		/// Rad2dStalePointerException.
		/// </summary>
		private Valnovex.RAD2D.Interop.RAD2D.Symbol2dParameter ComRadObject 
		{
			get 
			{
				if(null == m_oComRadSymbol2dParameter) 
				{
					throw new Rad2dStalePointerException("The underlying COM Action object is invalid/stale.");
				}
				return m_oComRadSymbol2dParameter;
			}
		}
		
		internal override System.Object ComfromNet() 
		{
			return ComRadObject;
		}
		
#endregion

//***EPICHELPBEGIN 
//~ PROPERTY
//~ This is the string representation of the parameter value.
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public String FormattedValue 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.FormattedValue",this, 1);
				}
				//~ End parameter log
				string oReturn = null;
				try 
				{
					// FormattedValue and Value are separate COM properties of the same parameter:
					// this one is text, and Value is a double.
					oReturn = ComRadObject.FormattedValue;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting Symbol2dParameter.FormattedValue.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return","System.String",oReturn.ToString());
					m_log.LogFunctionEnd("Symbol2dParameter.FormattedValue");
				}
				return oReturn;
			}
//***EPICHELPBEGIN 
//~ PROPERTY
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
			set 
			{
//***EPICPARAMETERSEND
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.FormattedValue",this, 1);
					m_log.LogParameter("In","System.String",value.ToString());
				}
				//~ End parameter log
				try 
				{
					// The string goes to COM unchanged; this wrapper does no parsing or validation
					// of it.
					ComRadObject.FormattedValue = value;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in setting Symbol2dParameter.FormattedValue value.");
				}
					
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Symbol2dParameter.FormattedValue");
				}
			}
		}
		

//***EPICHELPBEGIN 
//~ METHOD
//~ Returns the keypoint index and object of related object.
//***EPICHELPEND
		public void GetRelatedObject(Int32 index, out DrawingObjectBase relatedObject, out Int32 keypoint_Index) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("Symbol2dParameter.GetRelatedObject",this, 4);
				m_log.LogParameter("In","System.Int32",index.ToString());
			}
			//~ End parameter log
			object oComRadValue = null;
			// Both out parameters get defaults before the call, so they are assigned on every
			// path, including when the COM call throws.
			keypoint_Index = 0;
			relatedObject = null;
			try 
			{
				// The COM call fills the object and the keypoint index through ref arguments. Use
				// GetRelatedObjectCount to learn how many related objects there are.
				ComRadObject.GetRelatedObject(index, out oComRadValue, out keypoint_Index);
				// The returned COM object is looked up in the wrapper cache and then cast to
				// DrawingObjectBase. A cached wrapper of another type would raise
				// InvalidCastException, which is also routed to HandleRADError.
				relatedObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadValue);
				if(null == relatedObject) 
				{
					// A missing wrapper is treated as an error instead of being returned as a null
					// out value.
					throw new RAD2dNullReturned("Could not return a valid DrawingObjectBase object", m_log);
				}
			} 
			catch(Exception ex) 
			{
				HandleRADError(ex, "Error in Symbol2dParameter.GetRelatedObject.");
			}
			if(m_bIsLogging)
			{
				m_log.LogParameter("Out",relatedObject);
				m_log.LogParameter("Out","System.Int32",keypoint_Index.ToString());
				m_log.LogFunctionEnd("Symbol2dParameter.GetRelatedObject");
			}
		}

//***EPICHELPBEGIN 
//~ METHOD
//~ Returns the number of related objects.
//***EPICHELPEND
		public void GetRelatedObjectCount(out Int32 count) 
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("Symbol2dParameter.GetRelatedObjectCount",this, 1);
			}
			//~ End parameter log
			count = 0;
			try 
			{
				// count was set to 0 first, so it holds a defined value even if this COM call
				// fails.
				ComRadObject.GetRelatedObjectCount(out count); 
			} 
			catch(Exception ex) 
			{
				HandleRADError(ex, "Error in Symbol2dParameter.GetRelatedObjectCount.");
			}
			if(m_bIsLogging)
			{
				m_log.LogParameter("Out","System.Int32",count.ToString());
				m_log.LogFunctionEnd("Symbol2dParameter.GetRelatedObjectCount");
			}
		}
		

//***EPICHELPBEGIN 
//~ PROPERTY
//~ This is the name of the parameter - input
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public String Name 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.Name",this, 1);
				}
				//~ End parameter log
				string oReturn = null;
				try 
				{
					// Read straight from COM on each access; this wrapper caches nothing.
					oReturn = ComRadObject.Name;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting Symbol2dParameter.Name value.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return","System.String",oReturn.ToString());
					m_log.LogFunctionEnd("Symbol2dParameter.Name");
				}
				return oReturn;
			}
//***EPICHELPBEGIN 
//~ PROPERTY
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
			set 
			{
//***EPICPARAMETERSEND
				if(m_bIsLogging)
				{
					m_log.LogParameter("In","System.String",value.ToString());
					m_log.LogFunctionStart("Symbol2dParameter.Name",this, 1);
				}
				//~ End parameter log
				try 
				{
					ComRadObject.Name = value;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in setting Symbol2dParameter.Name value.");
				}
					
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Symbol2dParameter.Name");
				}
			}
		}

//***EPICHELPBEGIN 
//~ PROPERTY
//~ This is the type of parameter.
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public SymbolParameterType Type 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.Type",this, 1);
				}
				//~ End parameter log
				SymbolParameterType oReturn = SymbolParameterType.igParameterTypeInvalid;
				try 
				{
					// Type has only a getter, so the parameter type cannot be changed through this
					// wrapper. igParameterTypeInvalid is what remains if this read does not
					// complete.
					oReturn = (Valnovex.RAD2D.SymbolParameterType)ComRadObject.Type;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting Symbol2dParameter.Type value.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return",oReturn.GetType().ToString(), oReturn.ToString());
					m_log.LogFunctionEnd("Symbol2dParameter.Type");
				}
				return oReturn;
			}
		}
		
//***EPICHELPBEGIN 
//~ PROPERTY
//~ This is the unitsType of parameter.
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public UnitTypeConstants UnitsType 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.UnitsType",this, 1);
				}
				//~ End parameter log
				UnitTypeConstants oReturn = UnitTypeConstants.igUnitAmountOfSubstance;
				// oReturn starts as igUnitAmountOfSubstance, which is what remains if the COM read
				// does not complete.
				try 
				{
					oReturn = (Valnovex.RAD2D.UnitTypeConstants)ComRadObject.UnitsType;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting Symbol2dParameter.UnitsType value.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return",oReturn.GetType().ToString(), oReturn.ToString());
					m_log.LogFunctionEnd("Symbol2dParameter.UnitsType");
				}
				return oReturn;
			}
//***EPICHELPBEGIN 
//~ PROPERTY
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
			set 
			{
//***EPICPARAMETERSEND
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.UnitsType",this, 1);
					m_log.LogParameter("In",value.GetType().ToString(), value.ToString());
				}
				//~ End parameter log
				try 
				{
					// Setting the units type is a separate COM call from setting Value. This
					// wrapper does not convert the numeric value when the units change.
					ComRadObject.UnitsType = (Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)value;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in setting Symbol2dParameter.UnitsType value.");
				}
					
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Symbol2dParameter.UnitsType");
				}
			}
		}
//***EPICHELPBEGIN 
//~ PROPERTY
//~ This is the parameter value. If the value type is boolean, it will convert to 1.0 or 0.0
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
		public Double Value 
		{
//***EPICPARAMETERSEND
			get 
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.Value",this, 1);
				}
				//~ End parameter log
				double oReturn = 0.0;
				try 
				{
					// Returned exactly as COM gives it, with no rounding or unit conversion in
					// this wrapper.
					oReturn = ComRadObject.Value;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in getting Symbol2dParameter.Value value.");
				}
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return","System.Double",oReturn.ToString());
					m_log.LogFunctionEnd("Symbol2dParameter.Value");
				}
				return oReturn;
			}
//***EPICHELPBEGIN 
//~ PROPERTY
//***EPICHELPEND
//***EPICPARAMETERSBEGIN
			set 
			{
//***EPICPARAMETERSEND
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Symbol2dParameter.Value",this, 1);
					m_log.LogParameter("In","System.Double",value.ToString());
				}
				//~ End parameter log
				try 
				{
					ComRadObject.Value = value;
				} 
				catch(Exception ex) 
				{
					HandleRADError(ex, "Error in setting Symbol2dParameter.Value value.");
				}
					
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Symbol2dParameter.Value");
				}
			}
		}


		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected void Dispose(bool bDisposing)
		{
			if(false == m_bDisposed) {
				if(null != m_oComRadSymbol2dParameter) {
					// Releases every reference the runtime callable wrapper holds, then clears the
					// field so later member calls throw the stale-pointer exception.
					int iRefCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbol2dParameter);
					m_oComRadSymbol2dParameter = null;
				}
				// Marks the wrapper disposed so that a second Dispose or the finalizer does
				// nothing.
				m_bDisposed = true;
			}
		}
	}
}
