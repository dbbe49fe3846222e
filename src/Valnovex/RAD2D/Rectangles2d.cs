/*
 * Wraps the drawing program's COM Rectangles2d collection in a .NET class. The class reads
 * rectangles by zero-based position or by name, counts them, creates new ones and enumerates them.
 * Every member reaches COM through the ComRadObject property, which throws a stale-pointer
 * exception once the stored reference is null. Each returned COM object is turned into its .NET
 * wrapper through ApplicationStarter.WrapperCacheManager. Each public member follows the same
 * steps: optional entry logging, argument checks, the COM call inside a try block whose exceptions
 * all go to HandleRADError, then optional return logging. Enumeration uses a nested
 * MarshalByRefObject enumerator that calls back into the indexer and Count at every step, so each
 * element read is a new COM call. Dispose, or the finalizer, releases the COM reference, after
 * which every member that reaches COM fails through ComRadObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Exceptions;
namespace Valnovex.RAD2D
{
        /// <summary>
        /// A collection of Rectangle2d objects. This collection is the
        /// child of the Sheet object and all Rectangle2d objects in the sheet are
        /// accessible in this collection.
        /// 
        /// <i>Remarks</i>
        /// This collection is the base element for creating RAD Rectangle2ds.
        /// There are no properties to directly access from this collection. However,
        /// by traversing the <see cref="Valnovex.RAD2D.Rectangles2d">RAD.Rectangles2d
        /// </see> collection, you can access all the Rectangle2d elements within
        /// a sheet.
        /// Methods are provided to add, remove, or retrieve Rectangle2d objects.
        /// The <see cref="Valnovex.RAD2D.Rectangles2d.Item(Int32)">Rectangles2d.Item(Index</see>)
        /// property lets you access a member of the
        /// <see cref="Valnovex.RAD2D.Rectangles2d">RAD.Rectangles2d</see> collection by
        /// specifying an index number.
        /// You should test for failure if you add a new Rectangle2d with
        /// <see cref="Valnovex.RAD2D.RectangleGeometry2d">RAD.RectangleGeometry2d</see>
        /// without using validate first and then use post-repair.
        /// 
        /// You can use the <see cref="Valnovex.RAD2D.Rectangles2d.AddBy2Points(Double, Double, Double, Double)">Rectangles2d.AddByPoints</see>
        /// method to add new Rectangle2d objects to the 
        /// <see cref="Valnovex.RAD2D.Rectangles2d">RAD.Rectangles2d</see>
        /// collection.
        /// 
        /// <i>Methods</i>
        /// <para> </para> 
        /// <table border="1" width="75%">
        /// <tr><th>Name</th><th>Description</th></tr>
        /// <tr><td> <see cref="Valnovex.RAD2D.Rectangles2d.AddByGeometry(Valnovex.RAD2D.RectangleGeometry2d)">AddByGeometry</see>
        /// </td><td>   
        /// Adds a new Rectangle2d object to the collection, based on a
        /// specified geometry.
        /// </td></tr>
        /// <tr><td> <see cref="Valnovex.RAD2D.Rectangles2d.AddBy2Points(Double, Double, Double, Double)">AddByPoints</see>
        /// </td><td>   
        /// Adds a new Rectangle2d object to the collection, based on a
        /// specified start point and end point.
        /// </td></tr>
        /// <tr><td> <see cref="Valnovex.RAD2D.Rectangles2d.AddByWidthHeightAngle(Double, Double, Double, Double, Double, Valnovex.RAD2D.Geom2dOrientationConstants)">AddByWidthHeightAngle</see>
        /// </td><td>   
        /// Adds a new Rectangle2d object to the collection, based on a
        /// specified x position, y position, width, height and angle.
        /// </td></tr>
        /// </tr></table>
        /// 
        /// <i>Properties</i>
        /// <para> </para> 
        /// <table border="1" width="75%">
        /// <tr><th>Name</th><th>Description</th></tr>
        /// <tr><td> <see cref="Valnovex.RAD2D.Rectangles2d.Item(Int32)">Item</see>
        /// </td><td>   
        /// Provides access to the Rectangle2d objects in the collection.
        /// </td></tr>
        /// </tr></table>
        /// 
        /// </summary>
    /// <example>
    /// This examples shows you how to traverse the collection of Rectangle2d
    /// elements within a sheet.
    /// <code>
    /// include less
    ///   //Create an COM App application if you have not already done so.
    ///   //Collection of Rectangle2d objects
    ///   // dim RAD_Rectangles2d
    /// 
    ///   //Set to collection of all Rectangle2d objects in first sheet
    ///   set RAD_Rectangles2d = RADApp.ActiveTask.XSections.Item(1).Sheets.Item(1).Rectangles2d
    ///   
    ///   // Traverse Rectangle2ds collection
    ///   For loopRectangle2ds = 1 To RAD_Rectangles2d.Count
    ///   
    ///       //     your code here if you wish to access each entry,
    ///       //     it will be passed as rad_Rectangles2d.Item(loopRectangle2ds)
    /// 
    /// 
    /// 
    /// 
    ///   Next cntCustomizedRectangle2ds
    ///             
    ///   //Free up memory
    ///   set RAD_Rectangles2d = Nothing
    /// 
    /// </code> 
    /// 
    /// This code sets the RAD_Rectangles2d variable to the
    /// first sheet, in the first XSection, in the <i>App</i>
    /// Task. Next, a customized pair of parenthesis is added. Then you can add
    /// any code you wish to access each Rectangle2d. Finally, the process repeats
    /// until the customized Rectangle2d is found. Store the customized
    /// Rectangle2d in a local geometry object for further processing. For example,
    /// 
    /// <code>
    /// include less
    ///   //Create an COM App application if you have not already done so.
    ///   //Rectangle2d, Store collection of rectangle objects
    ///   // dim rect2d
    ///   // dim cust_Rectangles2d 
    /// 
    ///   //Collection of Rectangle2d objects
    ///   // dim RAD_Rectangles2d
    /// 
    ///   //Set to collection of all Rectangle2d objects in first sheet
    ///   set RAD_Rectangles2d = RADApp.ActiveTask.XSections.Item(1).Sheets.Item(1).Rectangles2d
    ///   //You may want to check for a null object here to verify
    /// 
    ///   //  check variant containing the EEI value if they are set correctly.
    ///         // so check count of tests
    ///      for  cntCustomizedRectangle2ds = 1 to RAD_Rectangles2d.Count
    ///   
    ///       // Set rect2d to the cust_Rectangles2d.Item
    ///       set rect2d = RAD_Rectangles2d.Item(cntCustomizedRectangle2ds)
    ///       // You may want to check for a null object here to verify
    /// 
    /// 
    ///       // can now access all customization for a Rectangle2d
    ///        variant_1 = rect2d.Geometry.Start.X
    /// 
    ///        set rect2d = nothing
    ///        
    ///   Next cntCustomizedRectangle2ds
    /// 
    ///             
    ///  //Free up memory
    ///   set RAD_Rectangles2d = Nothing
    /// 
    /// 
    /// </code>  
    /// In this example,  the Rectangle2d objects are retrieved from
    /// the RAD_Rectangles2d collection and temporarily stored in
    /// the <b>rect2d</b> and then in the <b>variant_1</b> variables.
    /// This data can be processed using your own proprietary programming and
    /// then can either be stored locally or back into the RAD_Rectangle2d collection.
    /// </example>
    public class Rectangles2d:RADObject,IEnumerable<Rectangle2d>
    {
        /// <summary>
        /// Reference to the COM wrapper
        /// </summary>
        private Interop.RAD2D.Rectangles2d m_oComRadRectangles2d = null;
		
        /// <summary>
        /// Has this object been disposed
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor Function
        /// <summary>
        /// Internal constructor which takes a com object
        /// </summary>
        /// <param name="oComRadRectangles2d">Underlying COM object</param>
		internal Rectangles2d(Interop.RAD2D.Rectangles2d oComRadRectangles2d)
		{
            // The reference is stored as given and is not checked for null here; a null one is
            // only detected later, when a member reads ComRadObject and gets
            // Rad2dStalePointerException.
            this.m_oComRadRectangles2d = oComRadRectangles2d;
		}

        /// <summary>
        /// Destructor
        /// </summary>
        ~Rectangles2d()
        {
            // The finalizer passes false, but Dispose(bool) still releases the COM reference on
            // this path. It only runs when Dispose() was not called, because Dispose() suppresses
            // finalization.
            Dispose(false);
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Prop ComRadRectangles2d
        /// Returns the COM wrapper for Rectangles2d object.
        /// If the COM object is null, it throws an exception.
        /// </summary>
        /// <returns>Returns COM wrapper for Rectangles2d object.</returns>
        private Interop.RAD2D.Rectangles2d ComRadObject
		{
            get
            {
                // The field is null both when the constructor was given null and after Dispose has
                // released the COM object. This one check therefore makes every member of a
                // released collection fail with Rad2dStalePointerException instead of a
                // NullReferenceException.
                if (m_oComRadRectangles2d == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Rectangles2d object is invalid/stale.", m_log);
                }
                return m_oComRadRectangles2d;
            }
		}
        #endregion /* Private Properties */

        #region COM Helper Function
        /// <summary>
        /// Function ComfromNet
        /// Implementation of RADObject's abstract function. Returns the internal
        /// wrapper on which all functions/Attributes are implemented.
        /// </summary>
        /// <returns>The internal wrapper on which all functions/Attributes are
        /// implemented</returns>
        /* ! \cond GENERATE_TYPE(INTERNAL) */
        internal override Object ComfromNet() { return ComRadObject; }
        /* ! \endcond */
        #endregion /* COM Helper Function */


        #region Helper function

        /// <summary>
        /// Retrieves a Rectangle2d object based upon the com object passed in.
        /// </summary>
        /// <param name="oComRadRectangle2d">oComRadRectangle2d.</param>
        /// <returns>Returns a .NET Rectangle2d.</returns>
        internal Rectangle2d GetRectangle2d(Interop.RAD2D.Rectangle2d oComRadRectangle2d)
        {
            // The COM object is handed to the shared WrapperCacheManager, which supplies the .NET
            // wrapper. The cast throws InvalidCastException if what comes back is not a
            // Rectangle2d. A null result passes through the cast unchanged, so each caller can
            // raise RAD2dNullReturned itself.
            Rectangle2d radrectangle2d =
                (Rectangle2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadRectangle2d);
            return radrectangle2d;
        }

        #endregion
        #region IRectangles2d Members

        /// <summary>
        /// Property Item
        /// Provides access to the Rectangle2d objects in the collection. The
        /// collection of Rectangle2d objects is indexed from 0 to the number
        /// of rectangles minus one.
        /// </summary>
        /// <param name="index">
        /// Index number to extract a Rectangle2d object.</param>
        /// <value>
        /// Index number to extract a Rectangle2d object from a collection of
        /// Rectangles2d objects.
        /// </value>
        /// <returns>
        /// Returns the desired Rectangle2d object.
        /// </returns>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// <li> Rad2dExpectedObjectIsNullException</li>
        /// <li> RAD2dInvalidInput</li>
        /// </ul>
        /// </exceptions>
        /// <example>
        /// <code>
        /// Include Less
        ///   //Collection of Rectangle2d objects
        ///    Dim RAD_Rectangles2d As Valnovex.RAD2D.Rectangles2d
        /// 
        ///   //Set to collection of all Rectangle2d objects in first sheet
        ///   RAD_Rectangles2d = RADApp.ActiveTask.XSections.Item(1).Sheets.Item(1).Rectangles2d
        ///   
        ///   // Traverse Rectangle2d collection
        ///   For loopRectangle2ds = 1 To RAD_Rectangles2d.Count
        /// 
        ///         
        /// //-----------------------------------
        /// 'Collection of Rectangle2d objects
        /// Dim RAD_Rectangles2d As Valnovex.RAD2D.Rectangles2d
        /// 
        /// 
        /// 
        /// 'set collection of rectangles to first sheet
        ///    RAD_Rectangles2d = RADApp.ActiveTask.XSections.Item(1).Sheets.Item(1).Rectangles2d
        /// 
        /// 'Rectangle2d object
        ///    Dim rect2d As Valnovex.RAD2D.Rectangle2d
        /// 
        /// 'Set to first rectangle in the collection
        ///    Set rect2d = RAD_Rectangles2d.Item(1)
        /// 
        /// 'You can now use Rectangle2d rect2d
        /// 
        /// 'Explicitly call Dispose of Rectangle2d rect2d object (can cause memory holes)
        ///    rect2d.Dispose
        ///              
        /// 'Free up memory
        ///    Set rect2d = Nothing
        ///    
        /// 'Note: Once the Rectangle2d is set to Nothing, the rect2d Variable 
        /// 'will still be holding the Rectangle2d reference and thus memory 
        /// 'will not be released until it too is set to nothing. 
        /// //-----------------------------------
        ///   
        ///   Next loopRectangle2ds
        ///             
        ///   //Free up memory
        ///   RAD_Rectangles2d.Dispose()
        ///   set RAD_Rectangles2d = Nothing
        /// </code> 
        /// </example>
        /// <seealso>
        /// <ul>
        /// <li> RAD2D Documentation:- Geometric Adjustments:- How Does RAD Study Work?
        /// </li></ul>
        /// </seealso>
        public Rectangle2d this[int index]
        {
            get
            {
                // m_bIsLogging and m_log are not declared in this class, so they come from
                // RADObject. When logging is off none of the m_log calls in this getter run,
                // though m_log is still passed to the exception constructors.
                if (m_bIsLogging)
                {
                    // The logged index is the caller's zero-based value, before it is converted to
                    // the COM position below.
                    m_log.LogFunctionStart("Rectangles2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Only the lower bound is checked here, and outside the try, so a negative index
                // throws RAD2dInvalidInput directly without going through HandleRADError. An index
                // at or beyond Count goes on to the COM collection, and what happens then is
                // decided there. Example: with 3 rectangles, this[3] asks COM for item 4.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput(
                        "Rectangles2d.this, Index should be >= 0",
                        m_log);
                }
                // Starts as null so the return at the end has a value on every path that reaches
                // it.
                Rectangle2d oRectangle2d = null;
                // Inside the try, the zero-based index becomes the COM position by adding 1, so
                // this[0] reads COM item 1 and this[Count - 1] reads COM item Count. The
                // enumerator's Current depends on this mapping.
                try
                {
                    //---extract result from the COM object
                    Interop.RAD2D.Rectangle2d oComRadRectangle2d =
                        this.ComRadObject[index + 1];
                    // A null from COM and a null from the wrapper cache raise two different
                    // exceptions, Rad2dExpectedObjectIsNullException and RAD2dNullReturned. This
                    // keeps the failed step visible in the error passed to HandleRADError.
                    if (null != oComRadRectangle2d)
                    {
                        //---create the object for .NET
                        oRectangle2d = GetRectangle2d(oComRadRectangle2d);
                        if (oRectangle2d == null)
                        {
                            throw new RAD2dNullReturned(
                                "Rectangles2d.this failed",
                                m_log);
                        }
                    }
                    else
                    {
                        // Object Is Null
                        throw new Rad2dExpectedObjectIsNullException("Rectangles2d.this[" + index.ToString() + "] failed to return a Rectangle2d Object.");
                    }
                }
                catch (System.Exception Error)
                {
                    // Every exception from the try block goes through HandleRADError with an empty
                    // message. That includes the two thrown just above, any failure of the interop
                    // call and an InvalidCastException from the wrapper step. On each of these
                    // paths oRectangle2d is still null, so if HandleRADError returns, the getter
                    // returns null.
                    HandleRADError(Error, "");
                }
                // Return logging runs only on the normal path or after HandleRADError returns. An
                // exception that leaves this getter leaves its LogFunctionStart entry without a
                // matching LogFunctionEnd.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRectangle2d);

                    m_log.LogFunctionEnd("Rectangles2d.this");
                }
                return oRectangle2d;
            }
        }

        /// <summary>
        /// The Item overload can accepts either a long value (index) or a
        /// string value (name) for identifying an existing Rectangle2d.
        /// </summary>
        /// <param name="index">index number eg: Rectangle2d Name</param>
        /// <value>Index or Name of an existing Rectangle2d</value>
        /// <returns>
        /// Returns the Rectangle2d at location specified by calling Item
        /// with the Index or Name of an existing Rectangle2d.
        /// </returns>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// <li> Rad2dExpectedObjectIsNullException</li>
        /// <li> RAD2dInvalidInput</li>
        /// </ul>
        /// </exceptions>
        /// <example>
        /// <code>
        ///  Dim oCustomizer As Valnovex.RAD2D.RADCustomizeApplication
        ///    Dim oItem As Valnovex.RAD2D.Rectangle2d
        ///    Dim mySheet As Valnovex.RAD2D.Sheet
        ///    Dim oItems As Valnovex.RAD2D.Rectangles2d
        ///    'Create oCustmomizer here before use 
        ///    Set oCustomizer =
        ///    Set mySheet = oCustomizer.ActiveTask.XSections.Item(1).Sheets.Item(1)
        ///    Set oItems = mySheet.Rectangles2d
        ///    oItems.Item("mycustomgeometry1").Geometry.Start.X
        /// </code>
        /// </example>
        /// <seealso>
        /// <ul>
        /// <li> RAD2D Documentation:- Geometric Adjustments:- How Does RAD Study Work?
        /// </li></ul>
        /// </seealso>
        public Rectangle2d this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangles2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                // Null and empty names are both rejected before any COM call, outside the try, so
                // the RAD2dInvalidInput reaches the caller directly.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput(
                        "Rectangles2d.this,Index should not be null",
                        m_log);
                }
                Rectangle2d oRectangle2d = null;
                // The name goes straight to the COM collection's string indexer with no position
                // adjustment, since only numeric indices are converted. Any matching rules for
                // names belong to the COM collection.
                try
                {
                    //---extract result from the COM object
                    Interop.RAD2D.Rectangle2d oComRadRectangle2d =
                        this.ComRadObject[index];
                    // Same two-stage null check as the position indexer: a null COM result and a
                    // null wrapper raise different exceptions.
                    if (null != oComRadRectangle2d)
                    {
                        //---create the object for .NET
                        oRectangle2d = GetRectangle2d(oComRadRectangle2d);
                        if (oRectangle2d == null)
                        {
                            throw new RAD2dNullReturned(
                                "Rectangles2d.this failed",
                                m_log);
                        }
                    }
                    else
                    {
                        // Object Is Null
                        throw new Rad2dExpectedObjectIsNullException("Rectangles2d.this[" + index.ToString() + "] failed to return a Rectangle2d Object.");
                    }
                }
                catch (System.Exception Error)
                {
                    // As in the position indexer, all failures are routed through HandleRADError,
                    // and oRectangle2d is still null on every path that gets here through an
                    // exception.
                    HandleRADError(Error, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRectangle2d);

                    m_log.LogFunctionEnd("Rectangles2d.this");
                }
                return oRectangle2d;
            }
        }
        /// <overloads>Add.</overloads>
        /// <summary>
        /// A method which takes a start and end point to generate a
        /// new rectangle.
        /// Method AddBy2Points
        /// 
        /// This will generate a vertical rectangle
        /// which is Ortho to the x or y axis dependent upon the
        /// input points.  For example, for a rectangle with its long
        /// sides paralled to the XAxis, input points (0,0) & (1,1);
        /// for a rectangle with long sides parallel to the
        /// y axis input points (0,0) & (1,-1).  To create a
        /// rectangle at an angle, call the AddByWidthHeightAngle
        /// method.
        /// </summary>
        /// <param name="X1">
        /// The x coordinates of the start point.</param>
        /// <param name="Y1">
        /// The y coordinates of the start point.
        /// </param>
        /// <param name="X2">
        /// The x coordinates of the end point.
        /// </param>
        /// <param name="Y2">
        /// The y coordinates of the end point.
        /// </param>
        /// <returns>
        /// A reference to the rectangle2d object created.
        /// </returns>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// </ul>
        /// </exceptions>
		public Rectangle2d AddBy2Points(double X1, double Y1, double X2, double Y2)
        {
            // Each coordinate is logged with the default Double.ToString(), which uses the current
            // culture's number format, so the decimal separator in the log can vary between
            // machines.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangles2d.AddBy2Points", this, 5);
                m_log.LogParameter("In", "System.Double", X1.ToString());
                m_log.LogParameter("In", "System.Double", Y1.ToString());
                m_log.LogParameter("In", "System.Double", X2.ToString());
                m_log.LogParameter("In", "System.Double", Y2.ToString());
            }
            Rectangle2d oRectangle2d = null;
            try
            {
                // Both points go to COM unchanged. This wrapper does not check that they differ,
                // so points sharing an X or Y value, such as (0,0) and (0,5), reach COM as given.
                // The resulting rectangle, or error, is decided there.
                Interop.RAD2D.Rectangle2d oComRadRectangle2d =
                    this.ComRadObject.AddBy2Points(X1, Y1, X2, Y2);
                // The new COM rectangle is wrapped through the same cache lookup the indexers use,
                // so the caller gets whatever wrapper the cache supplies for it.
                oRectangle2d = GetRectangle2d(oComRadRectangle2d);
                // Unlike the indexers, there is no separate check for a null COM result. A null
                // from COM goes straight into GetRectangle2d, and only a null wrapper raises
                // RAD2dNullReturned here.
                if (oRectangle2d == null)
                {
                    throw new RAD2dNullReturned(
                        "Rectangles2d.AddBy2Points failed",
                        m_log);
                }
            }
            catch (System.Exception Error)
            {
                // Failures from the COM call or the wrapper step go through HandleRADError. If it
                // returns, the method returns null, and COM may already hold the new rectangle
                // when the failure came from the wrapper step.
                HandleRADError(Error, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRectangle2d);
                m_log.LogFunctionEnd("Rectangles2d.AddBy2Points");
            }
            return oRectangle2d;
        }

        /// <summary>
        /// Add a Rectangle2d to the collection by passing a
        /// RectangleGeometry2d
        /// Method Rectangles2d.AddByGeometry. adds a new Rectangle2d into the
        /// RAD sheet based on the size of the supplied Geometry Object.
        /// </summary>
        /// <param name="geomObj">
        /// A Geometry which this Rectangle should use as a basis for its
        /// creation</param>
        /// <returns>
        /// Returns the Rectangle2d in the collection that fits the input
        /// </returns>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// </ul>
        /// </exceptions>
		public Rectangle2d AddByGeometry(RectangleGeometry2d geomObj)
		{
            // The geometry argument is logged as an object, unlike the numeric arguments of the
            // other Add methods, which are logged as strings.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangles2d.AddByGeometry", this, 2);
                m_log.LogParameter("In", geomObj);
            }
            Rectangle2d oRectangle2d = null;
            // The .NET geometry is unwrapped to its COM geometry inside the try, so a null geomObj
            // raises a NullReferenceException there and is handled by HandleRADError like a COM
            // failure.
            try
            {
                //---Extract the com objects from the .net
                Interop.RAD2D.RectangleGeometry2d oComRadRectangleGeometry2d = geomObj.GetInternalComRadRectangleGeometry2d();

                // COM builds the rectangle from the unwrapped geometry. This wrapper does no
                // geometry validation, so any checks on the geometry's size or shape happen in
                // COM.
                Interop.RAD2D.Rectangle2d oComRadRectangle2d =
                    this.ComRadObject.AddByGeometry(oComRadRectangleGeometry2d);
                oRectangle2d = GetRectangle2d(oComRadRectangle2d);
                if (oRectangle2d == null)
                {
                    throw new RAD2dNullReturned(
                        "Rectangles2d.AddByGeometry failed",
                        m_log);
                }
            }
            catch (System.Exception Error)
            {
                // As with the other Add methods, oRectangle2d is null on every failure path, so a
                // returning HandleRADError leads to a null result.
                HandleRADError(Error, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Rectangles2d.AddByGeometry");
                m_log.LogParameter("Return", oRectangle2d);
            }
            return oRectangle2d;
		}

        /// <summary>
        /// A method to add a rectangle by x position, y position, width,
        /// height, and angle.
        /// </summary>
        ///<param name="X1">
        /// X position of component.</param>
        ///<param name="Y1">
        /// Y position of component.</param>
        ///<param name="Width">
        /// width of the component.</param>
        ///<param name="Height">
        /// height of the component.</param>
        ///<param name="Angle">
        /// angle of the component.</param>
        ///<param name="Orientation">
        /// the reference point of the component.</param>
        /// <returns>
        /// A reference to the rectangle2d object created
        /// </returns>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// </ul>
        /// </exceptions>
		public Rectangle2d AddByWidthHeightAngle(double X1, double Y1, double Width, double Height, double Angle, Geom2dOrientationConstants Orientation)
		{
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangles2d.AddByWidthHeightAngle", this, 7);
                m_log.LogParameter("In", "System.Double", X1.ToString());
                m_log.LogParameter("In", "System.Double", Y1.ToString());
                m_log.LogParameter("In", "System.Double", Width.ToString());
				m_log.LogParameter("In", "System.Double", Height.ToString());
				m_log.LogParameter("In", "System.Double", Angle.ToString());
                // The orientation is logged with its enum type name and its value's ToString(),
                // which gives the member name, or the number when the value has no name.
                m_log.LogParameter("In", Orientation.GetType().ToString(), Orientation.ToString());
            }
            Rectangle2d oRectangle2d = null;
            try
            {
                // All six values, including Orientation, go to COM unchanged. The wrapper applies
                // no range checks to Width, Height or Angle, so zero or negative sizes reach COM
                // as given.
                Interop.RAD2D.Rectangle2d oComRadRectangle2d =
                    this.ComRadObject.AddByWidthHeightAngle(X1, Y1, Width, Height, Angle, (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)Orientation);
                oRectangle2d = GetRectangle2d(oComRadRectangle2d);
                if (oRectangle2d == null)
                {
                    throw new RAD2dNullReturned(
                        "Rectangles2d.AddByWidthHeightAngle failed",
                        m_log);
                }
            }
            catch (System.Exception Error)
            {
                // A failure in the COM call or the wrapper step is routed through HandleRADError,
                // and the method returns null if that call returns.
                HandleRADError(Error, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRectangle2d);
                m_log.LogFunctionEnd("Rectangles2d.AddByWidthHeightAngle");
            }
            return oRectangle2d;
		}

        /// <summary>
        /// A read-only reference to the RAD Application object
        /// that either owns, or in the case of a RAD Task or RAD Customize
        /// Application, is the same application that owns the
        /// Rectangles2d object.
        /// </summary>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// </ul>
        /// </exceptions>
		public WrapperApplication Application
		{
			get
			{
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangles2d.Application", this, 1);
                }
                WrapperApplication oApplication = null;
                // COM returns the application as a plain Object. It is passed to the wrapper cache
                // and cast to WrapperApplication, so a wrapper of any other type throws
                // InvalidCastException inside the try and goes through HandleRADError.
                try
                {
                    //---extract result from the COM object
                    Object oComApplication = this.ComRadObject.Application;
                    //---create the object for .NET
                    oApplication =
                        (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApplication);
                    if (oApplication == null)
                    {
                        throw new RAD2dNullReturned(
                            "Rectangles2d.Application failed",
                            m_log);
                    }
                }
                catch (System.Exception Error)
                {
                    HandleRADError(Error, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Rectangles2d.Application");
                }
                return oApplication;
			}
		}

        /// <summary>
        /// The number of objects in the collection.
        /// </summary>
        public int Count
		{
			get
			{
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangles2d.Count", this, 1);
                }
                // Starts at 0, so if HandleRADError returns after a failure the property reports
                // an empty collection.
                int iCount = 0;
                try
                {
                    // Read from COM on every call with no caching. MoveNext calls this property at
                    // each step, so enumeration always sees the collection's current size.
                    iCount = this.ComRadObject.Count;
                }
                catch (System.Exception Error)
                {
                    HandleRADError(Error, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Rectangles2d.Count");
                }
                return iCount;
			}
		}

        /// <summary>
        /// A read-only reference to the object that owns this object,
        /// which is a Sheet object.
        /// </summary>
        /// <exceptions>
        /// <ul>
        /// <li> Rad2dInternalCOMException</li>
        /// <li> RAD2dNullReturned</li>
        /// </ul>
        /// </exceptions>
        /// <example>
        /// <code>
        /// include less
        ///   //Finds the parent of the first circle.
        ///     //   Dim application_variable_name As Valnovex.RAD2D.Application
        ///     //   Dim circles_variable_name As Valnovex.RAD2D.Circles2d
        /// //   // Dim circle_variable_name As Valnovex.RAD2D.Circle2d
        ///   
        ///     set circles_variable_name =application_variable_name.ActiveTask.XSections.Item(1).Sheets.Item(1).sheet_variable_name.Circles2d
        ///     set circle_variable_name =circles_variable_name.Item(1)
        /// 
        ///     You can now use circle_variable_name rect2d
        /// 
        ///      Traverse up the parent hierarchy and set                              
        ///     set zone2d = AssemComp.Parent
        ///     set sheet_variable_name = circle_variable_name.Parent      'Parent = Sheet
        /// 
        ///     set circle_variable_name = nothing
        ///     set circles_variable_name = nothing
        ///     set sheet_variable_name = nothing
        /// 
        /// </code> 
        /// </example>
        public override RADObject Parent
		{
			get
			{
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangles2d.Parent", this, 1);
                }
                Sheet oSheet = null;
                // The COM parent is typed as a Sheet, so the cached wrapper is cast to Sheet and
                // returned through RADObject, the type the override requires.
                try
                {
                    //---extract result from the COM object
                    Interop.RAD2D.Sheet oComRadSheet =
                        this.ComRadObject.Parent;
                    //---create the object for .NET
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSheet);
                    if (oSheet == null)
                    {
                        throw new RAD2dNullReturned(
                            "Rectangles2d.Parent failed Null oSheet",
                            m_log);
                    }
                }
                catch (System.Exception Error)
                {
                    HandleRADError(Error, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Rectangles2d.Parent");
                }
                return oSheet;
			}
		}

        /// <summary>
        /// Passes false for the null-element flag, so enumeration takes MoveNext's plain branch.
        /// That branch advances one position per call, and every element is read through the
        /// indexer only when Current is requested.
        /// </summary>
        public IEnumerator<Rectangle2d> GetEnumerator()
        {
             return new RemotableEnumerator<Rectangle2d, Rectangles2d>(this, false);
        }
        #endregion /* RAD interface */

        #region IEnumerable Members

        /// <summary>
        /// The non-generic GetEnumerator forwards to the generic one, so foreach through either
        /// interface gets the same kind of enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion /* System.Collections.IEnumerable Members */

        #region Remotable enumerator class
        /// <summary>
        /// The enumerator keeps only a position and a reference to the collection, and reads each
        /// element back through the collection's indexer. Deriving from MarshalByRefObject lets
        /// .NET Remoting hand it across a remoting boundary by reference instead of copying it.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Rectangle2d
            where TItemCollectionClass : Rectangles2d
        {
            /// <summary>
            /// When true, MoveNext skips elements that the indexer returns as null.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position of Current; -1 means before the first element.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked. Dispose sets it to null without disposing the
            /// collection.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator no lease, so Remoting never disconnects
            /// it for being idle.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                //// return null so that the enumerator never expires
                return null;
            }

            /// <summary>
            /// Starts at -1 so the first MoveNext moves to position 0. bCheckForNullEntity defaults
            /// to false when omitted.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }
            public TItemClass Current
            {
                // Each read of Current calls the indexer again, so two reads are two COM calls.
                // Before the first MoveNext, m_Index is -1 and the indexer throws
                // RAD2dInvalidInput.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Resets the position and drops the collection reference only. The collection and its
            /// COM object stay alive.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // The non-generic Current turns an IndexOutOfRangeException from the indexer
                    // into InvalidOperationException, the exception type non-generic enumerators
                    // use for a position outside the collection. Other exceptions, such as
                    // RAD2dInvalidInput, pass through unchanged.
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                var bHasMore = false;
                // An empty collection ends enumeration at once without moving the index. Count is
                // queried from COM here and again in each branch, so rectangles added or removed
                // during enumeration change where it stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return bHasMore;
                }
                // Null-skipping branch: it steps forward and reads elements through the indexer
                // until one is non-null or the index leaves 0..Count-1. It reports more elements
                // only if it found a non-null one.
                if (this.m_bCheckForNullElement)
                {
                    // Get the next non-null element
                    TItemClass entity = null;

                    do
                    {
                        m_Index++;
                        entity = (TItemClass)m_CollectionInstance[m_Index];

                        if (entity != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (entity != null)
                    {
                        bHasMore = true;
                    }
                }
                else
                {
                    // Plain branch: only the position moves here, and no element is read until
                    // Current is called.
                    m_Index++;

                    // Example with Count = 3: successive calls move m_Index to 0, 1 and 2 and
                    // return true, then to 3 and return false. Current at position 2 reads COM
                    // item 3 through the indexer.
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bHasMore = true;
                    }
                }

                return bHasMore;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The explicit generic Current forwards to the public Current, so it does not convert
            /// IndexOutOfRangeException the way the non-generic Current does.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            /// <summary>
            /// The explicit interface members forward to the public methods, so callers through any
            /// interface share the same position and collection reference.
            /// </summary>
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

        }

        #endregion /* Remotable enumerator class */

        #region Release
        /// <summary>
        /// Public method to dispose of the object (from IDisposable)
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM reference immediately through the same code the finalizer uses.
            Dispose(true);
            // Suppressing finalization keeps the finalizer from calling Dispose(false) later on an
            // object whose COM reference is already released.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal method to dispose of the object
        /// </summary>
        /// <param name="bDisposing">
        /// Indicates whether this is being called from the IDisposable
        /// or the destructor
        /// </param>
        private void Dispose(bool bDisposing)
        {
            // m_bDisposed makes repeated calls return without touching COM again.
            if (true == m_bDisposed)
            {
                return;
            }
            // Both the explicit path and the finalizer path reach the COM release below;
            // bDisposing changes nothing else in this method.
            if (true == bDisposing)
            {
                // Dispose of managed objects
            }

            // Dispose of unmanged objects
            if (null != m_oComRadRectangles2d)
            {
                // FinalReleaseComObject drops the runtime callable wrapper's reference count to
                // zero in one call. Any other .NET code holding this same wrapper therefore also
                // loses access to the COM object.
                int count =
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(
                    m_oComRadRectangles2d);
                // Nulling the field makes ComRadObject throw Rad2dStalePointerException from now
                // on.
                m_oComRadRectangles2d = null;
            }

            // Set only after the release, so the guard above blocks every later call.
            m_bDisposed = true;
        }
        #endregion /* Release */
    }
}
