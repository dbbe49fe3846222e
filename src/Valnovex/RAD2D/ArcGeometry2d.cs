/*
 * Wraps an engine arc object so automation clients can define, query, edit, intersect and
 * transform an arc through plain .NET calls. Every member follows the same pattern. When
 * m_bIsLogging is set, it logs entry and inputs. It then calls the engine object, fetched through
 * GetInternalComRadArcGeometry2d or ComRadObject, inside a try block, and passes any exception to
 * HandleRADError with a message naming the member. Finally it logs outputs and the end. If
 * HandleRADError returns, the member carries on with the default it set before the call. Enums
 * cross to the engine by numeric cast, and Transform wraps the engine's result in a new wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;
namespace Valnovex.RAD2D
{
	/// <summary>
	/// Keeps the engine arc in the base class, which this class reads back through ComRadObject.
	/// Its own only state is the disposed flag.
	/// </summary>
	public class ArcGeometry2d : GeometryBaseEx, IDisposable
	{
		/// <summary>
		/// Set once Dispose(bool) has finished, so later calls from Dispose() or the finalizer
		/// return at once.
		/// </summary>
		private bool m_bDisposed = false;		
		/// <summary>
		/// The base constructor runs before this body, so it receives the null argument before the
		/// check below throws.
		/// </summary>
		internal ArcGeometry2d(Interop.RAD2D.ArcGeometry2d arcGeometry2d) : base(arcGeometry2d)
		{
			if(null == arcGeometry2d)
				throw new ArgumentNullException("ArcGeometry2d");
		}
		/// <summary>
		/// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
		/// Passing false lets the base take its finalizer-time path.
		/// </summary>
		~ArcGeometry2d()
		{
			Dispose(false);
		}
		#region Conversion to COM RAD object
		/// <summary>
		/// Hands back the held engine object unchanged, for use where another engine call needs the
		/// COM side of this wrapper.
		/// </summary>
		internal override object ComfromNet()
		{
			return ComRadObject;
		}

		
		/// <summary>
		/// The cast throws InvalidCastException if the held object is not an engine arc. Every
		/// caller sits inside a try block, so such a failure reaches HandleRADError.
		/// </summary>
		internal Interop.RAD2D.ArcGeometry2d  GetInternalComRadArcGeometry2d()
		{
			return (Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d)ComRadObject; 
		}
		#endregion

		#region RAD2D.ArcGeometry2d  Methods
		
		/// <summary>
		/// Replaces the arc's whole definition. The values go to the engine as given, with no range
		/// check here, so the engine alone decides what a zero or negative radius means.
		/// </summary>
		public  void DefineByCenterAnglesRadius(double xCenter, double yCenter, double startAngle, double sweepAngle, double radius, Geom2dOrientationConstants orientation)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.DefineByCenterAnglesRadius", this, 6);
				m_log.LogParameter("In", "System.Double", xCenter.ToString());
				m_log.LogParameter("In", "System.Double", yCenter.ToString());
				m_log.LogParameter("In", "System.Double", startAngle.ToString());
				m_log.LogParameter("In", "System.Double", sweepAngle.ToString());
				m_log.LogParameter("In", "System.Double", radius.ToString());
				m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
			}		

			try
			{			
				
				// Converts between the public and interop enums by underlying number, so the two
				// enums must keep the same values for each member.
				Interop.RAD2D.Geom2dOrientationConstants  InteropEnum = (Interop.RAD2D.Geom2dOrientationConstants)orientation;
				GetInternalComRadArcGeometry2d().DefineByCenterAnglesRadius(xCenter, yCenter, startAngle, sweepAngle, radius, InteropEnum);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.DefineByCenterAnglesRadius wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.DefineByCenterAnglesRadius");
			}
		}

		
		/// <summary>
		/// Same flow as DefineByCenterAnglesRadius, but the arc is fixed by a center point, a start
		/// point, an end point and an orientation.
		/// </summary>
		public  void DefineByCenterStartEnd(double xCenter, double yCenter, double xStart, double yStart, double xEnd, double yEnd, Geom2dOrientationConstants orientation)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.DefineByCenterStartEnd", this, 7);
				m_log.LogParameter("In", "System.Double", xCenter.ToString());
				m_log.LogParameter("In", "System.Double", yCenter.ToString());
				m_log.LogParameter("In", "System.Double", xStart.ToString());
				m_log.LogParameter("In", "System.Double", yStart.ToString());
				m_log.LogParameter("In", "System.Double", xEnd.ToString());
				m_log.LogParameter("In", "System.Double", yEnd.ToString());
				m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
			}	

			try
			{
				Interop.RAD2D.Geom2dOrientationConstants  InteropOrientation = (Interop.RAD2D.Geom2dOrientationConstants)orientation;
				GetInternalComRadArcGeometry2d().DefineByCenterStartEnd(xCenter, yCenter, xStart, yStart, xEnd, yEnd, InteropOrientation);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.DefineByCenterStartEnd wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.DefineByCenterStartEnd");
			}
		}
		
		/// <summary>
		/// Unlike the other two define methods, this one takes no orientation argument; the engine
		/// receives the three points only.
		/// </summary>
		public void DefineByStartAlongEnd(double xStart, double yStart, double xAlong, double yAlong, double xEnd, double yEnd)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.DefineByStartAlongEnd", this, 6);
				m_log.LogParameter("In", "System.Double", xStart.ToString());
				m_log.LogParameter("In", "System.Double", yStart.ToString());
				m_log.LogParameter("In", "System.Double", xAlong.ToString());
				m_log.LogParameter("In", "System.Double", yAlong.ToString());
				m_log.LogParameter("In", "System.Double", xEnd.ToString());
				m_log.LogParameter("In", "System.Double", yEnd.ToString());
			}	

			try
			{
				GetInternalComRadArcGeometry2d().DefineByStartAlongEnd(xStart, yStart, xAlong, yAlong, xEnd, yEnd);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.DefineByStartAlongEnd wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.DefineByStartAlongEnd");
			}
		}
		
		/// <summary>
		/// Result starts false and is returned unchanged if the engine call fails and
		/// HandleRADError returns. The boolean argument is passed through as start.
		/// </summary>
		public  bool ExtendToPoint( double x, double y, bool start)
		{
			bool Result = false;
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.ExtendToPoint", this, 4);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
				m_log.LogParameter("In", "System.Boolean", start.ToString());
			}		

			try
			{
				Result = GetInternalComRadArcGeometry2d().ExtendToPoint(x, y, start);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.ExtendToPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.Boolean", Result.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.ExtendToPoint");
			}

			return Result;
		}
		
		/// <summary>
		/// The engine writes into the caller's variables. If the call fails, x and y keep whatever
		/// the caller passed in. They are logged after the call, so the log shows the values
		/// returned.
		/// </summary>
		public  void GetCenterPoint(ref double x, ref double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.GetCenterPoint", this, 2);
			}		

			try
			{
				GetInternalComRadArcGeometry2d().GetCenterPoint(ref x, ref y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.GetCenterPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Ref", "System.Double", x.ToString());
				m_log.LogParameter("Ref", "System.Double", y.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.GetCenterPoint");
			}
		}

		
		public  void GetEndPoint(ref double x, ref double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.GetEndPoint", this, 2);
			}		

			try
			{
				GetInternalComRadArcGeometry2d().GetEndPoint(ref x, ref y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.GetEndPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Ref", "System.Double", x.ToString());
				m_log.LogParameter("Ref", "System.Double", y.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.GetEndPoint");
			}
		}

		
		/// <summary>
		/// Fetches both ends in one engine call: x1, y1 first, then x2, y2. The logging order
		/// follows the same sequence.
		/// </summary>
		public  void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.GetEndPoints", this, 4);
			}		

			try
			{
				GetInternalComRadArcGeometry2d().GetEndPoints(ref x1, ref y1, ref x2, ref y2);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.GetEndPoints wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Ref", "System.Double", x1.ToString());
				m_log.LogParameter("Ref", "System.Double", y1.ToString());
				m_log.LogParameter("Ref", "System.Double", x2.ToString());
				m_log.LogParameter("Ref", "System.Double", y2.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.GetEndPoints");
			}

		}
		
		public  void GetStartPoint(ref double x, ref double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.GetStartPoint", this, 2);
			}		

			try
			{
				GetInternalComRadArcGeometry2d().GetStartPoint(ref x, ref y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.GetStartPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Ref", "System.Double", x.ToString());
				m_log.LogParameter("Ref", "System.Double", y.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.GetStartPoint");
			}
		}
		
		/// <summary>
		/// Intersects this arc with a line and returns the count together with the engine's point
		/// and overlap arrays.
		/// </summary>
		public void Intersect(LineGeometry2d ObjLineGeometry2d, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
		{
            // Reads the logging state from the logger for this call, and both the start and the
            // end log use this local so they always pair up.
            bool bIsLogging_Intersect = m_log.IsLogging();
			// An out parameter must be assigned on every path; if the engine call fails, the
			// caller sees zero points.
			intNumPoints = 0;
			 if(bIsLogging_Intersect)
			{
				m_log.LogFunctionStart("ArcGeometry2d.Intersect", this, 4);
				m_log.LogParameter("In", ObjLineGeometry2d);
			}
			try
			{
				Interop.RAD2D.ArcGeometry2d arcGeometry = ComRadObject;
				// A null line throws NullReferenceException here, inside the try, so it goes to
				// HandleRADError like an engine error.
				Interop.RAD2D.LineGeometry2d lineGeometry2d = ObjLineGeometry2d.GetInternalComRadLineGeometry2d();
				// The arrays are boxed into object locals because the engine takes them as
				// variants by reference and may hand back different arrays.
				object tempDblPointArray = dblPointArray;
				object tempIsOverlappedArray = blnIsOverlappedArray;
				arcGeometry.Intersect(lineGeometry2d, ref intNumPoints, ref tempDblPointArray, ref tempIsOverlappedArray);	
				// Unboxes the engine's results back into the caller's arrays. A wrong array type
				// throws InvalidCastException before the assignment, so that array keeps its old
				// value. If only the second cast fails, the point array is already updated.
				dblPointArray = (System.Double[])tempDblPointArray;
				blnIsOverlappedArray = (bool[])tempIsOverlappedArray;
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.Intersect wrapper method");
			}
		
			if(bIsLogging_Intersect)
			{
				m_log.LogParameter("In", "System.Int32", intNumPoints.ToString());
				m_log.LogParameter<double>("In", dblPointArray);
				m_log.LogParameter<bool>("In", blnIsOverlappedArray);
				m_log.LogFunctionEnd("ArcGeometry2d.Intersect");
			}
		}
		#endregion		

		#region RAD2D.GeometryBase Properties

		/// <summary>
		/// Returns false when the engine call fails and HandleRADError returns.
		/// </summary>
		public bool IsClosed
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.IsClosed", this, 1);
				}
				bool bIsClosed = false;
				try
				{
					bIsClosed = GetInternalComRadArcGeometry2d().IsClosed;
		
				}
				catch(Exception exc)
				{
					HandleRADError(exc,"Error in ArcGeometry2d.IsClosed wrapper method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", bIsClosed.ToString());
					m_log.LogFunctionEnd("ArcGeometry2d.IsClosed");
				}

				return bIsClosed;
			}
		}
		
		
		#endregion

		#region RAD2D.Arc2d Properties

		
		/// <summary>
		/// The getter falls back to igGeom2dOrientClockwise if the engine call fails. The setter
		/// casts through int to reach the interop enum.
		/// </summary>
		public Geom2dOrientationConstants Orientation
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.Orientation", this, 1);
				}

				Geom2dOrientationConstants enumGeom2dOrientationConstants = Geom2dOrientationConstants.igGeom2dOrientClockwise;
				try
				{
					enumGeom2dOrientationConstants = (Geom2dOrientationConstants)GetInternalComRadArcGeometry2d().Orientation;									
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.Geom2dOrientationConstants wrapper get  method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", enumGeom2dOrientationConstants.GetType().ToString(), enumGeom2dOrientationConstants.ToString());
					m_log.LogFunctionEnd("ArcGeometry2d.Orientation");
				}

				return enumGeom2dOrientationConstants;				
			}
			

			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.Orientation", this, 1);
					m_log.LogParameter("In", "System.Int32", value.ToString());
				}

				try
				{
					// Reads ComRadObject directly and checks it for null. The exception thrown
					// here is caught just below and passed to HandleRADError like any other
					// failure.
					Interop.RAD2D.ArcGeometry2d  Arc2d = ComRadObject;
					if( Arc2d == null)
					{
						throw new Rad2dInvalidComObject("ArcGeometry2d object returned from  COM is null", m_log);
					}
					Arc2d.Orientation = (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)((int)value);	
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.Orientation wrapper set  method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("ArcGeometry2d.Orientation");
				}
			}
		}

		/// <summary>
		/// Defaults to 0.0 on failure. The setter passes the value to the engine unchanged, so any
		/// limits on the radius are the engine's.
		/// </summary>
		public double Radius
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.Radius", this, 1);
				}
				double dblRadius = 0.0;
				try
				{
					dblRadius = GetInternalComRadArcGeometry2d().Radius;
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.Radius wrapper get method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", dblRadius.ToString());
					m_log.LogFunctionEnd("ArcGeometry2d.Radius");
				}

				return dblRadius;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.Radius", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				try
				{
					GetInternalComRadArcGeometry2d().Radius = value;
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.Radius wrapper set method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("ArcGeometry2d.Radius");
				}
			}
		}
		
		/// <summary>
		/// Passes the new center to the engine as given and returns nothing; the engine's reaction
		/// to the move is not checked here.
		/// </summary>
		public void SetCenterPoint(double x, double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.SetCenterPoint", this, 2);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
			}		

			try
			{
				GetInternalComRadArcGeometry2d().SetCenterPoint(x, y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.SetCenterPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.SetCenterPoint");
			}
		}

		
		/// <summary>
		/// Passes the new end point to the engine as given, following the same pattern as
		/// SetCenterPoint.
		/// </summary>
		public void SetEndPoint(double x, double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.SetEndPoint", this, 2);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
			}		

			try
			{
				GetInternalComRadArcGeometry2d().SetEndPoint(x, y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.SetEndPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.SetEndPoint");
			}
		}
		
		
		/// <summary>
		/// Passes the new start point to the engine as given, following the same pattern as
		/// SetCenterPoint.
		/// </summary>
		public void SetStartPoint(double x, double y)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.SetStartPoint", this, 2);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
			}		

			try
			{
				GetInternalComRadArcGeometry2d().SetStartPoint(x, y);	
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.SetStartPoint wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogFunctionEnd("ArcGeometry2d.SetStartPoint");
			}
		}

		/// <summary>
		/// Defaults to 0.0 on failure. The value goes to and from the engine unconverted, so it
		/// uses whatever angle unit the engine uses.
		/// </summary>
		public double StartAngle
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Arc2d.StartAngle", this, 1);
				}
				double dblStartAngle = 0.0;
				try
				{
					dblStartAngle = GetInternalComRadArcGeometry2d().StartAngle;
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.StartAngle wrapper get method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", dblStartAngle.ToString());
					m_log.LogFunctionEnd("Arc2d.StartAngle");
				}

				return dblStartAngle;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Arc2d.StartAngle", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				try
				{
					GetInternalComRadArcGeometry2d().StartAngle = value;
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.StartAngle wrapper set method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Arc2d.StartAngle");
				}
			}
		}

		/// <summary>
		/// Same behavior as StartAngle: 0.0 on failure, and no conversion either way.
		/// </summary>
		public double SweepAngle
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Arc2d.SweepAngle", this, 1);
				}
				double dblSweepAngle = 0.0;
				try
				{
					dblSweepAngle = GetInternalComRadArcGeometry2d().SweepAngle;
		
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.SweepAngle wrapper get method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", dblSweepAngle.ToString());
					m_log.LogFunctionEnd("Arc2d.SweepAngle");
				}

				return dblSweepAngle;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("Arc2d.SweepAngle", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				try
				{
					GetInternalComRadArcGeometry2d().SweepAngle = value;
				}
				catch(Exception exc)
				{
					HandleRADError(exc, "Error in ArcGeometry2d.SweepAngle wrapper set method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogFunctionEnd("Arc2d.SweepAngle");
				}
			}
		}

		#endregion
		
		#region RAD2D.GeometryBase Methods
		
		/// <summary>
		/// Applies a transform and may return a new geometry. newObject starts null and stays null
		/// unless the engine produces an elliptical arc. The bool return is the engine's own
		/// result.
		/// </summary>
		public  bool Transform(Transform transform, out object newObject)
		{
			bool boolean = false;
			 newObject = null;
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("ArcGeometry2d.Transform", this, 2);
				m_log.LogParameter("In", transform);
			}

			try
			{
				Interop.RAD2D.ArcGeometry2d arcGeometry = ComRadObject;
				if(null == arcGeometry)
				{
					throw new Rad2dInvalidComObject("ArcGeometry2d method returned null COM object", m_log);
				}
				// A null transform argument throws NullReferenceException here, inside the try, so
				// it reaches HandleRADError.
				Interop.RAD2D.Transform transform2 = transform.GetInternalComRadTransform();
				if(null == transform2)
				{
					throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);
				}
				object  objectRet = null;
				// The engine reports success through the return value and may place a new geometry
				// in objectRet.
				boolean = arcGeometry.Transform(transform2, ref objectRet);	
				// If the engine produced no object, only the bool reports the outcome and
				// newObject stays null.
				if(null != objectRet)
				{
					Interop.RAD2D.ObjectType enumType = (Interop.RAD2D.ObjectType)0;	
					enumType = ApplicationStarter.GetRADObjectType (objectRet);

					// Only an elliptical arc result is accepted. For example, an engine result of
					// igROTGeomEllipticalArcObject becomes a new EllipticalArcGeometry2d, which
					// the caller must cast from object. Any other type throws here and goes to
					// HandleRADError, leaving newObject null while boolean keeps the engine's
					// value.
					if(enumType == Interop.RAD2D.ObjectType.igROTGeomEllipticalArcObject)
					{
						newObject = new EllipticalArcGeometry2d((Interop.RAD2D.EllipticalArcGeometry2d)objectRet);	
					}	

					else
					{
						throw new Rad2dInvalidComObject("Error in ArcGeometry2d.Transform wrapper method : Transform method returned Invalid Geometry", m_log);
					}	
				}
			}
		
			catch(Exception exc)
			{
				HandleRADError(exc,"Error in ArcGeometry2d.Transform wrapper method");
			}
		
			if(m_bIsLogging)
			{
				m_log.LogParameter("Out", newObject);
				m_log.LogParameter("Return", "System.Boolean", boolean.ToString());
				m_log.LogFunctionEnd("ArcGeometry2d.Transform");
			}
			
			return boolean;
		}
		#endregion
		#region RAD2D.Geometry Properties
		/// <summary>
		/// Converts the interop type to the public enum by number. igUnknownType is returned if the
		/// engine call fails.
		/// </summary>
		public override ObjectType Type
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("ArcGeometry2d.Type", this, 1);
				}
				ObjectType objectType = ObjectType.igUnknownType; 
				try
				{
					Interop.RAD2D.ObjectType  interopObjectType = GetInternalComRadArcGeometry2d().Type;
					objectType = (ObjectType) interopObjectType;				
					
				}
				catch(Exception exc)
				{
					HandleRADError(exc,"Error in ArcGeometry2d.Type wrapper method");
				}
		
				if(m_bIsLogging)
				{
					m_log.LogParameter("Return", objectType.GetType().ToString(), objectType.ToString());
					m_log.LogFunctionEnd("ArcGeometry2d.Type");
				}
				
				return objectType;				
			}
		}
		#endregion


		#region  Dispose methods		
		/// <summary>
		/// Because the class lists IDisposable itself, interface calls map to this method. A call
		/// through a GeometryBaseEx-typed reference does not reach it, because the method is
		/// declared new. SuppressFinalize stops the finalizer from repeating the cleanup.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The flag is set only after base.Dispose returns, so if the base throws, a later call
		/// runs the base cleanup again.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if(m_bDisposed) 
			{
				return;
			}			

			base.Dispose(bDisposing);
			m_bDisposed = true;

		}
        #endregion
	}
}
