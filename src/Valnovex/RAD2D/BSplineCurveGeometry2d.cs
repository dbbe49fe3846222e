/*
 * Wraps a native B-spline curve geometry object so managed code can define, edit, query, intersect
 * and transform a 2D curve through the interop interface. Every public member follows one shape.
 * When the inherited logging flag is set it records the call and its inputs. It then casts the
 * ComRadObject held by the base class to the interop interface and makes the native call inside a
 * try, sending any exception to the inherited HandleRADError. After an end-of-call log entry it
 * returns the result. If the handler returns instead of throwing, the caller gets the default
 * value set before the try. Geometry results come back as newly created managed wrappers, and
 * disposal is passed to the base class exactly once.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using System;
using System.Linq;

namespace Valnovex.RAD2D
{
  public class BSplineCurveGeometry2d : GeometryBaseEx, IDisposable
  {
    /// <summary>
    /// Guards Dispose(bool) so that the base class disposal runs only on the first call, whether it
    /// comes from Dispose() or from the finalizer.
    /// </summary>
    private bool m_bDisposed = false;

    /// <summary>
    /// For Managed COM Object Generation because the Interfaces are not exposed in Native COM
    /// </summary>
    /// <param name="bSplineCurveGeometry2d"></param>
    internal BSplineCurveGeometry2d(Interop.RAD2D.BSplineCurveGeometry2d bSplineCurveGeometry2d)
      : base(bSplineCurveGeometry2d)
    {
      // The base constructor has already received the argument by the time this check runs, so a
      // null only fails here, after base construction.
      if (bSplineCurveGeometry2d == null) throw new ArgumentNullException("BSplineCurveGeometry2d");
    }

    /// <summary>
    /// The finalizer passes false, so only the unmanaged branch of Dispose(bool), the base class
    /// cleanup, runs on the finalizer thread.
    /// </summary>
    ~BSplineCurveGeometry2d()
    {
      Dispose(false);
    }

    #region "[[ Internal Methods ]]"

    /// <summary>
    /// This method is used by the generic parameter ConvertToComRadObjectOrPassInProxy
    /// when creating COM Objects for internal use
    /// </summary>
    /// <returns></returns>
    internal override object ComfromNet()
    {
      // Hands back the underlying interop object unchanged so that generic conversion code can
      // pass it straight into native calls that expect a COM argument.
      return ComRadObject;
    }

    // This method only works for objects in where the Interface has a Native COM wrapper.
    internal Interop.RAD2D.BSplineCurveGeometry2d GetInternalComRadBSplineCurveGeometry2d()
    {
      // Every public member below goes through this cast; because each call site sits inside a
      // try, a failed cast reaches HandleRADError like any native error.
      return (Interop.RAD2D.BSplineCurveGeometry2d)ComRadObject;
    }
    #endregion

    /// <summary>
    /// Area is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public Double Area
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.Area", this, 1);
        }

        // Stays 0.0 if the native read fails and HandleRADError returns without throwing.
        Double retVal = default(Double);

        try
        {
          retVal = GetInternalComRadBSplineCurveGeometry2d().Area;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Double", retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.Area");
        }
        return retVal;
      }
    }

    /// <summary>
    /// Defines a new curve by a array of points.
    /// </summary>
    /// <param name="order"> [In] int Number used in the mathematical formula for the curve. Valid
    ///                values are 2 thru Points.</param>
    /// <param name="pointCount"> [In] long Number of points in PointArray.</param>
    /// <param name="pointArray"> [In] double[] Array of 2*Npoints Actual points on the curve. Points
    ///                is an array of 2*Npoints containing the point coordinates
    ///                for the curve. Every consecutive two points are in (x, y)
    ///                representation.</param>
	  public void DefineByPoints(int order, int pointCount, Double[] pointArray)
    {
      // pointArray holds interleaved x, y pairs, so pointCount points need 2 * pointCount doubles.
      // For example, (0,0), (1,2), (3,1) is passed as {0,0,1,2,3,1} with pointCount 3 and an order
      // from 2 to 3. The wrapper checks none of this and leaves validation to the native call.
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.DefineByPoints", this, 3);
        m_log.LogParameter("In", "System.Int32", order.ToString());
        m_log.LogParameter("In", "System.Int32", pointCount.ToString());
        // The generic overload logs the whole array, so large point sets make this log entry
        // large.
        m_log.LogParameter<double>("In", pointArray);
      }

      try
      {
        // Replaces the curve's definition in place; node, pole and order values read afterwards
        // reflect the new points.
        GetInternalComRadBSplineCurveGeometry2d().DefineByPoints(order, pointCount, pointArray);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.DefineByPoints");
      }
    }

    /// <summary>
    /// Deletes a node on a BSplineCurveGeometry2d object.
    /// </summary>
    /// <param name="index"> [In] int Index of the node on the curve to be deleted. This would be between 1 and the number of nodes on the curve.</param>
    public void DeleteNode(int index)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.DeleteNode", this, 1);
        m_log.LogParameter("In", "System.Int32", index.ToString());
      }

      try
      {
        // The index is passed through unchecked; an index outside 1..NodeCount is rejected only by
        // the native call, and its exception reaches HandleRADError.
        GetInternalComRadBSplineCurveGeometry2d().DeleteNode(index);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.DeleteNode");
      }
    }
    
    /// <summary>
    /// Extends a BSplineCurveGeometry2d object to a point
    /// </summary>
    /// <param name="x"> [In] double X coordinate of the point to extend the curve to</param>
    /// <param name="y"> [In] double Y coordinate of the point to extend the curve to</param>
    /// <param name="start"> [In] bool If TRUE extends the BSplineCurveGeometry2d object,
    ///                at the start point, otherwise extends at the end point.</param>
    public bool ExtendToPoint(double x, double y, bool start)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.ExtendToPoint", this, 3);
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
        m_log.LogParameter("In", "System.Boolean", start.ToString());
      }

      // Stays false when the native call fails and the error handler returns, so a false result
      // can mean either a refused extension or a handled error.
      bool retVal = false;

      try
      {
      // start = true extends from the curve's start point, false from its end point.
      retVal = GetInternalComRadBSplineCurveGeometry2d().ExtendToPoint(x, y, start);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.ExtendToPoint");
      }

      return retVal;
    }
    
    public Geom2dFormConstants Form
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.Form", this, 1);
        }

        // Reported as the unknown form when the native read fails and the handler returns.
        Geom2dFormConstants retVal = Geom2dFormConstants.igGeom2dFormUnknown;

        try
        {
        Interop.RAD2D.Geom2dFormConstants comNetEnum = 0; 
        comNetEnum = GetInternalComRadBSplineCurveGeometry2d().Form;
        // Relies on an assignment conversion from the interop enum to the public enum type of the
        // same name.
        retVal = (Valnovex.RAD2D.Geom2dFormConstants)comNetEnum;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.Form");
        }
        return retVal;
      }
    }

    /// <summary>
    /// Computes the ArcGeometry2d Object from a  BSplineCurveGeometry2d Object.
    /// </summary>
    /// <returns> [Out] ProArcGeometry2d The ArcGeometry2d.</returns>
    public ArcGeometry2d GetArcGeometry2d()
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetArcGeometry2d", this, 0);
      }
      ArcGeometry2d retVal = null;

      try
      {
        Interop.RAD2D.BSplineCurveGeometry2d Interface = GetInternalComRadBSplineCurveGeometry2d();
        Interop.RAD2D.ArcGeometry2d comObject = Interface.GetArcGeometry2d();
        // Each call wraps the returned interop object in a fresh managed instance, so repeated
        // calls yield distinct wrapper objects over the native results.
        retVal = new ArcGeometry2d(comObject);

        if (retVal == null)
          throw new RAD2dNullReturned("BSplineCurveGeometry2d.GetArcGeometry2ds", m_log);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetArcGeometry2ds");
      }

      return retVal;
    }

    /// <summary>
    /// Computes the centroid or gravity center of a BSplineCurveGeometry2d Object.
    /// </summary>
    /// <param name="x"> [Out] double X coordinate of the central point of the object</param>
    /// <param name="y"> [Out] double Y coordinate of the central point of the object</param>
    public void GetCentroid(ref Double x, ref Double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetCentroid", this, 2);
        // The values logged are whatever the caller passed in before the call; the computed
        // centroid overwrites them afterwards and is not logged.
        m_log.LogParameter("Ref", "System.Double", x.ToString());
        m_log.LogParameter("Ref", "System.Double", y.ToString());
      }

      try
      {
        // x and y are passed by reference straight through, so the native call writes the centroid
        // into the caller's variables.
        GetInternalComRadBSplineCurveGeometry2d().GetCentroid(ref x, ref y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetCentroid");
      }
    }

    /// <summary>
    /// Computes the EllipseGeometry2d Object from a  BSplineCurveGeometry2d Object.
    /// </summary>
    /// <returns> [Out] ProEllipseGeometry2d The EllipseGeometry2d.</returns>
    public EllipseGeometry2d GetEllipseGeometry2d()
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetEllipseGeometry2d", this, 0);
      } 
      EllipseGeometry2d retVal = null;

      try
      {
        Interop.RAD2D.BSplineCurveGeometry2d Interface = GetInternalComRadBSplineCurveGeometry2d();
        Interop.RAD2D.EllipseGeometry2d comObject = Interface.GetEllipseGeometry2d();
        // As with GetArcGeometry2d, every call creates a new managed wrapper around the interop
        // result.
        retVal = new EllipseGeometry2d(comObject);

        if (retVal == null)
          throw new RAD2dNullReturned("BSplineCurveGeometry2d.GetEllipseGeometry2d", m_log);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetEllipseGeometry2d");
      }
      
      return retVal;
    }

    /// <summary>
    /// Computes the end points of a BSplineCurveGeometry2d Object.
    /// </summary>
    /// <param name="x1"> In] double X coordinate of start point of the object</param>
    /// <param name="y1"> In] double Y coordinate of start point of the object</param>
    /// <param name="x2"> In] double X coordinate of end point of the object</param>
    /// <param name="y2"> In] double Y coordinate of end point of the object</param>
    public void GetEndPoints(ref Double x1, ref Double y1, ref Double x2, ref Double y2)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetEndPoints", this, 4);
        // These entries capture the four variables as they were before the call, not the end
        // points the native call writes into them.
        m_log.LogParameter("In", "System.Double", x1.ToString());
        m_log.LogParameter("In", "System.Double", y1.ToString());
        m_log.LogParameter("In", "System.Double", x2.ToString());
        m_log.LogParameter("In", "System.Double", y2.ToString());
      }
      try
      {
        // After this call (x1, y1) holds the start point and (x2, y2) the end point. On a handled
        // error the caller's variables keep whatever they held before.
        GetInternalComRadBSplineCurveGeometry2d().GetEndPoints(ref x1, ref y1, ref x2, ref y2);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetEndPoints");
      }
    }
    
    /// <summary>
    /// Returns the index of the node nearest to a specified point.
    /// </summary>
    /// <param name="x"> [In] double X coordinate of the point </param>
    /// <param name="y"> [In] double Y coordinate of the point</param>
    public int GetNearestNode(double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetNearestNode", this, 2);
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }

      // Stays 0 if the native call fails and the handler returns.
      int retVal = default(int);

      try
      {
      // The returned index can be passed to GetNode, SetNode or DeleteNode.
      retVal = GetInternalComRadBSplineCurveGeometry2d().GetNearestNode(x, y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.Int32", retVal.ToString());
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetNearestNode");
      }

      return retVal;
    }
    
    /// <summary>
    /// Returns a node by its index.
    /// </summary>
    /// <param name="index"> [In] int Index of the node</param>
    /// <param name="x"> [Out] double X coordinate of the node</param>
    /// <param name="y"> [Out] double Y coordinate of the node</param>
    public void GetNode(int index, ref Double x, ref Double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetNode", this, 3);
        m_log.LogParameter("In", "System.Int32", index.ToString());
        m_log.LogParameter("Ref", "System.Double", x.ToString());
        m_log.LogParameter("Ref", "System.Double", y.ToString());
      }

      try
      {
      // The node's coordinates are written into the caller's x and y; if the call fails they keep
      // their previous values.
      GetInternalComRadBSplineCurveGeometry2d().GetNode(index, ref x, ref y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetNode");
      }
    }

    /// <summary>
    /// Returns a pole by its index.
    /// </summary>
    /// <param name="index"> [In] long Index of the pole</param>
    /// <param name="x"> [Out] double X coordinate of the pole</param>
    /// <param name="y"> [Out] double Y coordinate of the pole</param>
    public void GetPole(int index, ref Double x, ref Double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.GetPole", this, 3);
        m_log.LogParameter("In", "System.Double", index.ToString());
        m_log.LogParameter("Ref", "System.Double", x.ToString());
        m_log.LogParameter("Ref", "System.Double", y.ToString());
      }

      try
      {
      // Poles are addressed by their own index, separate from node indexes; PoleCount gives the
      // upper bound.
      GetInternalComRadBSplineCurveGeometry2d().GetPole(index, ref x, ref y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.GetPole");
      }
    }

    /// <summary>
    /// Reinitializes an existing BSplineCurveGeometry2d object
    /// by connecting nodes along a new location chosen by the user.
    /// </summary>
    public int InsertNodeAlong(double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.InsertNodeAlong", this, 2);
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }

      int retVal = default(int);

      try
      {
        // Returns whatever integer the native call produces, or 0 if it fails and the handler
        // returns.
        retVal = GetInternalComRadBSplineCurveGeometry2d().InsertNodeAlong(x, y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.Int32", retVal.ToString());
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.InsertNodeAlong");
      }

      return retVal;
    }

    /// <summary>
    /// Determines whether objects intersect.
    /// </summary>
    /// <param name="ObjLineStringGeom"> [In] BSplineCurveGeometry2d The BSplineCurveGeometry2d object to check for intersections with.</param>
    /// <param name="intNumPoints"> [Out] int Number of points in dblPointArray.</param>
    /// <param name="dblPointArray"> [Out] double[] Array of double, which contains coordinates of 
    ///                Intersection points.</param>
    /// <param name="blnIsOverlappedArray"> [Out] bool[] Boolean array of size intNumPoints.</param>
    public void Intersect(BSplineCurveGeometry2d ObjLineStringGeom, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
    {
      // The logging state is read once into a local here rather than from the cached field, so the
      // start and end entries of this call always agree.
      bool bIsLogging = m_log.IsLogging();

      //initialize return value.
      intNumPoints = 0;

      if (bIsLogging)
      {
        this.m_log.LogFunctionStart("LineStringGeometry2d.Intersect", this, 4);
        // The other curve is logged before any null check; a null argument only fails inside the
        // try, when its ComRadObject is read.
        this.m_log.LogParameter("In", ObjLineStringGeom);
      }

      try
      {
        // Both casts read ComRadObject directly, the same cast that
        // GetInternalComRadBSplineCurveGeometry2d performs.
        Interop.RAD2D.BSplineCurveGeometry2d self = (Interop.RAD2D.BSplineCurveGeometry2d)this.ComRadObject;
        Interop.RAD2D.BSplineCurveGeometry2d otherObject = (Interop.RAD2D.BSplineCurveGeometry2d)ObjLineStringGeom.ComRadObject;
        // The native method takes its arrays as ref object, so each typed array is boxed into an
        // object local, and the native side can replace it with a new array.
        object objLineStringGeom = dblPointArray;
        object blnIsOverlappedArrayObj = blnIsOverlappedArray;

        // intNumPoints receives the count of intersection points, and dblPointArray receives 2 *
        // intNumPoints coordinates in x, y order. For example, two crossings give intNumPoints 2
        // and four doubles.
        self.Intersect(otherObject, ref intNumPoints, ref objLineStringGeom, ref blnIsOverlappedArrayObj);

        // The casts back to typed arrays sit inside the try, so a result of another array type is
        // sent to HandleRADError instead of escaping.
        dblPointArray = (Double[])objLineStringGeom;
        blnIsOverlappedArray = (bool[])blnIsOverlappedArrayObj;

      }
      catch (Exception e)
      {
        this.HandleRADError(e, "Error in LineStringGeometry2d.Intersect wrapper method");
      }
      if (bIsLogging)
      {
        // This entry logs the output values after the call, unlike the ref-parameter methods
        // above, which log only their inputs.
        m_log.LogParameter("In", "System.Int32", intNumPoints.ToString());
        this.m_log.LogParameter<double>("In", dblPointArray);
        this.m_log.LogParameter<bool>("In", blnIsOverlappedArray);
        this.m_log.LogFunctionEnd("LineStringGeometry2d.Intersect");
      }
    }
    
    /// <summary>
    /// IsClosed is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public bool IsClosed
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.IsClosed", this, 1);
        }

        bool retVal = default(bool);

        try
        {
          // Read fresh from the native object on every access; no value is cached in the wrapper.
          retVal = GetInternalComRadBSplineCurveGeometry2d().IsClosed;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }
        
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.IsClosed");
        }
        return retVal;
      }
    }
    
    /// <summary>
    /// Gets the value that indicates whether the specified object is inside the current object.
    /// </summary>
    /// <param name="Object"> [In] A .NET instance of a RADApplication2dServices class. 
    /// Function.</param>
    public int IsObjectInside(object Object)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.IsObjectInside", this, 1);
        m_log.LogParameter("In", Object);
      }

      int retVal = default(int);

      try
      {
        // The argument is turned into its COM geometry form first, because the native method
        // expects an interop object rather than a managed wrapper.
        object objGeometry = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);

        // The result is an int rather than a bool, and its values are defined entirely by the
        // native call.
        retVal = GetInternalComRadBSplineCurveGeometry2d().IsObjectInside(objGeometry);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.IsObjectInside");
      }

      return retVal;
    }
    
    /// <summary>
    /// Gets the value that indicates whether the specified point is inside the current object.
    /// </summary>
    /// <param name="x"> [In] double X coordinate of the point</param>
    /// <param name="y"> [In] double Y coordinate of the point</param>
    public bool IsPointInside(double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.IsPointInside", this, 2);
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }

      // Stays false when the native test fails and the handler returns, so it cannot be told apart
      // from a point that lies outside.
      bool retVal = false;

      try
      {
        retVal = GetInternalComRadBSplineCurveGeometry2d().IsPointInside(x, y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.IsPointInside");
      }

      return retVal;
    }

    /// <summary>
    /// NodeCount is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public int NodeCount
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.NodeCount", this, 1);
        }

        int retVal = default(int);

        try
        {
          // This count is the upper bound for the 1-based node indexes used by GetNode, SetNode
          // and DeleteNode.
          retVal = GetInternalComRadBSplineCurveGeometry2d().NodeCount;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.NodeCount");
        }
        return retVal;
      }
    }

    /// <summary>
    /// Order is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public int Order
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.Order", this, 1);
        }

        int retVal = default(int);

        try
        {
          // The order is the value given to DefineByPoints, or whatever value the native object
          // already had.
          retVal = GetInternalComRadBSplineCurveGeometry2d().Order;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }
        
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.Order");
        }
        return retVal;
      }
    }

    /// <summary>
    /// PoleCount is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public int PoleCount
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.PoleCount", this, 1);
        }

        int retVal = default(int);
        
        try
        {
          retVal = GetInternalComRadBSplineCurveGeometry2d().PoleCount;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }
        
        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", "System.Int32", retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.PoleCount");
        }
        return retVal;
      }
    }

    /// <summary>
    /// Set a new location to a node on a BSplineCurveGeometry2d object.
    /// </summary>
    /// <param name="index"> [In] int Index of the node to be changed. This would be between 1 and the number of nodes on the curve</param>
    /// <param name="x"> [In] double X coordinate of new node point</param>
    /// <param name="y"> [In] double Y coordinate of new node point</param>
    public void SetNode(int index, double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.SetNode", this, 3);
        m_log.LogParameter("In", "System.Int32", index.ToString());
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }

      try
      {
      // Moves one node in place; the index range 1..NodeCount is enforced only by the native call.
      GetInternalComRadBSplineCurveGeometry2d().SetNode(index, x, y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.SetNode");
      }
    }

    /// <summary>
    /// Set a new location for a pole on a BSplineCurveGeometry2d object.
    /// </summary>
    /// <param name="index"> [In] int Index of the pole to be changed.</param>
    /// <param name="x"> [In] double X coordinate of new pole point</param>
    /// <param name="y"> [In] double Y coordinate of new pole point</param>
    public void SetPole(int index, double x, double y)
    {
      if (m_bIsLogging)
      {
        m_log.LogFunctionStart("BSplineCurveGeometry2d.SetPole", this, 3);
        m_log.LogParameter("In", "System.Int32", index.ToString());
        m_log.LogParameter("In", "System.Double", x.ToString());
        m_log.LogParameter("In", "System.Double", y.ToString());
      }

      try
      {
      // Edits a control pole rather than a node; the pole index is passed to the native call
      // unchecked.
      GetInternalComRadBSplineCurveGeometry2d().SetPole(index, x, y);
      }
      catch (Exception e)
      {
        HandleRADError(e);
      }
      
      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.SetPole");
      }
    }

    /// <summary>
    /// Computes transformation of this BSplineCurveGeometry2d object using a given Transform
    /// object.
    /// </summary>
    /// <param name="transform"> [In] Transform Object by which this BSplineCurveGeometry2d object is transformed</param>
    /// <param name="newObject"> [Out] object The resultant geometry object after transformation</param>
    public bool Transform(Valnovex.RAD2D.Transform transform, out object newObject)
    {
      if (m_bIsLogging)
      {
        // Only the transform is logged; the resulting object is not recorded at the end of the
        // call.
        m_log.LogFunctionStart("BSplineCurveGeometry2d.Transform", this, 1);
        m_log.LogParameter("In", transform);
      }

      bool retVal = false;
      // The native call fills this through its ref parameter; it starts as null so a failed call
      // leaves nothing behind.
      object retNewObject = null;
      // The out parameter is assigned up front so every exit path, including the catch, leaves it
      // set.
      newObject = null;

      try
      {
        //call the native method
        Interop.RAD2D.BSplineCurveGeometry2d self = (Interop.RAD2D.BSplineCurveGeometry2d)this.ComRadObject;
        // The inbound object should be a RAD proxy, convert to COM RAD object.
        Interop.RAD2D.Transform comTransform = transform.GetInternalComRadTransform();

        retVal = self.Transform(comTransform, ref retNewObject);
        // The returned object is examined only when the native call reports success.
        if (retVal == true)
        {
          Interop.RAD2D.ObjectType retType = 0;
          retType = ApplicationStarter.GetRADObjectType(retNewObject);

          // The engine type of the result picks the wrapper: a line or a B-spline curve. Any
          // other type leaves newObject null while the method still returns true.
          if (retType == Interop.RAD2D.ObjectType.igLineGeometry2d)
          {
            newObject = new LineGeometry2d((Interop.RAD2D.LineGeometry2d)retNewObject);

            if (newObject == null)
              throw new RAD2dNullReturned("BSplineCurveGeometry2d.GetTangent", m_log);
          }
          else if (retType == Interop.RAD2D.ObjectType.igBSplineCurveGeometry2d)
          {
            newObject = new BSplineCurveGeometry2d((Interop.RAD2D.BSplineCurveGeometry2d)retNewObject);
          }
        }

      }
      catch (Exception e)
      {
        HandleRADError(e);
      }

      if (m_bIsLogging)
      {
        m_log.LogFunctionEnd("BSplineCurveGeometry2d.Transform");
      }

      return retVal;
    }
    
    /// <summary>
    /// Type is an attribute of BSplineCurveGeometry2d Objects.
    /// </summary>
    public override ObjectType Type
    {
      get
      {
        if (m_bIsLogging)
        {
          m_log.LogFunctionStart("BSplineCurveGeometry2d.Type", this, 1);
        }

        // Reported as igUnknownType when the native read fails and the handler returns.
        ObjectType retVal = ObjectType.igUnknownType;

        try
        {
        Interop.RAD2D.ObjectType comNetEnum = 0; 
        comNetEnum = GetInternalComRadBSplineCurveGeometry2d().Type;
        retVal = (ObjectType)comNetEnum;
        }
        catch (Exception e)
        {
          HandleRADError(e);
        }

        if (m_bIsLogging)
        {
          m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
          m_log.LogFunctionEnd("BSplineCurveGeometry2d.Type");
        }
        return retVal;
      }
    }
    
    #region "[[ IDisposable Members ]]"
    public void Dispose()
    {
      Dispose(true);
      // The finalizer is suppressed because Dispose(true) has already run the base cleanup, so it
      // never runs a second time.
      System.GC.SuppressFinalize(this);
    }

    protected override void Dispose(bool bDisposing)
    {
      // A repeated call skips the whole block, so the base class Dispose is reached only once per
      // instance.
      if (m_bDisposed == false)
      {
        if (bDisposing)
        { 
          //dispose managed resources     
        }
        //dispose unmanaged resource
        base.Dispose(bDisposing);
        // The flag is set only after the base class disposal returns, so if that call throws, a
        // later Dispose call will try it again.
        m_bDisposed = true;
      }
    }
    #endregion
  }
}

namespace Valnovex.RAD2D.Stubs
{
  /// <summary>
  /// Empty internal placeholder class with no members.
  /// </summary>
  class BSplineCurveGeometry2dStub
  {
  }
}
