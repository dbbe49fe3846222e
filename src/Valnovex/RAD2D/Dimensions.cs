/*
 * Exposes the drafting program's COM dimensions collection as a managed collection of Dimension
 * wrappers, with logging. Every public member follows one pattern. It optionally logs the call and
 * its inputs, forwards to the COM object reached through ComRadObject, and turns any COM result
 * into a wrapper through the shared cache manager. Every exception goes to HandleRADError. The
 * member then logs the result and returns it; the result is null or a default value when the call
 * failed and HandleRADError returned. The COM pointer lives in one field that Dispose or the
 * finalizer releases and clears, after which every member fails through ComRadObject's
 * stale-pointer check. Enumeration uses a nested MarshalByRefObject enumerator that walks the
 * collection by zero-based index through the int indexer.
 */
using System;

namespace Valnovex.RAD2D
{

	/// <summary>
	/// Implements IEnumerable&lt;Dimension&gt; by handing out a RemotableEnumerator over this
	/// instance. The base class RADObject supplies m_log, m_bIsLogging and HandleRADError, which
	/// every member here relies on.
	/// </summary>
	public class Dimensions : RADObject, System.Collections.Generic.IEnumerable<Dimension>
	{
		#region Data Members

		/// <summary>
		/// The only link to the COM collection. The constructor sets it once, and Dispose sets it
		/// to null, which ComRadObject then treats as a stale pointer.
		/// </summary>
		private Interop.RAD2D.Dimensions m_oComRadDimensions=null;
		/// <summary>
		/// Guards Dispose so the COM object is released at most once, whether Dispose or the
		/// finalizer runs first.
		/// </summary>
		private bool m_bDisposed=false;

		#endregion
		#region CONSTRUCTOR_AND_DESTRUCTOR

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="oComRadDimensions"></param>
		internal Dimensions(Interop.RAD2D.Dimensions oComRadDimensions)
		{
			// The pointer is stored as given, with no null check. A null here makes every later
			// member throw the stale-pointer exception on first use.
			this.m_oComRadDimensions = oComRadDimensions;
		}

		~Dimensions()
		{
			// The finalizer passes false, yet Dispose(false) still releases the COM pointer,
			// because the release sits outside the bDisposing branch.
			this.Dispose(false);
		}

		#endregion CONSTRUCTOR_AND_DESTRUCTOR
		#region Properties And Member Functions

		 /// <summary>
		 /// The single access point to the COM collection. Every member reads through this getter
		 /// instead of the field, so use after Dispose raises Rad2dStalePointerException rather
		 /// than a NullReferenceException.
		 /// </summary>
		 private Interop.RAD2D.Dimensions ComRadObject
		 {
		     
			 get
			 {
				 if(this.m_oComRadDimensions == null)
				 {
					throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Dimensions object is invalid/stale.", this.m_log);
				 }
				return this.m_oComRadDimensions; 
					
			 }
		}

		 /// <summary>
		 /// Lets code that handles RADObject generically reach the underlying COM object, with the
		 /// same stale check applied.
		 /// </summary>
		 internal override object ComfromNet()
         {
             return this.ComRadObject;
         }

		/// <summary>
		/// Maps a COM dimension to its managed wrapper through the shared cache manager. A null
		/// result passes through the cast as null. A wrapper of any other type makes the cast throw
		/// InvalidCastException, which each caller's catch passes to HandleRADError.
		/// </summary>
		internal Dimension GetDimension(Interop.RAD2D.Dimension oComRadDimension)
		{
		    Dimension item = (Dimension) ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadDimension);
			return item;
		}		

		#region Functions

		
		/// <summary>
		/// Dimensions a single object. Unlike AddLength, AddRadius and the diameter methods, it
		/// does no type check, so any DrawingObjectBase is forwarded and the COM call decides
		/// whether it is accepted.
		/// </summary>
		public Dimension AddAngle(DrawingObjectBase objectToDimension)
		{
			Dimension oDimension = null;
			// The logging flag is read once at entry and read again before the exit logging. The
			// start and end entries therefore each follow the flag as it is at that moment.
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddAngle",this,2);
				this.m_log.LogParameter("In",objectToDimension);
			}

			try
			{
				// The argument's COM object is read inside the try. A null argument or a disposed
				// wrapper therefore also ends in HandleRADError instead of escaping to the caller.
				object o1 = objectToDimension.ComRadObject;

				Interop.RAD2D.Dimension oRadDimension = this.ComRadObject.AddAngle(o1);

				oDimension = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
				string sMessage = "AddAngle: Failed to create dimension";
				HandleRADError(ex, sMessage);
			}

			// If the try failed and HandleRADError returned, oDimension is still null, so the log
			// records null and the caller receives null.
			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension); 
				this.m_log.LogFunctionEnd("Dimensions.AddAngle");
			}

			return oDimension;
		}

		
		/// <summary>
		/// Angle dimension defined by three objects, each given with an x, y point and a keyPoint
		/// flag. All twelve values are forwarded to COM in the order received.
		/// </summary>
		public Dimension AddAngleBetween3Objects2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2, DrawingObjectBase Object3, double x3, double y3, bool keyPoint3)
		{

			// The three COM objects are read before the logging and outside the try. A null or
			// disposed argument therefore throws here directly, before anything is logged and
			// without passing through HandleRADError.
			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			object o7 = Object3.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            // Prepared before the call so the catch below can hand HandleRADError a
            // method-specific text.
            string sMessage = "AddAngleBetween3Objects2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddAngleBetween3Objects2d",this,13);

				this.m_log.LogParameter("In", Object1);
				this.m_log.LogParameter("In", "System.Double", x1.ToString());
				this.m_log.LogParameter("In", "System.Double", y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double", x2.ToString());
				this.m_log.LogParameter("In", "System.Double", y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint2.ToString());
				this.m_log.LogParameter("In", Object3);
				this.m_log.LogParameter("In", "System.Double", x3.ToString());
				this.m_log.LogParameter("In", "System.Double", y3.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint3.ToString());
			}

			try
			{
				// Only the object arguments are unwrapped. Coordinates and flags pass through
				// unchanged.
				oRadDimension = this.ComRadObject.AddAngleBetween3Objects2d(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2, o7, x3, y3, keyPoint3);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddAngleBetween3Objects2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Two-object angle with a third point x3, y3 passed last. The objects are unwrapped before
		/// the try, as in AddAngleBetween3Objects2d.
		/// </summary>
		public Dimension AddAngleBetweenObjects2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2, double x3, double y3)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddAngleBetweenObjects2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddAngleBetweenObjects2d",this,11);

				this.m_log.LogParameter("In", Object1);
				this.m_log.LogParameter("In", "System.Double",x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double", x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint2.ToString());
				this.m_log.LogParameter("In", "System.Double", x3.ToString());
				this.m_log.LogParameter("In", "System.Double", y3.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddAngleBetweenObjects2d(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2, x3, y3);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddAngleBetweenObjects2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Two-object angle with no third point. Each object takes only x, y and a keyPoint flag
		/// from the caller.
		/// </summary>
		public Dimension AddAngleBetweenObjects(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddAngleBetweenObjects: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddAngleBetweenObjects",this,9);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double",x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double",x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean", keyPoint2.ToString());
			}

			try
			{
				// The COM method takes an extra value after each point's y, and 0.0 is always
				// passed there for both objects. A call with (10, 20, true) and (30, 40, false)
				// becomes (o2, 10, 20, 0.0, true, o4, 30, 40, 0.0, false).
				oRadDimension = this.ComRadObject.AddAngleBetweenObjects(o2, x1, y1, 0.0, keyPoint1, o4, x2, y2, 0.0, keyPoint2);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddAngleBetweenObjects");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Diameter dimension for a circle or arc. The type is checked before the argument's COM
		/// object is read.
		/// </summary>
		public Dimension AddCircularDiameter(DrawingObjectBase circluarObject)
		{
			Dimension  oDimension=null;
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddCircularDiameter",this,2);
				this.m_log.LogParameter("In", circluarObject);
			}

            
			try
			{
                 // bLog is reused here to hold the type-check result. The test compares exact
                 // runtime types, so a subclass of Circle2d or Arc2d fails it and is rejected.
                 bLog = ((circluarObject.GetType() == typeof(Circle2d)) 
                             || (circluarObject.GetType(). Equals(typeof(Arc2d))));

			    if(bLog == true)
                {
					object o1 = circluarObject.ComRadObject;
				
					Interop.RAD2D.Dimension  oRadDimension = this.ComRadObject.AddCircularDiameter(o1);
				
					oDimension = this.GetDimension(oRadDimension);
				}
				else
				{
					// RAD2dInvalidInput is thrown inside the try, so it reaches the catch below
					// like any COM failure. The method then returns null if HandleRADError
					// returns.
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput(@"AddCircularDiameter circluarObject must be Circle2d or Arc2d object", this.m_log);
				}
			}
			catch(System.Exception ex)
			{
				// Passes an empty message, whereas AddLength, AddRadialDiameter and AddRadius pass
				// a "Failed to create dimension" text.
				this.HandleRADError(ex, "");
			}

			// bLog was overwritten by the type check, so it must be reloaded from m_bIsLogging
			// before deciding on exit logging.
			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddCircularDiameter");
			}
		
			return oDimension;
		}

		
		/// <summary>
		/// Coordinate dimension between two objects. It has the same unwrap-before-try shape as the
		/// other two-object methods.
		/// </summary>
		public Dimension AddCoordinate2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddCoordinate2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddCoordinate2d",this,9);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double",x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double",x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint2.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddCoordinate2d(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddCoordinate2d");
			}
			
			return oDimension;
		}


		/// <summary>
		/// Like AddCoordinate2d, with a placement point appended as the last two arguments and
		/// forwarded unchanged.
		/// </summary>
		public Dimension AddCoordinate2dEX(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2, double placementPointx, double placementPointy)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddCoordinate2dEX: Failed to create dimension";
            
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddCoordinate2dEX",this,11);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double", x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double",x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint2.ToString());
				this.m_log.LogParameter("In", "System.Double",placementPointx.ToString());
				this.m_log.LogParameter("In", "System.Double",placementPointy.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddCoordinate2dEX(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2, placementPointx, placementPointy);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddCoordinate2dEX");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Coordinate origin on one object, with a placement point. The object is unwrapped before
		/// the try.
		/// </summary>
		public Dimension AddCoordinateOrigin2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, double placementPointx, double placementPointy)
		{

			object o2 = Object1.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddCoordinateOrigin2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddCoordinateOrigin2d",this,7);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double",x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", "System.Double",placementPointx.ToString());
				this.m_log.LogParameter("In", "System.Double",placementPointy.ToString());
			}

			try
			{
				// Calls the COM method AddCoordinateOrigin2dEX, which takes the placement point.
				// The wrapper and its log entries keep the name AddCoordinateOrigin2d.
				oRadDimension = this.ComRadObject.AddCoordinateOrigin2dEX(o2, x1, y1, keyPoint1, placementPointx, placementPointy);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddCoordinateOrigin2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Distance between two objects. Because the objects are unwrapped before the try, only the
		/// COM call and the wrapping are covered by HandleRADError.
		/// </summary>
		public Dimension AddDistanceBetweenObjects2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddDistanceBetweenObjects2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddDistanceBetweenObjects2d",this,9);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double", x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double", x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint2.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddDistanceBetweenObjects2d(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddDistanceBetweenObjects2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Length dimension. Only the exact types Line2d and Arc2d are accepted, checked as in
		/// AddCircularDiameter.
		/// </summary>
		public Dimension AddLength(DrawingObjectBase object1)
		{
			Dimension oDimension=null;
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddLength",this,2);
				this.m_log.LogParameter("In",object1);
			}
			
			try
			{
                // The comparison is by exact type. For example, a Circle2d fails both tests and
                // leads to RAD2dInvalidInput, which the catch below passes to HandleRADError with
                // the "Failed to create dimension" message.
                bLog = ((object1.GetType() == typeof(Line2d)) 
                            || (object1.GetType().Equals(typeof(Arc2d))));
				if(bLog == true)
				{
					object o1 = object1.ComRadObject;
				
					Interop.RAD2D.Dimension  oRadDimension = this.ComRadObject.AddLength(o1);
				
					oDimension = this.GetDimension(oRadDimension);
				}
				else
				{
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("AddLength object1 must be Line2d or Arc2d object", this.m_log);
				}
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, "AddLength: Failed to create dimension");
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddLength");
			}

			return oDimension;
			
		}

		
		/// <summary>
		/// Radial diameter for a circle or arc. It uses the same check and flow as
		/// AddCircularDiameter but passes its own message to HandleRADError.
		/// </summary>
		public Dimension AddRadialDiameter(DrawingObjectBase object1)
		{
			Dimension oDimension=null;
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddRadialDiameter",this,2);
				this.m_log.LogParameter("In",object1);
			}

			try
			{
				bLog = ((object1.GetType().Equals(typeof(Circle2d))) 
                     || (object1.GetType().Equals(typeof(Arc2d))));
                if(bLog == true)
				{
					object o1 = object1.ComRadObject;
				
					Interop.RAD2D.Dimension oRadDimension = this.ComRadObject.AddRadialDiameter(o1);
				
					oDimension = this.GetDimension(oRadDimension);
				}
				else
				{
					// The message text begins with a tab character.
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("\t AddRadialDiameter  object1 must be Circle2d or Arc2d object", this.m_log);
				}
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, "AddRadialDiameter: Failed to create dimension");
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddRadialDiameter");
			}

			return oDimension;
			
		}

		
		/// <summary>
		/// Radius dimension. This has the widest type check in the class, accepting four curve
		/// types.
		/// </summary>
		public Dimension AddRadius(DrawingObjectBase object1)
		{
			Dimension oDimension=null;
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddRadius",this,2);
				this.m_log.LogParameter("In",object1);
			}

			try
			{

                
			    // Four exact-type tests joined by OR, and any one match lets the call through. An
			    // Ellipse2d or BSplineCurve2d is accepted here, although AddCircularDiameter and
			    // AddRadialDiameter reject it.
			    bLog = ((object1.GetType().Equals(typeof(Circle2d))) 
                     || (object1.GetType().Equals(typeof(Arc2d)))
                     || (object1.GetType().Equals(typeof(BSplineCurve2d))) 
                     || (object1.GetType().Equals(typeof(Ellipse2d))));
                if(bLog == true)
				{
					object o1 = object1.ComRadObject;
				
					Interop.RAD2D.Dimension  oRadDimension = this.ComRadObject.AddRadius(o1);
				
					oDimension = this.GetDimension(oRadDimension);
				}
				else
				{
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput(@"AddRadius  object1 must be Circle2d, Arc2d, BSplineCurve2d or Ellipse2d object", this.m_log);
				}
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, "AddRadius: Failed to create dimension");
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension); 
				this.m_log.LogFunctionEnd("Dimensions.AddRadius");
			}

			return oDimension;
			
		}
		

		/// <summary>
		/// Symmetrical diameter between two objects, with the same argument layout as
		/// AddCoordinate2d.
		/// </summary>
		public Dimension AddSymmetricalDiameter2d(DrawingObjectBase Object1, double x1, double y1, bool keyPoint1, DrawingObjectBase Object2, double x2, double y2, bool keyPoint2)
		{

			object o2 = Object1.ComRadObject;

			object o4 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddSymmetricalDiameter2d: Failed to create dimension";
            
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddSymmetricalDiameter2d",this,9);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double", x1.ToString());
				this.m_log.LogParameter("In", "System.Double",y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint1.ToString());
				this.m_log.LogParameter("In", Object2);
				this.m_log.LogParameter("In", "System.Double",x2.ToString());
				this.m_log.LogParameter("In", "System.Double",y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint2.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddSymmetricalDiameter2d(o2, x1, y1, keyPoint1, o4, x2, y2, keyPoint2);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddSymmetricalDiameter2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Distance between two intersection points, each given by two objects with an x, y point.
		/// None of the four objects carries a keyPoint flag.
		/// </summary>
		public Dimension AddDistanceIntersectionToIntersection2d(DrawingObjectBase Object11, double x11, double y11, DrawingObjectBase Object12, double x12, double y12, DrawingObjectBase Object21, double x21, double y21, DrawingObjectBase Object22, double x22, double y22)
		{

			// All four objects are unwrapped before logging and outside the try. A null or
			// disposed argument among them therefore throws directly to the caller.
			object o2 = Object11.ComRadObject;

			object o5 = Object12.ComRadObject;

			object o8 = Object21.ComRadObject;

			object o11 = Object22.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddDistanceIntersectionToIntersection2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddDistanceIntersectionToIntersection2d",this, 13);

				this.m_log.LogParameter("In",Object11);
				this.m_log.LogParameter("In", "System.Double", x11.ToString());
				this.m_log.LogParameter("In", "System.Double",y11.ToString());
				this.m_log.LogParameter("In", Object12);
				this.m_log.LogParameter("In", "System.Double",x12.ToString());
				this.m_log.LogParameter("In", "System.Double",y12.ToString());
				this.m_log.LogParameter("In",Object21);
				this.m_log.LogParameter("In", "System.Double",x21.ToString());
				this.m_log.LogParameter("In", "System.Double",y21.ToString());
				this.m_log.LogParameter("In", Object22);
				this.m_log.LogParameter("In", "System.Double",x22.ToString());
				this.m_log.LogParameter("In", "System.Double",y22.ToString());
			}

			try
			{
				// The twelve values are forwarded in the order received: object, x, y for each of
				// the four objects.
				oRadDimension = this.ComRadObject.AddDistanceIntersectionToIntersection2d(o2, x11, y11, o5, x12, y12, o8, x21, y21, o11, x22, y22);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension); 
				this.m_log.LogFunctionEnd("Dimensions.AddDistanceIntersectionToIntersection2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Distance from the intersection of two objects to a third object. Only the third object
		/// carries a keyPoint flag.
		/// </summary>
		public Dimension AddDistanceIntersectionToObject2d(DrawingObjectBase Object11, double x11, double y11, DrawingObjectBase Object12, double x12, double y12, DrawingObjectBase Object2, double X2, double Y2, bool keyPoint2)
		{

			object o2 = Object11.ComRadObject;

			object o5 = Object12.ComRadObject;

			object o8 = Object2.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddDistanceIntersectionToObject2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddDistanceIntersectionToObject2d",this, 11);

				this.m_log.LogParameter("In",Object11);
				this.m_log.LogParameter("In", "System.Double", x11.ToString());
				this.m_log.LogParameter("In", "System.Double",y11.ToString());
				this.m_log.LogParameter("In", Object12);
				this.m_log.LogParameter("In", "System.Double",x12.ToString());
				this.m_log.LogParameter("In", "System.Double",y12.ToString());
				this.m_log.LogParameter("In",Object2);
				this.m_log.LogParameter("In", "System.Double",X2.ToString());
				this.m_log.LogParameter("In", "System.Double",Y2.ToString());
				this.m_log.LogParameter("In", "System.Boolean",keyPoint2.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddDistanceIntersectionToObject2d(o2, x11, y11, o5, x12, y12, o8, X2, Y2, keyPoint2);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddDistanceIntersectionToObject2d");
			}
			
			return oDimension;
		}

		
		/// <summary>
		/// Mirror of AddDistanceIntersectionToObject2d. The single object with its keyPoint flag
		/// comes first, and the two intersecting objects follow.
		/// </summary>
		public Dimension AddDistanceObjectToIntersection2d(DrawingObjectBase Object1, double X1, double Y1, bool Keypoint1, DrawingObjectBase Object21, double x21, double y21, DrawingObjectBase Object22, double x22, double y22)
		{

			object o2 = Object1.ComRadObject;

			object o5 = Object21.ComRadObject;

			object o8 = Object22.ComRadObject;

			Interop.RAD2D.Dimension oRadDimension=null;
			Dimension oDimension=null;
            string sMessage = "AddDistanceObjectToIntersection2d: Failed to create dimension";

			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.AddDistanceObjectToIntersection2d",this,11);

				this.m_log.LogParameter("In",Object1);
				this.m_log.LogParameter("In", "System.Double",X1.ToString());
				this.m_log.LogParameter("In", "System.Double",Y1.ToString());
				this.m_log.LogParameter("In", "System.Boolean",Keypoint1.ToString());
				this.m_log.LogParameter("In",Object21);
				this.m_log.LogParameter("In", "System.Double",x21.ToString());
				this.m_log.LogParameter("In", "System.Double",y21.ToString());
				this.m_log.LogParameter("In", Object22);
				this.m_log.LogParameter("In", "System.Double",x22.ToString());
				this.m_log.LogParameter("In", "System.Double",y22.ToString());
			}

			try
			{
				oRadDimension = this.ComRadObject.AddDistanceObjectToIntersection2d(o2, X1, Y1, Keypoint1, o5, x21, y21, o8, x22, y22);
				oDimension  = this.GetDimension(oRadDimension);
			}
			catch(System.Exception ex)
			{
                HandleRADError(ex, sMessage);
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogParameter("Return", oDimension);
				this.m_log.LogFunctionEnd("Dimensions.AddDistanceObjectToIntersection2d");
			}
			
			return oDimension;
		}

		#endregion Functions

		#region Properties


		/// <summary>
		/// A plain pass-through to the COM AngleComplement flag, with logging on both the get and
		/// the set.
		/// </summary>
		public bool AngleComplement
		{
			
			get
			{
				// true is the value returned when the COM read fails and HandleRADError returns. A
				// failed read therefore looks the same as a real true.
				bool l_bAngleComplement=true;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.AngleComplement", this, 1);
				}

				try
				{
					l_bAngleComplement = this.ComRadObject.AngleComplement;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", "System.Boolean",l_bAngleComplement.ToString());
					this.m_log.LogFunctionEnd("Dimensions.AngleComplement");
				}

				return l_bAngleComplement;
				
			}

			// The setter returns nothing, so a failed set shows up only through HandleRADError.
			set
			{
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.AngleComplement", this, 1);
					this.m_log.LogParameter("In", "System.Boolean",value.ToString());
				}
				
				try
				{
					this.ComRadObject.AngleComplement = value;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionEnd("Dimensions.AngleComplement");
				}
			}
		}
		

		
		/// <summary>
		/// Read-only. COM returns an untyped object, which the cache manager maps to a wrapper that
		/// is then cast to WrapperApplication.
		/// </summary>
		public WrapperApplication Application
		{

			get
			{
				Object oApplication = null;
				WrapperApplication  returnApplication=null;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Application",this,1);
				}

				try
				{
					oApplication = this.ComRadObject.Application;

                    returnApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);

				    // A null wrapper is turned into RAD2dNullReturned inside the try. It therefore
				    // reaches HandleRADError like a COM failure, and the getter returns null if
				    // that handler returns.
				    bLog = returnApplication == null;
					if(bLog == true)
					{
						throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Null oWrapperApplication returned.", this.m_log);
					}
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", returnApplication );       
					this.m_log.LogFunctionEnd("Dimensions.Application");
				}
				return returnApplication;
			}
		}

		
		/// <summary>
		/// Reads or sets the axis line used by the collection, as a Line2d wrapper.
		/// </summary>
		public Line2d Axis
		{
			
			get
			{
				Line2d oLine2d = null;
				Interop.RAD2D.Line2d l_oRadLine=null;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Axis",this,1);
				}

				try
				{
					l_oRadLine = this.ComRadObject.Axis;

				    // A null axis from COM is treated as a normal result. The wrapper lookup is
				    // skipped and null is returned with no error. Only a null from the cache
				    // manager for a non-null line raises RAD2dNullReturned.
				    bLog = l_oRadLine != null;
					if(bLog == true)
					{
						oLine2d = (Line2d) ApplicationStarter.WrapperCacheManager.GetWrappedObject(l_oRadLine);

					    bLog = oLine2d == null;
						if(bLog == true)
						{
							throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Null oLine2d returned.", this.m_log);
						}
					}

				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return",oLine2d);       
					this.m_log.LogFunctionEnd("Dimensions.Axis");
				}
				return oLine2d;
				
			}

			set
			{
				DrawingObjectBase oDrawingObjectBase = value;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Axis",this,1);
					this.m_log.LogParameter("In",value);
				}

				try
				{
					// A null value throws NullReferenceException here, inside the try, so it goes
					// to HandleRADError like a COM failure.
					object o1 = value.ComRadObject;

				    // The unwrapped object is cast to the interop Line2d interface. If the
				    // wrapper's COM object does not support that interface, the cast throws
				    // InvalidCastException, which is caught below.
				    this.ComRadObject.Axis = (Interop.RAD2D.Line2d)o1;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionEnd("Dimensions.Axis");
				}
			}
		}
		

		public Valnovex.RAD2D.DimAxisModeConstants AxisMode
		{
			
			get
			{
				// Creating an enum with new gives its zero value. That value is what the getter
				// returns if the COM read fails.
				Valnovex.RAD2D.DimAxisModeConstants l_oDimAxisModeConstants = new Valnovex.RAD2D.DimAxisModeConstants();
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.AxisMode", this, 1);
				}

				try
				{
					// Managed and interop enums are converted by numeric value with a plain cast,
					// so the two types must keep matching underlying values. A COM value with no
					// named managed member is still returned and logs as its number.
					l_oDimAxisModeConstants = (Valnovex.RAD2D.DimAxisModeConstants)this.ComRadObject.AxisMode;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", l_oDimAxisModeConstants.GetType().ToString(), l_oDimAxisModeConstants.ToString()); 
					this.m_log.LogFunctionEnd("Dimensions.AxisMode");
				}

				return l_oDimAxisModeConstants;
				
			}

			set
			{
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.AxisMode", this, 1);
					this.m_log.LogParameter("In",value.GetType().ToString() ,value.ToString());

				}
				
				try
				{
					// The same numeric cast in the other direction. There is no range check, so
					// any integer value of the managed enum reaches COM.
					this.ComRadObject.AxisMode = (Valnovex.RAD2D.Interop.RAD2D.DimAxisModeConstants)value;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionEnd("Dimensions.AxisMode");
				}
			}
		}
		

		/// <summary>
		/// Forwards a parameterless COM call. The log start records zero inputs and there is no
		/// return entry.
		/// </summary>
		public void ClearAxis()
		{
			bool bLog = m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionStart("Dimensions.ClearAxis", this, 0);
			}
			
			try
			{
				this.ComRadObject.ClearAxis();
			}
			catch(System.Exception ex)
			{
				this.HandleRADError(ex, "");
			}

			bLog = this.m_bIsLogging;
			if (bLog == true)
			{
				this.m_log.LogFunctionEnd("Dimensions.ClearAxis");
			}
		}
		
		public bool Constraint
		{
			
			get
			{
				// As with AngleComplement, true is returned if the COM read fails and
				// HandleRADError returns.
				bool l_bConstraint=true;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Constraint",this,1);
				}

				try
				{
					l_bConstraint = this.ComRadObject.Constraint;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", "System.Boolean",l_bConstraint.ToString());
					this.m_log.LogFunctionEnd("Dimensions.Constraint");
				}

				return l_bConstraint;
				
			}

			set
			{
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Constraint", this, 1);
					this.m_log.LogParameter("In", "System.Boolean", value.ToString()); 
				}
				
				try
				{
					this.ComRadObject.Constraint = value;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionEnd("Dimensions.Constraint");
				}
			}
		}

		
		public int Count
		{
			
			get
			{
				// Returns 0 when the COM read fails. The enumerator's MoveNext reads Count on
				// every step, so each step makes this COM call and writes its log entries.
				int l_iCount=0;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Count",this,1);
				}

				try
				{
					l_iCount = this.ComRadObject.Count;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", "System.Int32",l_iCount.ToString());       
					this.m_log.LogFunctionEnd("Dimensions.Count");
				}
					
				return l_iCount;
				
			}
		}

		public Valnovex.RAD2D.DimGroupModeConstants GroupMode
		{
			
			get
			{
				// Holds the enum's zero value until the COM read succeeds, so a failed read
				// returns zero.
				Valnovex.RAD2D.DimGroupModeConstants l_oDimGroupModeConstants = new Valnovex.RAD2D.DimGroupModeConstants();
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.GroupMode", this, 1);
				}

				try
				{
					l_oDimGroupModeConstants = (Valnovex.RAD2D.DimGroupModeConstants)this.ComRadObject.GroupMode;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", l_oDimGroupModeConstants.GetType().ToString() ,l_oDimGroupModeConstants.ToString()); 
					this.m_log.LogFunctionEnd("Dimensions.GroupMode");
				}

				return l_oDimGroupModeConstants;
			}

			set
			{
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.GroupMode", this, 1);
					this.m_log.LogParameter("In",value.GetType().ToString(), value.ToString()); 
				}

				try
				{
				    // The freshly created value is immediately replaced by the cast of value. The
				    // conversion is by numeric value, as in AxisMode.
				    Interop.RAD2D.DimGroupModeConstants ComGroupMode  = new Interop.RAD2D.DimGroupModeConstants();
				    ComGroupMode = (Interop.RAD2D.DimGroupModeConstants) value;
				    this.ComRadObject.GroupMode = ComGroupMode;
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionEnd("Dimensions.GroupMode");
				}
			}
		}
		/// <summary>
		/// Overrides RADObject.Parent. The COM parent is typed as a Sheet and its wrapper is cast
		/// to Sheet, so callers receive a Sheet or null behind the RADObject type.
		/// </summary>
		public override RADObject Parent
		{
			
			get
			{
				Sheet oSheet=null;
				Interop.RAD2D.Sheet l_oRadSheet=null;
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.Parent",this,1);
				}

				try
				{
					l_oRadSheet = this.ComRadObject.Parent;
					oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(l_oRadSheet);

					// A null wrapper becomes RAD2dNullReturned inside the try and is handled the
					// same way as in Application.
					bLog = oSheet == null;
					if (bLog == true)
					{
						throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Null oSheet returned.", this.m_log);
					}
				}
				catch(System.Exception ex)
				{
					this.HandleRADError(ex, "");
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", oSheet);       
					this.m_log.LogFunctionEnd("Dimensions.Parent");
				}
				return oSheet;
			}
		}

		
		/// <summary>
		/// Zero-based indexer for callers. The enumerator's Current and MoveNext also read items
		/// through it.
		/// </summary>
		public Dimension this[int index]
		{
			get
			{
				Dimension returnDimension; 
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.this",this,2);
					this.m_log.LogParameter("In", "System.Int32",index.ToString());
				}

				// The negative-index check is outside the try. RAD2dInvalidInput therefore reaches
				// the caller directly instead of going to HandleRADError; the enumerator's Current
				// gets this exception when read at index -1.
				bLog = index < 0;
				if(bLog == true)
				{
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Dimensions.this, Index should be >= 0", this.m_log);
				}

				returnDimension = null;

				try
				{
					// Adding 1 converts to COM's one-based numbering: index 0 asks COM for item 1,
					// and index Count-1 asks for item Count. An index of Count or more is not
					// checked here, and whatever the COM call does with it goes to the catch.
					Interop.RAD2D.Dimension oRadDimension = this.ComRadObject[(index+1)];
					bLog = null != oRadDimension;
					if(bLog == true)
					{
						returnDimension = this.GetDimension(oRadDimension);
					}
					else
					{
						// A null COM item becomes Rad2dExpectedObjectIsNullException, which is
						// caught immediately below and passed to HandleRADError with the same
						// text. Callers therefore see the null only through that handler or a null
						// return.
						throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Dimensions.this[" + index.ToString() + "] failed to return a Dimension Object.");
					}
				}
				catch(System.Exception ex)
				{
					String sMessage = "Dimensions.this[" + index.ToString() + "] failed to return a Dimension Object.";
					HandleRADError(ex, sMessage);
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", returnDimension);       
					this.m_log.LogFunctionEnd("Dimensions.this");
				}
				
				return returnDimension;
			}		
		}
       
		
		/// <summary>
		/// Looks up a dimension by a string key passed to COM unchanged. Only null is rejected,
		/// outside the try, in the same way the int indexer rejects negative values.
		/// </summary>
		public Dimension this[string index]
		{
			get
			{
				Dimension returnDimension; 
				bool bLog = m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogFunctionStart("Dimensions.this",this,2);
					this.m_log.LogParameter("In", "System.String",index);
				}

				bLog = index == null;
				if(bLog == true)
				{
					throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Dimensions.this, Index should not be null", this.m_log);
				}

				returnDimension = null;
				try
				{
					// The string goes straight to the COM indexer with no +1 or other conversion,
					// unlike the int overload.
					Interop.RAD2D.Dimension oRadDimension = this.ComRadObject[index];
					bLog = null != oRadDimension;
					if(bLog == true)
					{
						returnDimension = this.GetDimension(oRadDimension);
					}
					else
					{
						throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Dimensions.this[" + index.ToString() + "] failed to return a Dimension Object.");
					}
				}
				catch(System.Exception ex)
				{
					String sMessage = "Dimensions.this[" + index.ToString() + "] failed to return a Dimension Object.";
					HandleRADError(ex, sMessage);
				}

				bLog = this.m_bIsLogging;
				if (bLog == true)
				{
					this.m_log.LogParameter("Return", returnDimension);       
					this.m_log.LogFunctionEnd("Dimensions.this");
				}
				
				return returnDimension;
			}		
		}
       
		#endregion Properties

		/// <summary>
		/// Each call builds a new enumerator positioned before the first item. The optional
		/// null-skipping flag is left at false, so MoveNext uses its plain branch.
		/// </summary>
		public System.Collections.Generic.IEnumerator<Dimension> GetEnumerator()
        {
                return new RemotableEnumerator<Dimension, Dimensions>(this);
        }

		/// <summary>
		/// The non-generic IEnumerable entry point routes to the generic one, so foreach over
		/// either interface gets the same enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
                return this.GetEnumerator();
        }

		#endregion Properties And Member Functions

		#region IDisposable Implementation
		internal void Dispose()
		{
			Dispose(true);
			// Called after the release so the finalizer does not run Dispose(false) later.
			// m_bDisposed would make that second run do nothing anyway.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The underlying dispose pattern implementation
		/// </summary>
		/// <param name="bDisposing">True indicates that this is the first level method call.
		/// This gives us an opportunity to free any managed objects that it holds.
		/// If it's False we're just reclaiming memory - but there shouldn't be any more
		/// references, so we can only use unmanaged objects or those within our own class.</param>
		private void Dispose(Boolean bDisposing)
		{
			
			if(this.m_bDisposed == false)
			{
				
				if (bDisposing == true)
				{
					// clean up managed-code wrapper
				}
				// empty out COM pointers (Final Release)
				
				if(this.m_oComRadDimensions != null)
				{
				    // FinalReleaseComObject drops every reference count on the runtime callable
				    // wrapper at once. Any other managed reference to the same wrapper can no
				    // longer use it afterwards. Clearing the field makes ComRadObject report the
				    // stale state.
				    int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.m_oComRadDimensions);
					this.m_oComRadDimensions = null; //This can happen only if it is in our hands to release.
				}
				
				// Set even when the pointer was already null, so a later call does nothing.
				this.m_bDisposed = true;
			}
		}

		#endregion IDisposable Implementation

		#region RemotableEnumerator Class declaration
		/// <summary>
		/// Generic MBRO class that implements IEnumerator interface for various collection classes.
		/// This is so that the enumerators can be passed across processes out of PIA.
		/// </summary>
		/// <typeparam name="TItemClass">Item class that is to be iterated</typeparam>
		/// <typeparam name="TItemCollectionClass">Collection type</typeparam>
		private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>, System.IDisposable, System.Collections.IEnumerator where TItemClass : Dimension where TItemCollectionClass : Dimensions
		{
			/// <summary>
			/// CheckForNullElement
			/// </summary>
			private bool m_bCheckForNullElement;
			/// <summary>
			/// Index
			/// </summary>
			private int m_Index;
			/// <summary>
			/// Collection instance
			/// </summary>
			private TItemCollectionClass m_CollectionInstance;

			/// <summary>
			/// Initializes lifetime service of the MBRO. This has impliactions on garbage collection process
			/// </summary>
			/// <returns cref="null">null</returns>
			public override object InitializeLifetimeService()
			{
				//Forces the service to hang around indefinitely
				return null;
			}

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="studColl">collection</param>
			/// <param name="bCheckForNullEntity">whether to check for null entity</param>
			public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
			{
				// -1 places the enumerator before the first item, as IEnumerator expects. The
				// first successful MoveNext moves it to 0.
				m_Index = -1;
				// Holds the live collection, not a snapshot. Count and items are read from COM at
				// each step, so dimensions added or removed during a walk change what is visited.
				m_CollectionInstance = studColl;
				// Only MoveNext's null-skipping branch reads this flag.
				m_bCheckForNullElement = bCheckForNullEntity;
			}

			/// <summary>
			/// Current
			/// </summary>
			public TItemClass Current
			{
				// Each read goes through the collection's int indexer, so every access is a fresh
				// COM lookup and a logged call. Before the first MoveNext, or after Reset, the
				// index is -1, which the indexer rejects with RAD2dInvalidInput.
				get { return (TItemClass)m_CollectionInstance[m_Index]; }
			}

			/// <summary>
			/// Dispose
			/// </summary>
			public void Dispose()
			{
				// Clears the collection reference as well as the index. MoveNext and Current both
				// read through that field, so the enumerator cannot be walked again after this.
				m_Index = -1;
				m_CollectionInstance = default(TItemCollectionClass);
			}

			#region Implicit implementation to IEnumerator
			// Implicit implementation to IEnumerator
            object System.Collections.IEnumerator.Current
            {
              get
              {
			    try
			    {
			        // The non-generic Current turns only IndexOutOfRangeException into
			        // InvalidOperationException. Other exceptions, such as RAD2dInvalidInput for
			        // index -1, pass through unchanged.
			        return (TItemClass)m_CollectionInstance[m_Index];
			    }
			    catch (IndexOutOfRangeException)
			    {
				   throw new System.InvalidOperationException();
			    }
              }
            }

			/// <summary>
			/// MoveNext
			/// </summary>
			/// <returns>returns true if the collection has a next element</returns>
            public bool MoveNext()
            {
				bool bMoveNextPossible = false;
				// An empty collection ends enumeration at once without moving the index. Count is
				// a COM call here and again at every range test below.
				if(m_CollectionInstance.Count == 0) return bMoveNextPossible;
                
				if (m_bCheckForNullElement)
				{
					TItemClass item = default(TItemClass);
					do
					{
						// Advances and fetches before the range test, stopping at the first
						// non-null item. For example, with items [A, null, B] and the index at 0,
						// the loop moves to 1, finds null, then moves to 2 and stops on B.
						m_Index++;
						item = (TItemClass)m_CollectionInstance[m_Index];
						if (item != default(TItemClass))
							break;
					} while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    
					// Returns true only when the loop stopped on a non-null item.
					if (item != default(TItemClass))
					{
						bMoveNextPossible = true;
					}
                    
					return bMoveNextPossible;
				}
                    
				// Plain branch: advance the index, then compare it with the live Count. With Count
				// 3, the index goes 0, 1, 2 returning true, then 3 returning false. Each further
				// call increments it again and keeps returning false until Reset.
				m_Index++;
				if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
				{
					bMoveNextPossible = true;
				}
				return bMoveNextPossible;
			}

			/// <summary>
			/// Reset
			/// </summary>
            public  void Reset()
            {
                // Moves back to before the first item. It does not restore a collection reference
                // cleared by Dispose.
                m_Index = -1;
            }
			#endregion

			#region Explicit implementation to IEnumerator
			// Explicit implementation to IEnumerator
			TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
			{
				// This and the explicit members below simply forward to the public Current,
				// Dispose, MoveNext and Reset, so both interface views behave identically.
				get { return Current; }
			}

			void System.IDisposable.Dispose()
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
			#endregion
		}

		#endregion
	}
}
