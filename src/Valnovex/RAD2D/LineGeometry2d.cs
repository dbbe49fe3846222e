/*
 * Wraps a drafting-library COM line object so .NET scripts can define, query, extend, intersect
 * and transform a 2D line. Each public member follows one pattern: when m_bIsLogging is set, log
 * the call start and inputs through m_log; forward to the COM object held in the base class's
 * ComRadObject; send any exception to HandleRADError; then log outputs and the call end. Nothing
 * after the catch checks whether the call succeeded, so if HandleRADError returns rather than
 * throws, callers get the member's starting default value. Disposal is guarded by a flag and then
 * handed to the base class.
 */
using System;
using System.Linq;

using CAD2D = Valnovex.RAD2D.Interop.RAD2D;
using RadNet = Valnovex.RAD2D;
using RadNetException = Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
	public class LineGeometry2d : GeometryBaseEx, IDisposable
	{
		#region "Constructor"

		/// <summary>
		/// The base constructor receives the COM object before this body runs, so the null check
		/// happens only after the base has already been given the value.
		/// </summary>
		internal LineGeometry2d(Interop.RAD2D.LineGeometry2d lineGeometry2d) : base(lineGeometry2d)
		{
			if (lineGeometry2d == null)
				throw new ArgumentNullException("LineGeometry2d");
		}

		#endregion

		#region "Static Methods & Properties"

		#endregion

		#region Public Methods & Properties

		public double Angle
		{
			get
			{
				// Stays 0 if the COM call fails and HandleRADError returns without throwing.
				double ReturnValue = 0;
				if (m_bIsLogging)
					m_log.LogFunctionStart("LineGeometry2d.Angle", this, 1);

				try
				{

					ReturnValue = this.GetInternalComRadLineGeometry2d().Angle;

				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in LineGeometry2d.Angle wrapper method");
				}

				if (m_bIsLogging)
				{
					// Logged after the catch, so a failed read logs the default 0 rather than a
					// real angle.
					m_log.LogParameter("Return", "System.Double", ReturnValue.ToString());
					m_log.LogFunctionEnd("LineGeometry2d.Angle");
				}

				return ReturnValue;

			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("LineGeometry2d.Angle", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString());
				}

				try
				{
					// The value goes straight to the COM property with no range check or
					// normalisation on the .NET side.
					this.GetInternalComRadLineGeometry2d().Angle = value;

				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in LineGeometry2d.Angle wrapper method");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("LineGeometry2d.Angle");
				}

			}

		}

		public void DefineBy2Points(double x1, double y1, double x2, double y2)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.DefineBy2Points", this, 4);
				m_log.LogParameter("In", "System.Double", x1.ToString());
				m_log.LogParameter("In", "System.Double", y1.ToString());
				m_log.LogParameter("In", "System.Double", x2.ToString());
				m_log.LogParameter("In", "System.Double", y2.ToString());
			}

			try
			{
				// The four coordinates are forwarded unchanged and in the same order; the wrapper
				// never checks for coincident points.
				this.GetInternalComRadLineGeometry2d().DefineBy2Points(x1, y1, x2, y2);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.DefineBy2Points wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.DefineBy2Points");
			}

		}

		public void DefineByPointAngleLength(double x, double y, double angle, double length)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.DefineByPointAngleLength", this, 4);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
				m_log.LogParameter("In", "System.Double", angle.ToString());
				m_log.LogParameter("In", "System.Double", length.ToString());
			}

			try
			{
				// The length and angle are passed through as given; the wrapper accepts zero or
				// negative values and never rejects them itself.
				this.GetInternalComRadLineGeometry2d().DefineByPointAngleLength(x, y, angle, length);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.DefineByPointAngleLength wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.DefineByPointAngleLength");
			}

		}

		public bool ExtendToPoint(double x, double y, bool start)
		{
			// Stays false on a handled failure, which looks the same to the caller as the COM side
			// returning false.
			bool ReturnValue = false;
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.ExtendToPoint", this, 3);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
				m_log.LogParameter("In", "System.Boolean", start.ToString());
			}

			try
			{
				// The start flag is passed through unchanged; the COM object decides which end
				// moves and whether the extension succeeds.
				ReturnValue = this.GetInternalComRadLineGeometry2d().ExtendToPoint(x, y, start);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.ExtendToPoint wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
				m_log.LogFunctionEnd("LineGeometry2d.ExtendToPoint");
			}

			return ReturnValue;
		}

		public void GetEndPoint(ref double x, ref double y)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.GetEndPoint", this, 2);
			}

			try
			{
				// The COM call writes straight into the caller's variables through ref, so they
				// keep their old values if the call throws first.
				this.GetInternalComRadLineGeometry2d().GetEndPoint(ref x, ref y);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.GetEndPoint wrapper method");
			}

			if (m_bIsLogging)
			{
				// Logged after the call, so the log records the coordinates the COM object wrote
				// back.
				m_log.LogParameter("Ref", "System.Double", x.ToString());
				m_log.LogParameter("Ref", "System.Double", y.ToString());
				m_log.LogFunctionEnd("LineGeometry2d.GetEndPoint");
			}
		}

		public void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.GetEndPoints", this, 4);
				// These are logged before the COM call, so the log holds the caller's incoming
				// values, and nothing logs the endpoints returned.
				m_log.LogParameter("Ref", "System.Double", x1.ToString());
				m_log.LogParameter("Ref", "System.Double", y1.ToString());
				m_log.LogParameter("Ref", "System.Double", x2.ToString());
				m_log.LogParameter("Ref", "System.Double", y2.ToString());
			}

			try
			{
				this.GetInternalComRadLineGeometry2d().GetEndPoints(ref x1, ref y1, ref x2, ref y2);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.GetEndPoints wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.GetEndPoints");
			}
		}

		public void GetStartPoint(ref double x, ref double y)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.GetStartPoint", this, 2);
			}

			try
			{
				this.GetInternalComRadLineGeometry2d().GetStartPoint(ref x, ref y);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.GetStartPoint wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Ref", "System.Double", x.ToString());
				m_log.LogParameter("Ref", "System.Double", y.ToString());
				m_log.LogFunctionEnd("LineGeometry2d.GetStartPoint");
			}
		}

        public void Intersect (LineGeometry2d objLineGeometry2d, out Int32 intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
        {

			// Reads the logging state once into a local, so the start and end logging branches
			// always agree for this call.
			bool bIsLogging = m_log.IsLogging();
			// An out parameter must be assigned before any path can leave the method, and this
			// also leaves 0 as the count after a handled failure.
			intNumPoints = 0;
			if (bIsLogging)
			{

				m_log.LogFunctionStart("LineGeometry2d.Intersect", this, 4);
				// A null argument is logged here and only fails later, inside the try, where the
				// exception goes to HandleRADError.
				m_log.LogParameter("In", objLineGeometry2d);

			}

			try
			{

				CAD2D.LineGeometry2d comLineGeometry2d = (CAD2D.LineGeometry2d)this.ComRadObject;
				CAD2D.LineGeometry2d comLineGeometry2dOther = (CAD2D.LineGeometry2d)objLineGeometry2d.ComRadObject;
				// The COM method takes these arrays as ref object, so they are boxed into object
				// locals to be passed by reference.
				object pointArray = dblPointArray;
				object isOverlappedArray = blnIsOverlappedArray;
				comLineGeometry2d.Intersect(comLineGeometry2dOther, 
					                            ref intNumPoints, 
												ref pointArray, 
												ref isOverlappedArray);
				// The COM side may hand back different arrays, so they are cast back from the
				// boxed values; a cast failure is also caught below.
				dblPointArray = (double[])pointArray;
				blnIsOverlappedArray = (bool[])isOverlappedArray;

			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.Intersect wrapper method");
			}

			if (bIsLogging)
			{

				// Written after the call, so these entries show the results, even though they are
				// labelled "In".
				m_log.LogParameter("In", "System.Int32", intNumPoints.ToString());
				m_log.LogParameter("In", dblPointArray);
				m_log.LogParameter("In", blnIsOverlappedArray);

				m_log.LogFunctionEnd("LineGeometry2d.Intersect");

			}

		}

        public bool IsParallel(LineGeometry2d lineGeom2d)
		{
			bool ReturnValue = false;
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.IsParallel", this, 1);
				m_log.LogParameter("In", lineGeom2d);
			}

			try
			{
					// Both COM objects are checked for null inside the try, so these
					// Rad2dInvalidComObject throws also end up in HandleRADError.
					Interop.RAD2D.LineGeometry2d LineGeometry2dL = this.GetInternalComRadLineGeometry2d();
					if (LineGeometry2dL == null)
					{
						throw new Exceptions.Rad2dInvalidComObject("this.ComRadObject method returned null COM object", m_log);
					}
					else
					{
						// A null lineGeom2d throws NullReferenceException here, and the catch
						// below handles it.
						Interop.RAD2D.LineGeometry2d LineGeometry2dO = lineGeom2d.GetInternalComRadLineGeometry2d();
						if (LineGeometry2dO == null)
						{
							throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadLineGeometry2d method returned null COM object", m_log);
						}
						else
						{
							ReturnValue = LineGeometry2dL.IsParallel(LineGeometry2dO);
						}

					}

			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.IsParallel wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
				m_log.LogFunctionEnd("LineGeometry2d.IsParallel");
			}

			return ReturnValue;
		}

		public void SetEndPoint(double x, double y)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.SetEndPoint", this, 2);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
			}

			try
			{
				// Only the end point changes; the start point stays as the COM object holds it.
				this.GetInternalComRadLineGeometry2d().SetEndPoint(x, y);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.SetEndPoint wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.SetEndPoint");
			}
		}

		public void SetStartPoint(double x, double y)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.SetStartPoint", this, 2);
				m_log.LogParameter("In", "System.Double", x.ToString());
				m_log.LogParameter("In", "System.Double", y.ToString());
			}

			try
			{
				this.GetInternalComRadLineGeometry2d().SetStartPoint(x, y);
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.SetStartPoint wrapper method");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.SetStartPoint");
			}
		}

		public bool Transform(Transform transform, out object newObject)
		{
			// Unlike the other members, this starts as true, so a failure handled without a throw
			// returns true.
			bool ReturnValue = true;
			newObject = null;
			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("LineGeometry2d.Transform", this, 1);
				m_log.LogParameter("In", transform);
			}

			try
			{

				Interop.RAD2D.LineGeometry2d LineGeometry2dL = this.GetInternalComRadLineGeometry2d();
				if (LineGeometry2dL == null)
				{
					throw new Exceptions.Rad2dInvalidComObject("LineGeometry2d method returned null COM object", m_log);
				}
				else
				{
					// A null transform argument throws NullReferenceException here, and it is
					// caught below like the other failures.
					Interop.RAD2D.Transform T = transform.GetInternalComRadTransform();
					if (T == null)
					{
						throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);
					}
					else
					{
						// Missing.Value leaves the COM method's optional second argument out.
						ReturnValue = LineGeometry2dL.Transform(T, System.Reflection.Missing.Value);
					}

				}

			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in LineGeometry2d.Transform wrapper method");
			}

			// Only the end of the call is logged; the boolean result never reaches the log.
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("LineGeometry2d.Transform");
			}

			return ReturnValue;
		}
			
		public bool TreatAsInfinite
		{
			get
			{
				bool ReturnValue = false;
				if (m_bIsLogging)
					m_log.LogFunctionStart("LineGeometry2d.TreatAsInfinite", this, 1);

				try
				{

					// A null or wrong-typed ComRadObject surfaces here as an exception inside the
					// try, not as a null return.
					ReturnValue = this.GetInternalComRadLineGeometry2d().TreatAsInfinite;
	
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in LineGeometry2d.TreatAsInfinite wrapper method");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", ReturnValue.ToString());
					m_log.LogFunctionEnd("LineGeometry2d.TreatAsInfinite");
				}

				return ReturnValue;

			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("LineGeometry2d.TreatAsInfinite", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString());
				}

				try
				{
					this.GetInternalComRadLineGeometry2d().TreatAsInfinite = value;

				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in LineGeometry2d.TreatAsInfinite wrapper method");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("LineGeometry2d.TreatAsInfinite");
				}

			}

		}

		public override ObjectType Type
		{
			get
			{
				// Stays igUnknownType when the COM read fails and HandleRADError returns.
				ObjectType ReturnValue = ObjectType.igUnknownType;
				if (m_bIsLogging)
					m_log.LogFunctionStart("LineGeometry2d.Type", this, 1);

				try
				{
					Interop.RAD2D.ObjectType CADObjectType = this.GetInternalComRadLineGeometry2d().Type;
					// The interop enum is assigned directly, with no per-value mapping.
					ReturnValue = (ObjectType)CADObjectType;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in LineGeometry2d.Type wrapper method");
				}

				if (m_bIsLogging)
				{
					// Logs the runtime type name of the enum together with its value.
					m_log.LogParameter("Return", ReturnValue.GetType().ToString(), ReturnValue.ToString());
					m_log.LogFunctionEnd("LineGeometry2d.Type");
				}

				return ReturnValue;
			}
		}

		#endregion



		#region "Overridable Method"

		internal override Object ComfromNet()
		{
			// Returns the stored COM object unchanged so other wrappers can pass it back into
			// interop calls.
			return ComRadObject;

		}

		#endregion

		#region "Internal Methods & Properties"

		internal CAD2D.LineGeometry2d GetInternalComRadLineGeometry2d()
		{
			// A hard cast: a null ComRadObject yields null, and any other COM type throws
			// InvalidCastException. Callers rely on their own try blocks to catch either outcome.
			return (CAD2D.LineGeometry2d)ComRadObject;
		}
		#endregion

		#region "Private Methods & Properties"

		#endregion

		#region "Events"

		#endregion

		#region "Destructor"

		~LineGeometry2d()
		{
			// Called with false because managed references may already be finalized by now; the
			// base is still given the chance to clean up.
			Dispose(false);
		}

		#endregion


		#region IDisposable Pattern

		/// <summary>
		/// Set after the first Dispose so that repeated calls, or the finalizer after an explicit
		/// Dispose, skip the base cleanup.
		/// </summary>
		private bool m_bDisposed = false;

		/// <summary>
		/// Public implementation of Dispose pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The work is already done, so the finalizer is not needed for this instance.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Protected implementation of Dispose pattern.
		/// </summary>
		/// <param name="bDisposing"></param>
		protected override void Dispose(bool bDisposing)
		{
			if (!this.m_bDisposed)
			{

				if (bDisposing)
				{

				}

				// The base runs on both the explicit and finalizer paths; this class has no
				// disposable fields of its own.
				base.Dispose(bDisposing);

				m_bDisposed = true;
			}
		}


		#endregion



	}
}
