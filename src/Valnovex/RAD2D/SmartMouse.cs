/*
 * Wraps one COM smart-mouse object so callers can snap a cursor point onto nearby displayed
 * geometry, either across everything shown, within a locate tree, or on one drawing object, and
 * can point it at another sheet window. Every public member follows the same pattern. It writes an
 * optional entry log, calls through ComRadObject inside a try block, passes any failure to
 * HandleRADError, then writes an optional exit log. The only shared state is the COM reference.
 * Dispose or the finalizer releases it and clears the field, after which every member fails
 * through ComRadObject with a stale-pointer exception.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// SmartMouse object
	/// </summary>
	public class SmartMouse : RADObject, IDisposable
	{
		#region Construction/Destruction.

        /// <summary>
        /// This constructor is an internal constructor as users expect to get access to an instance of this object 
        /// via RAD2D class methods only.
        /// </summary>
        /// <param name="objComSmartMouse"> Interop.RAD2D.SmartMouse instance[COM object].</param>
		internal SmartMouse(Interop.RAD2D.SmartMouse objComSmartMouse)
		{
            // A null COM object is rejected here, so a live wrapper always starts with a
            // reference; the field becomes null again only through Dispose(bool).
            if (null == objComSmartMouse)
            {
                throw new ArgumentNullException("objComSmartMouse");
            }

			m_comRadSmartMouse = objComSmartMouse;
		}

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SmartMouse()
        {
            // Passes false because the finalizer runs only when Dispose was never called;
            // Dispose(bool) releases the COM object the same way in both cases.
            Dispose(false);
        }

		#endregion
 
		#region Implementation Details.
 
        /// <summary>
        ///  Returns underlying COM object. If the underlying COM object is no longer valid, an Rad2dStalePointerException is thrown.
        /// </summary>
		private Interop.RAD2D.SmartMouse ComRadObject
		{
			get
			{
                // The field is null only after Dispose(bool) has released it, so this check turns
                // any use after disposal into a Rad2dStalePointerException rather than a call on a
                // released COM object.
                if (null == m_comRadSmartMouse)
                {
                    throw new Rad2dStalePointerException("SmartMouse is invalid/stale.");
                }
                
                return m_comRadSmartMouse;
			}
		}

        /// <summary>
        /// Returns underlying COM object. 
        /// </summary>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject rather than the field, so asking a disposed wrapper for
            // its COM object also throws the stale-pointer exception.
            return ComRadObject;
        }

		#endregion
  

		#region Methods.

        /// <summary>
        /// Clear internal Bitmap labels of the SmartMouse in Design Mode or when
        /// Sheeteditor is not Active.
        /// Used in Design review.
        /// </summary>
        public void ClearBitmap()
        {
            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SmartMouse.ClearBitmap", this, default(LOGGINGLEVEL));
            }

            try
            {
                // The stale check in ComRadObject throws inside this try, so using a disposed
                // wrapper is also reported through HandleRADError with this method's message.
                ComRadObject.ClearBitmap();
            }
            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in  SmartMouse.ClearBitmap.");
            }
            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SmartMouse.ClearBitmap");
            }
        }

        ///<summary>
        ///  This method evaluates the point by checking for points, lines and bounds of every object that
        ///  is displayed. x,y are corrdinates of the point to be evaluated and if it finds a valid
        ///  geometry, then the method returns true and newX,newY are the correct point geometry.
        ///</summary>
        public bool EvaluatePoint(double x, double y, ref double newX, ref double newY)
        {
            //API Logging
            if (m_bIsLogging == true)
            {
                // Entry logging runs before the try, so the entry record is written even when the
                // COM call later fails.
                m_log.LogFunctionStart("SmartMouse.EvaluatePoint", this, LOGGINGLEVEL.LOG_FUNCTION_INTERFACE_PARAMETERS);
                m_log.LogParameter("System.Double", "In", x.ToString());
                m_log.LogParameter("System.Double", "In", y.ToString());
                // newX and newY are ref parameters, so what is logged here is their incoming
                // values; the values written back by the COM call are not logged on exit.
                m_log.LogParameter("System.Double", "In", newX.ToString());
                m_log.LogParameter("System.Double", "In", newY.ToString());
            }

            // Stays false if the COM call throws and HandleRADError returns, so by the return
            // value alone a failed call looks the same as finding no geometry.
            bool bRetValue = false;
                
            try
            {	
                // The COM object writes the snapped coordinates straight into the caller's newX
                // and newY through the ref parameters.
                bRetValue = ComRadObject.EvaluatePoint(x, y, ref newX, ref newY);
            }

            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in SmartMouse.EvaluatePoint wrapper method");
            }
 
            //API Logging
            if (m_bIsLogging == true)
            {
                // The exit record is written only if HandleRADError returned; if it throws, the
                // log has an entry for this call with no matching end.
                m_log.LogFunctionEnd("SmartMouse.EvaluatePoint");
            }
 
            return bRetValue;
        }

        ///<summary>
        ///  This method evaluates the point by checking if the point is on the line, point or bounds of 
        ///  every object displayed. Here x,y are corrdinates of the point to be evaluated.
        ///</summary>
        public bool EvaluatePointOnLocateTree(LocateTree LocateTree, double x, double y, ref double newX, ref double newY)
        {
            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SmartMouse.EvaluatePointOnLocateTree", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                m_log.LogParameter("object", LocateTree);
                m_log.LogParameter("System.Double", "In", x.ToString());
                m_log.LogParameter("System.Double", "In", y.ToString());
                m_log.LogParameter("System.Double", "In", newX.ToString());
                m_log.LogParameter("System.Double", "In", newY.ToString());
            }
 
            Interop.RAD2D.LocateTree comLocateTree = null;
            bool bRetValue = false;
                
            try
            {
                // The cast sits inside the try, so a null LocateTree, or one whose COM object is
                // gone, is reported through HandleRADError rather than escaping as a raw
                // exception.
                comLocateTree = (Interop.RAD2D.LocateTree)(LocateTree.ComRadObject);
                bRetValue = ComRadObject.EvaluatePointOnLocateTree(comLocateTree, x, y, ref newX, ref newY);
            }

            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in SmartMouse.EvaluatePointOnLocateTree wrapper method");
            }

            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SmartMouse.EvaluatePointOnLocateTree");
            }
 
            return bRetValue;
        }

        ///<summary>
        ///  This method evaluates the point by checking if the point is on the line, point or bounds 
        ///  of a particular displayed object. Here x,y are corrdinates of the point to be evaluated.
        ///  If the point is right on a bound, index will be 1 and if it is on any position on the bound you
        ///  will get 2. The third index that is returned for a valid geometry is 3.
        ///</summary>
        public bool EvaluatePointOnObject(DrawingObjectBase obj, double x, double y, ref double newX, ref double newY, ref int index)
        {
            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SmartMouse.EvaluatePointOnObject", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                m_log.LogParameter("object", obj);
                m_log.LogParameter("System.Double", "In", x.ToString());
                m_log.LogParameter("System.Double", "In", y.ToString());
                m_log.LogParameter("System.Int32", "In", index.ToString());
                m_log.LogParameter("System.Double", "In", newX.ToString());
                m_log.LogParameter("System.Double", "In", newY.ToString());
            }
            
            bool bRetValue = false;
                
            try
            {
                // obj.ComRadObject is read inside the try, so a null obj also surfaces through
                // HandleRADError; index is passed by ref like newX and newY and receives whatever
                // the COM call sets.
                bRetValue = ComRadObject.EvaluatePointOnObject(obj.ComRadObject, x, y, ref newX, ref newY, ref index);
            }

            catch (System.Exception objEx)
            {
                HandleRADError(objEx, "Error in SmartMouse.EvaluatePointOnObject wrapper method");
            }

            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SmartMouse.EvaluatePointOnObject");
            }
 
            return bRetValue;
        }

        ///<summary>
        ///  This method resets the internal state of the object, or  what is referred to
        ///  as cleaning the object of the modifications done to itself. 
	    ///</summary>
        public void Reset()
        {            
                //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SmartMouse.Reset", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
            }

            try
            {
                // Only the COM object's state is reset; the wrapper's own fields, including the
                // disposed flag, are left unchanged.
                ComRadObject.Reset();
            }

            catch (System.Exception objEx)
            {
                string strErrorMessage = "Error in SmartMouse.Reset wrapper method";
                HandleRADError(objEx, strErrorMessage);
            }

            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SmartMouse.Reset");
            }
        }


        ///<summary>
        ///  SetWindow method sets the SheetWindow object that will be used to evaluate the points. This method 
        ///  is useful if a user wants to use the same SmartMouse object to see objects in more than one sheet.
        ///</summary>
        public void SetWindow(SheetWindow Window)
        {
            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SmartMouse.SetWindow", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                m_log.LogParameter("object", Window);
            }

            Valnovex.RAD2D.Interop.RAD2D.SheetWindow comWindow = null;

            try
            {
                // The SheetWindow wrapper is unwrapped to its COM object before the call, and a
                // null Window fails inside the try and goes to HandleRADError.
                comWindow = (Interop.RAD2D.SheetWindow)(Window.ComRadObject);
                ComRadObject.SetWindow(comWindow);
            }

            catch (System.Exception objEx)
            {
                string strErrorMessage = "Error in SmartMouse.SetWindow wrapper method";
                HandleRADError(objEx, strErrorMessage);
            }

            //API Logging
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SmartMouse.SetWindow");
            }
        }


		#endregion

		#region Properties.
  
		/// <summary>
		/// SmartMouse type
		/// </summary>
 		public override ObjectType Type
		{
			get
			{
                //API Logging
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SmartMouse.Type", this, LOGGINGLEVEL.LOG_FUNCTION_ENTRY_PARAMETERS);
                }
 
				// Fallback value, returned only when reading the COM Type fails and HandleRADError
				// returns without throwing.
				ObjectType returnResult  =  ObjectType.igActiveXControlWindow;

				try
				{
                    returnResult = (Valnovex.RAD2D.ObjectType)ComRadObject.Type;
				}
				catch(System.Exception objEx)
				{
					HandleRADError(objEx, "Error in getting SmartMouse.Type value.");
				}

                //API Logging
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", returnResult.GetType().ToString(), returnResult.ToString());
                    m_log.LogFunctionEnd("SmartMouse.Type");
                }
 
 				return returnResult;
			}
		}

		#endregion


		#region IDisposable Members

        /// <summary>
        /// This function releases the managed objects
        /// </summary>
        public void Dispose()
        {
            // Dispose managed/unmanaged objects.
            Dispose(true);

            //Tell GC not to call finalize.
            GC.SuppressFinalize(this);
        }

		#endregion

		#region Intenal fields

        /// <summary>
        ///  COM SmartMouse object.
        /// </summary>
        private Interop.RAD2D.SmartMouse m_comRadSmartMouse = null; 
        /// <summary>
        /// Indicates whether this object has been disposed.
        /// If value is true, then this object has been disposed.
        /// </summary>
        private Boolean m_bDisposed = false;
		
		#endregion

		#region Private methods

        /// <summary>
        /// This method is called by the public Dispose() method AND the Finalize() method. 
        /// If bDisposing is true, then the public Dispose() method called us. Otherwise, the
        /// finalizer called us.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {      
            // The disposed flag makes any repeated call do nothing, so the COM object is released
            // at most once.
            if (!m_bDisposed)
            {
				// release the unmanaged object
                if (null != m_comRadSmartMouse)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero at once, so the COM object is released even if the same reference
                    // was obtained more than once.
                    int count = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_comRadSmartMouse);
                    // Clearing the field is what makes ComRadObject throw
                    // Rad2dStalePointerException on every later call.
                    m_comRadSmartMouse = null;
                }
 
                m_bDisposed = true;
            }		
        }
		#endregion
	}
}
