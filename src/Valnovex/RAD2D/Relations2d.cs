/*
 * Wraps the application's COM collection of sheet relations so .NET callers can add geometric
 * constraints, count them, fetch them by zero-based position or by name, and enumerate them. Every
 * Add method follows one path: it takes a snapshot of the logging flag and logs the inputs. It
 * then unwraps each argument wrapper to its COM object, calls the matching COM method through
 * ComRadObject, and maps the COM result back to a .NET wrapper through the shared wrapper cache.
 * Any exception on that path goes to HandleRADError with a message naming the method. Every member
 * reaches COM only through ComRadObject, so after Dispose releases and clears the held COM object,
 * each later call throws a stale-pointer exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents the collection of all the Relation2d objects in the RAD or SK sheet.
    /// </summary>			
    public class Relations2d : RADObject, IEnumerable<Relation2d>, System.Collections.IEnumerable
    {
        /// <summary>
        /// The underlying RAD2D.Relations2d COM object.
        /// </summary>
        Interop.RAD2D.Relations2d m_oComRadRelations2d = null;
        /// <summary>
        /// Variable that represents the disposed state.
        /// </summary>
        private Boolean m_bDisposed = false;
        /// <summary>
        /// Destructor.
        /// </summary>
        ~Relations2d()
        {
            // The finalizer passes false, so only the COM release step can run from here. If
            // Dispose() has already run, SuppressFinalize stops the finalizer from being called at
            // all, and m_bDisposed would turn this call into a no-op anyway.
            Dispose(false);
        }
        #region Constructor to be used within assembly
        /// <summary>
        /// Constructor which takes a Valnovex.RAD2D.Interop.RAD2D.Relations2d object as parameter and populates the RelationsD2d object private properties.
        /// Tihs contructor is to be used internally within the RadNetAutomation assembly.
        /// </summary>
        /// <param name="oComRadRelations2d">The RAD2D.Relations2d COM object which needs to be wrapped.</param>
        internal Relations2d(Valnovex.RAD2D.Interop.RAD2D.Relations2d oComRadRelations2d)
        {
            // Debug.Assert is compiled only into debug builds. In a release build a null argument
            // is stored unchanged, and the first member that goes through ComRadObject then throws
            // Rad2dStalePointerException instead of the failure surfacing here.
            System.Diagnostics.Debug.Assert(oComRadRelations2d != null
                ,"Internal Error: Invalid use of Relations2d Constructor");

            // The wrapper takes this COM reference over for its whole life. Dispose later calls
            // FinalReleaseComObject on it, so any other .NET code holding the same runtime
            // callable wrapper can no longer use it once this collection is disposed.
            m_oComRadRelations2d = oComRadRelations2d;
         }
        #endregion
        
        /// <summary>
        /// Internal utitlity that checks whether the underlying COM object is valid
        /// and if so it returns that COM object it holds on to.
        /// </summary>
        private Interop.RAD2D.Relations2d ComRadObject
        {
            get 
            {
                // The field is null either because the constructor received null or because
                // Dispose has run. Both cases reach every caller as the same
                // Rad2dStalePointerException, which carries m_log.
                if( m_oComRadRelations2d == null )
                {
                    throw new Rad2dStalePointerException("The underlying COM Relations2d object is invalid/stale.", m_log);
                }
                return m_oComRadRelations2d;
            }
        }

        /// <summary>
        /// Method to get the underlying RAD2D Corenet Interop COM object. this method needs to be used 
        /// sparingly and only when calling RAD2D Corenet Interop methods for which there are no equivalent 
        /// method wrapped in the .net .
        /// </summary>        
        internal override object ComfromNet()
        {
            // Reading through ComRadObject rather than the field means a disposed wrapper throws
            // the stale-pointer exception instead of handing out null to interop code.
            return ComRadObject;
        }

        /// <summary>
        /// Internal utility which returns a cached or new wrapper relation2d object for the passed Corenet Interop object.
        /// </summary>
        internal Relation2d GetRelation2d(Valnovex.RAD2D.Interop.RAD2D.Relation2d oComRadRelation2d)
        {
            // The shared wrapper cache maps a COM object to its .NET wrapper, reusing an existing
            // wrapper where it has one. The explicit cast lets a null result through, and callers
            // test for it. It throws InvalidCastException if the cache returns a wrapper of some
            // other type; inside the Add methods that exception is caught and passed to
            // HandleRADError.
            Relation2d oRelation2d = (Relation2d)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadRelation2d));
            return oRelation2d;
        }	
       

    #region "Methods"
        
        /// <summary>
        /// The function AddChamfer adds a chamfer relation between constraint lines of the
        /// objects, and returns an added Relation2d object. 
        /// </summary>	
        /// <param name="object1">First  member for which chamfer constraint have to be added of type Valnovex.RAD2D.Line2d.</param>		
        /// <param name="obj1KeypointIndex">Index of keypoint of the object1 to which chamfer will be applied.
        /// There are three possible values -
        /// 1 means object1 will be shortened.
        /// 0 means line will be shortened.
        /// 2 nothing will be shortened.</param>		
        /// <param name="line">Second  member for which chamfer constraint have to be added.</param>		
        /// <param name="lineKeypointIndex">Index of keypoint of the line to which chamfer will be applied.
        /// There are three possible values -
        /// 1 means line will be shortened.
        /// 0 means line will be shortened.
        /// 2 nothing will be shortened.</param>		
        /// <param name="object2">Third  member for which chamfer constraint have to be added.</param>		
        /// <param name="obj2KeypointIndex">Index of keypoint of the object2 to which chamfer will be applied.
        /// There are three possible values -
        /// 1 means object1 will be shortened.
        /// 0 means line will be shortened.
        /// 2 nothing will be shortened.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>
        public Relation2d AddChamfer(Line2d object1, int obj1KeypointIndex, Line2d line, int lineKeypointIndex, Line2d object2, int obj2KeypointIndex, bool guaranteed_ok )
        {
           // The flag is read once into a local, so the start and end log entries of this call
           // always come as a pair, even if m_bIsLogging changes while the COM call is running.
           // Every other member repeats this snapshot.
           Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddChamfer", this, 8);
                // Each keypoint index is logged right after the line it belongs to, in the same
                // order the values are later passed to the COM call, so the log reads as the
                // call's argument list.
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", obj1KeypointIndex.ToString());
                m_log.LogParameter("In", line);
                m_log.LogParameter("In", "System.Int32", lineKeypointIndex.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Int32", obj2KeypointIndex.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            // This stays null until the wrapper lookup succeeds. Any exception that reaches the
            // catch leaves it null, so if HandleRADError returns normally, the method returns
            // null.
            Relation2d op_Relation2d = null;
            
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v2 = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v3 = null;
            try
            {
                // The (dynamic) step hands the conversion to the C# runtime binder, which converts
                // the COM object to the interop Line2d interface at run time. A COM object that is
                // not a line fails here, inside the try, and so does a null object1, with
                // NullReferenceException. Both failures reach HandleRADError, and the later
                // conversions and the COM call are skipped.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object1.ComRadObject;
                v2 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)line.ComRadObject;
                v3 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // The three lines and their keypoint indices are passed in pairs, in parameter
                // order. The index values are forwarded without any range check, so the COM method
                // decides what an index outside 0 to 2 means. guaranteed_ok is forwarded
                // unchanged.
                oComobject_op_Relation2d = ComRadObject.AddChamfer(v1, obj1KeypointIndex, v2, lineKeypointIndex, v3, obj2KeypointIndex, guaranteed_ok);
                
                // The COM result is looked up in the wrapper cache rather than wrapped afresh, so
                // a relation the cache already knows comes back as its existing .NET wrapper.
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                // A null wrapper becomes RAD2dNullReturned. The exception is thrown inside the
                // try, so it reaches the catch below like a COM failure, and callers see one error
                // path for both kinds of failure.
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Every exception from the try ends up here, including RAD2dNullReturned. Whether
                // the caller sees an exception depends on HandleRADError. If it returns, control
                // falls through to the end logging and the method returns null.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddChamfer." );
            }

            // The end entry uses the same snapshot as the start entry. It is written on the normal
            // path, or after HandleRADError has returned, and in that case it records a null
            // return.
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddChamfer");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddColinear adds colinear relation between object1 and
        /// object2 i.e. object1 and object2 will always be colinear, and returns an added Relation2d object.
        /// </summary>	
        /// <param name="object1">First object for which colinear constraint have to be added o type Valnovex.RAD2D.Line2d.</param>		
        /// <param name="object2">Second object for which colinear constraint have to be added of type Valnovex.RAD2D.Line2d.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddColinear(Line2d object1, Line2d object2, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddColinear", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            Valnovex.RAD2D.Interop.RAD2D.Line2d v2 = null;
            
            try
            {
                // Both parameters are typed as line wrappers at compile time, but the
                // runtime-bound conversion must still succeed on the COM objects underneath. If
                // object1 fails, object2 is never unwrapped and no COM call is made.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object1.ComRadObject;
                v2 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // Arguments keep the public order. Nothing here checks whether object1 and object2
                // are the same line, so the COM method decides how to handle that case.
                oComobject_op_Relation2d = ComRadObject.AddColinear(v1, v2, guaranteed_ok);
                
                // The same null-result rule as in AddChamfer applies: a missing wrapper is turned
                // into RAD2dNullReturned and passed through the catch.
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // HandleRADError receives the original exception together with a message naming
                // this method, so COM failures and null results are reported the same way.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddColinear." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddColinear");
            }
            
            // This is null whenever any step failed and HandleRADError returned instead of
            // throwing.
            return op_Relation2d;
        }

        
        /// <summary>
        /// The function AddConcentric adds concentric relation between object1 and
        /// object2 i.e. object1 and object2 will always be concentric, and returns an added Relation2d object.
        /// </summary>	
        /// <param name="object1">The relation wants to add for. It may be Circle2d, Arc2d, Ellipse2d, EllipticalArc2d object.</param>		
        /// <param name="object2">The relation wants to add for. It may be Circle2d, Arc2d, Ellipse2d, EllipticalArc2d object.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>
        public Relation2d AddConcentric(DrawingObjectBase object1, DrawingObjectBase object2, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddConcentric", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object input1 = null;
            
            object input2 = null;
            
            try
            {
                // The check compares exact runtime types, so a subclass of one of the four curve
                // wrappers does not pass. Each argument is tested on its own against the four
                // types. For example, Circle2d with Arc2d passes, but Line2d with Circle2d does
                // not. A null argument makes GetType throw NullReferenceException inside the try,
                // and that goes to HandleRADError.
                if ( ( (object1.GetType() == typeof(Circle2d)) || (object1.GetType() == typeof(Arc2d)) ||
                       (object1.GetType() == typeof(Ellipse2d)) || (object1.GetType() == typeof(EllipticalArc2d)) )
                      &&
                     ( (object2.GetType() == typeof(Circle2d)) || (object2.GetType() == typeof(Arc2d)) ||
                       (object2.GetType() == typeof(Ellipse2d)) || (object2.GetType() == typeof(EllipticalArc2d)) ) 
                   )
                 {
                    // Both arguments are passed as plain object, with no interop cast, because the
                    // COM method accepts any of the four curve kinds. The local type check above
                    // is the only filter.
                    input1 = object1.ComRadObject;

                    input2 = object2.ComRadObject;

                    // guaranteed_ok is forwarded unchanged. The COM method receives the two curves
                    // in the same order as the public parameters.
                    Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = ComRadObject.AddConcentric(input1, input2, guaranteed_ok);

                    op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                    if( op_Relation2d == null )
                    {
                        throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                    }
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // Failures that happen after the type check passed land here, including a null
                // wrapper from the cache.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddConcentric." );
            }
            
            // If the type check failed, no COM call was made, nothing was thrown and
            // HandleRADError was not called. The log records a null return, and the caller simply
            // receives null.
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddConcentric");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddDistanceAlong constrains the sketching2d objects parameter
        /// with an operator to the value specified in operand paramaeter.
        /// </summary>	
        /// <param name="objBSpCurve">BSpline curve account for</param>		
        /// <param name="index">One dimensional index indicates which parameter of this object to limit.
        /// If this relation is for ObjectFirstPointReference or ObjectLastPointReference as indexConstant,
        /// then the actual index is the knot index of this end point. Begin and last knots are ignored.</param>		
        /// <param name="objDrawing">The object the DistanceAlong reference to.
        /// If IsSecondPointReference is false, then this is no need to specify.</param>		
        /// <param name="indexConstant">Specifies the index constant</param>		
        /// <param name="distance">The value of relation.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations.One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved.Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.DistanceAlongRelation2d that contains information
        /// about the added relationship</returns>
        public DistanceAlongRelation2d AddDistanceAlong(BSplineCurve2d objBSpCurve , int index , DrawingObjectBase objDrawing , DistanceAlongIndexConstants indexConstant , double distance , bool guaranteed_ok )
        {
            // The result is declared before the logging snapshot. It stays null unless the whole
            // try block succeeds.
            DistanceAlongRelation2d op_DistanceAlongRelation2d = null;
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddDistanceAlong", this, 7);
                m_log.LogParameter("In", objBSpCurve);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", objDrawing);
                // The enum is logged with its runtime type name and its symbolic name, so the log
                // shows the named constant that was passed.
                m_log.LogParameter("In", indexConstant.GetType().ToString(), indexConstant.ToString());
                m_log.LogParameter("In", "System.Double", distance.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d input1 = null;
            object input2 = null;
            
            try
            {
                // The drawing object is unwrapped before the curve, so when both arguments are bad
                // the first failure concerns objDrawing. It is passed untyped, while the curve
                // goes through the runtime-bound conversion to the interop BSplineCurve2d
                // interface.
                input2 = objDrawing.ComRadObject;
                input1 = (Valnovex.RAD2D.Interop.RAD2D.BSplineCurve2d)(dynamic)objBSpCurve.ComRadObject;
                
                 Valnovex.RAD2D.Interop.RAD2D.DistanceAlongRelation2d oComobject_op_DistanceAlongRelation2d = null;
                
                // index, indexConstant, distance and guaranteed_ok are forwarded unchanged. How a
                // knot index is read for the end-point constants is left to the COM method.
                oComobject_op_DistanceAlongRelation2d = ComRadObject.AddDistanceAlong(input1, index, input2, (Valnovex.RAD2D.Interop.RAD2D.DistanceAlongIndexConstants)indexConstant, distance, guaranteed_ok);
                
                // The cache result is cast directly to the DistanceAlongRelation2d wrapper instead
                // of going through GetRelation2d, which only yields the general relation type. A
                // wrapper of another type raises InvalidCastException inside the try.
                op_DistanceAlongRelation2d = (DistanceAlongRelation2d)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComobject_op_DistanceAlongRelation2d));
                if( op_DistanceAlongRelation2d == null )
                {
                    // This message names the method itself, and HandleRADError later adds its own
                    // method message when it handles the exception.
                    throw new RAD2dNullReturned("Error in Relations2d.AddDistanceAlong : Could not return a valid DistanceAlongRelation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                HandleRADError( eCOMExcep, "Error in Relations2d.AddDistanceAlong." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_DistanceAlongRelation2d);
                m_log.LogFunctionEnd("Relations2d.AddDistanceAlong");
            }
            
            // The caller receives the specific relation wrapper, or null if a failure was handled
            // without rethrowing.
            return op_DistanceAlongRelation2d;
        }
        
        
        /// <summary>
        /// The function AddEqual adds equal relation between object1 and object2 i.e.
        /// radius of circle1 and radius of circle2 have to be always equal.
        /// </summary>	
        /// <param name="object1">The first object of relation. It may be Circle2d, Arc2d, Ellipse2d,
        /// EllipticalArc2d or Line2d type.</param>		
        /// <param name="object2">The second object of relation. It must be of the same type as object1.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddEqual(DrawingObjectBase object1, DrawingObjectBase object2, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddEqual", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object input1 = null;
            
            object input2 = null;
            
            try
            {
                // Both arguments must share one of five exact runtime types. The types are checked
                // as pairs, so Circle2d with Arc2d fails here even though AddConcentric accepts
                // that mix. Two Line2d wrappers pass, and so do two Ellipse2d wrappers. A subclass
                // instance never matches, because GetType is compared for equality, not
                // assignability.
                if ((object1.GetType() == typeof(Circle2d) && object2.GetType() == typeof(Circle2d)) ||
                    (object1.GetType() == typeof(Ellipse2d) && object2.GetType() == typeof(Ellipse2d)) ||
                    (object1.GetType() == typeof(Arc2d) && object2.GetType() == typeof(Arc2d)) ||
                    (object1.GetType() == typeof(EllipticalArc2d) && object2.GetType() == typeof(EllipticalArc2d)) ||
                    (object1.GetType() == typeof(Line2d) && object2.GetType() == typeof(Line2d))
                    )
                {
                    // The pair is passed untyped because the COM method takes any of the five
                    // kinds. The type check above is the only filter.
                    input1 = object1.ComRadObject;
                    input2 = object2.ComRadObject;

                    // guaranteed_ok is forwarded unchanged. The COM side decides how the equality
                    // applies to the given kind.
                    Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = ComRadObject.AddEqual(input1, input2, guaranteed_ok);

                    op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                    if( op_Relation2d == null )
                    {
                        throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                    }
                }
            }
            catch(System.Exception eCOMExcep)
            {
                HandleRADError( eCOMExcep, "Error in Relations2d.AddEqual." );
            }

            // A pair that failed the type check reaches this point with no error and a null
            // result, and the log shows that null.
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddEqual");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddFillet adds a fillet relation between two arcs,
        /// line and arc, or two lines.
        /// Returns an added Relation2d object. 
        /// </summary>
        /// <param name="object1">First member for which fillet constraint have to be added of 
        ///     type Valnovex.RAD2D.Arc2d or Valnovex.RAD2D.Line2d.</param>		
        /// <param name="Obj1KeypointIndex">Index of keypoint of the Object1 to which fillet will be applied.
        /// There are two possible values - One is 0 and two is 1.</param>		
        /// <param name="arc">Second member for which fillet constraint have to be added.</param>		
        /// <param name="ArcKeypointIndex">Index of keypoint of the Arc to which fillet will be applied.
        /// There are two possible values - First is 0 and second is 1.</param>		
        /// <param name="object2">Third member for which fillet constraint have to be added.</param>		
        /// <param name="Obj2KeypointIndex">Index of keypoint of the Object2 to which fillet will be applied.
        /// There are two possible values - 0 fillet will be applied on the start and 1 fillet will be applied
        /// on the end of object2.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>
        public Relation2d AddFillet(DrawingObjectBase object1, int Obj1KeypointIndex, Arc2d arc, int ArcKeypointIndex, DrawingObjectBase object2, int Obj2KeypointIndex, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddFillet", this, 8);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", Obj1KeypointIndex.ToString());
                m_log.LogParameter("In", arc);
                m_log.LogParameter("In", "System.Int32", ArcKeypointIndex.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Int32", Obj2KeypointIndex.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            // This stays null unless the COM call and the cache lookup both succeed.
            Relation2d op_Relation2d = null;
            
            object v1 = null;
            
            object v2 = null;
            
            // v2 holds object2 and v3 holds the arc. The COM call below passes v3 before v2, so
            // the argument order still matches the public signature: object1, arc, object2.
            Valnovex.RAD2D.Interop.RAD2D.Arc2d v3 = null;
            
            try
            {
                // object1 and object2 are passed untyped because each may be an arc or a line. The
                // middle member must be an arc and goes through the runtime-bound conversion,
                // which fails inside the try for any other COM object.
                v1 = object1.ComRadObject;
                v2 = object2.ComRadObject;
                v3 = (Valnovex.RAD2D.Interop.RAD2D.Arc2d)(dynamic)arc.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // Each keypoint index follows its own object in the argument list. The 0 or 1
                // values in the summary are not checked here, so the COM method handles any other
                // value.
                oComobject_op_Relation2d = ComRadObject.AddFillet(v1, Obj1KeypointIndex, v3, ArcKeypointIndex, v2, Obj2KeypointIndex, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // A failed arc conversion, a COM failure or a null wrapper all arrive here with
                // the fillet message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddFillet." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddFillet");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
       /// The function AddFix fixes the whole element, and returns an added Relation2d object.
       /// If you fix a whole element, you cannot change it by the Move or Scale methods.
       /// </summary>	
       /// <param name="Object">Object of type Valnovex.RAD2D.DrawingObjectBase to which fix relation have to be added.</param>		
       /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
       /// guarantee the relation in case the added relation conflics with
       /// existing relations. One relation may be removed if necessary for
       /// succeeding. The relation may also be modified into another type if
       /// the conflict cannot be solved. Generally this should be false due to
       /// this exposure of DLL requires NET Framework 4.5.</param>		
       /// <returns>On successful completion, it returns the newly added relationship
       /// object of type Valnovex.RAD2D.Relation2d that contains information
       /// about the added relationship</returns>        
        public Relation2d AddFix(DrawingObjectBase Object, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddFix", this, 3);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object input1 = null;
            
            
            try
            {
                // Any drawing object is accepted. The only local step is unwrapping it, and a null
                // Object fails here with NullReferenceException inside the try.
                input1 = Object.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;

                // guaranteed_ok is forwarded unchanged. Whether a kind of object can be fixed is
                // decided by the COM method.
                oComobject_op_Relation2d = ComRadObject.AddFix(input1, guaranteed_ok);

                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // This uses the same error routing as the other Add methods, with the fix message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddFix." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddFix");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddFixOnKeypoint fixes the specified keypoint of the
        /// element, Keypoint of an element is as follows:
        /// Start point of the Line : 0  ,endpoint of the Line : 1.
        /// Start point of the Arc : 2  ,endpoint of the Arc : 3.
        /// Center point of the Arc : 4.
        /// and returns an added Relation2d object
        /// </summary>
        /// <param name="Object">Object of type Valnovex.RAD2D.DrawingObjectBase to which FixOnKeypoint relation have to be added.</param>		
        /// <param name="KeypointIndex">The index of the keypoint we want to fix.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship</returns>
        public Relation2d AddFixOnKeypoint(DrawingObjectBase Object, int KeypointIndex , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddFixOnKeypoint", this, 4);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.Int32", KeypointIndex.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object input1 = null;
            
            
            try
            {
                // The object is passed untyped because keypoints exist on several kinds of
                // element.
                input1 = Object.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;

                // KeypointIndex is forwarded without a range check. An index that does not fit the
                // object's kind, such as an arc index on a line, is reported, if at all, by the
                // COM call and then passed to HandleRADError.
                oComobject_op_Relation2d = ComRadObject.AddFixOnKeypoint(input1, KeypointIndex, guaranteed_ok);

                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // Rejected keypoints, COM failures and null wrappers all come through here.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddFixOnKeypoint." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddFixOnKeypoint");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddHorizontal adds a horizontal relation on the line,
        /// and returns an added Relation2d object.
        /// </summary>
        /// <param name="Object">Object of type Valnovex.RAD2D.Line2d for which horizontal constraint have to be added.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddHorizontal(Line2d Object, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddHorizontal", this, 3);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            try
            {
                // This is the same run-time conversion as in AddParallel and AddVertical: only a
                // COM line passes, and anything else fails inside the try before the COM call.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)Object.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // guaranteed_ok is the only other argument. A line with no conflicting relation
                // needs no guarantee.
                oComobject_op_Relation2d = ComRadObject.AddHorizontal(v1, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Failures are routed as in the other Add methods, with the horizontal message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddHorizontal." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddHorizontal");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
       /// The function AddHorizontalAlign adds a horizontal align relation on two
       /// keypoints of elements, and returns an added Relation2d object
       /// </summary>
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which horizontal align relation have to be added.</param>		
        /// <param name="index1">The index of keypoint from which need to add horizontal align relation to second object.
        /// keypoint indexes: 0 is start of the line , 1 is end of the line, , 2 is start of the arc,
        /// 3 is end of the arc and 4 is center of the arc.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which horizontal align relation have to be added.</param>		
        /// <param name="index2">The index of keypoint for which horizontal align relation have to be added to
        /// first object.
        /// KEYPOINT INDEXES: 0 is start of the line , 1 is end of the line , 2 is start of the arc,
        /// 3 is end of the arc and 4 is center of the arc.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship  
        /// </returns>
        public Relation2d AddHorizontalAlign(DrawingObjectBase object1, int index1 , DrawingObjectBase object2 , int index2 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddHorizontalAlign", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", index1.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Int32", index2.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
           
            object input1 = null;
            object input2 = null;
            
            try
            {
                // Both objects are passed untyped because lines and arcs are both allowed. Nothing
                // checks that the indices fit the object kinds.
                input1 = object1.ComRadObject;
                input2 = object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;

                // Each index pairs with the object before it: index1 picks a point on object1 and
                // index2 a point on object2. For example, aligning a line's start with an arc's
                // center passes object1, 0, object2, 4.
                oComobject_op_Relation2d = ComRadObject.AddHorizontalAlign(input1, index1, input2, index2, guaranteed_ok);

                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // Invalid keypoints are reported here only if the COM method raises an error for
                // them.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddHorizontalAlign." );
            }
            
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddHorizontalAlign");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddIntersection adds intersection relation
        /// between object1 and object2 in order to and returns an added Relation2d object.
        /// 1. if you set Object2 to nothing, object3 must be an Arc2d,
        /// and intersection will be applied at one of the end points of these two objects.
        /// 2. Object2 must not be equal to object3.
        /// 3. Among three types of objects, One type of arc or
        /// the combination of two of those types is needed.
        /// </summary>
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which intersection relation have to be added.</param>		
        /// <param name="index">The index where the intersection is applied.
        /// INDEX: 0 indicate the start point of object1 will be intersected, 1 indicate the end.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which intersection relation have to be added.
        /// RAD may set this parameter to Nothing when index is 0 or 1 and object3 is an arc.</param>		
        /// <param name="object3">Third object of type Valnovex.RAD2D.DrawingObjectBase. Object3 must not be equal to Object2.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship.</returns>		
        public Relation2d AddIntersection(DrawingObjectBase object1, int index , DrawingObjectBase object2 , DrawingObjectBase object3 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddIntersection", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", object3);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object input1 = null;
            object input2 = null;
            object input3 = null;
            
            try
            {
                // All three objects are unwrapped before the COM call, in argument order. The
                // rules in the summary, that object2 differs from object3 and that an arc is
                // present, are not checked here and are left to the COM method.
                input1 = object1.ComRadObject;
                input2 = object2.ComRadObject;
                input3 = object3.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;

                // The argument order is object1, index, object2, object3, guaranteed_ok. The
                // single index applies to object1, where 0 is its start and 1 its end.
                oComobject_op_Relation2d = ComRadObject.AddIntersection(input1, index, input2, input3, guaranteed_ok);

                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // Rejections by the COM method arrive here with the intersection message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddIntersection." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddIntersection");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
       /// The function AddKeypoint makes the two keypoints which may be any keypoint of
       /// the line arc or ellipse, to meet. And returns an added Relation2d object.
       /// </summary>	
       /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which keypoint relation have to be added.</param>		
       /// <param name="index1">The index of keypoint from which  keypoint relation have to be added to second object.
       /// Keypoint enum
       /// 0  -  LINE_GEOM_ORIGIN
       /// 1  -  LINE_GEOM_END
       /// 2  -  ARC_GEOM_ORIGIN
       /// 3  -  ARC_GEOM_END
       /// 4  -  ARC_GEOM_CENTER
       /// 5  -  ELLIPSE_GEOM_MINOR_ORIGIN
       /// 6  -  ELLIPSE_GEOM_MINOR_END
       /// 7  -  ELLIPSE_GEOM_MAJOR_ORIGIN
       /// 8  -  ELLIPSE_GEOM_MAJOR_END
       /// 9  -  ELLIPSE_GEOM_CENTER
       /// 10  -  OTHER_POINT - This may be useful when an object needs to be constrained on an intermediate point.
       /// For example, this is useful during constraining a pipe to be connected to a flange when
       /// pipe is not perpendicular to flange.</param>		
       /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which keypoint relation have to be added.</param>		
       /// <param name="index2">The index of keypoint of second object for which keypoint relation have to be added to the first object
       /// of keypoint object is as follows:
       /// 0  -  LINE_GEOM_ORIGIN
       /// 1  -  LINE_GEOM_END
       /// 2  -  ARC_GEOM_ORIGIN
       /// 3  -  ARC_GEOM_END
       /// 4  -  ARC_GEOM_CENTER
       /// 5  -  ELLIPSE_GEOM_MINOR_ORIGIN
       /// 6  -  ELLIPSE_GEOM_MINOR_END
       /// 7  -  ELLIPSE_GEOM_MAJOR_ORIGIN
       /// 8  -  ELLIPSE_GEOM_MAJOR_END
       /// 9  -  ELLIPSE_GEOM_CENTER
       /// 10  -  OTHER_POINT - This may be useful when an object needs to be constrained on an intermediate point.
       /// For example, this is useful during constraining a pipe to be connected to a flange when
       /// pipe is not perpendicular to flange.
       /// </param>		
       /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
       /// guarantee the relation in case the added relation conflics with
       /// existing relations. One relation may be removed if necessary for
       /// succeeding. The relation may also be modified into another type if
       /// the conflict cannot be solved. Generally this should be false due to
       /// this exposure of DLL requires NET Framework 4.5.</param>		
       /// <returns>On successful completion, it returns the newly added relationship
       /// object of type Valnovex.RAD2D.Relation2d that contains information
       /// about the added relationship</returns>        
        public Relation2d AddKeypoint(DrawingObjectBase object1, int index1 , DrawingObjectBase object2 , int index2 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddKeypoint", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", index1.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Int32", index2.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            
            object input1 = null;
            object input2 = null;

            try
            {
                // Both objects are passed untyped because keypoints of lines, arcs and ellipses
                // are all allowed. The meaning of index1 and index2 depends on each object's kind,
                // and no index is checked against that kind here.
                input1 = object1.ComRadObject;
                input2 = object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;

                // For example, joining the end of a line to the start of an arc passes object1 as
                // the line, index1 as 1, object2 as the arc and index2 as 2.
                oComobject_op_Relation2d = ComRadObject.AddKeypoint(input1, index1, input2, index2, guaranteed_ok);

                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
            }
            catch(System.Exception eCOMExcep)
            {
                // An index that does not fit its object is reported here, if the COM method
                // rejects it.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddKeypoint." );
            }
            
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddKeypoint");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddOffset adds an offset relation between two
        /// objects, and returns an added OffsetRelation2d object.
        /// </summary>	
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which offset relation have to be added.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase
        /// for which offset relation have to be added.Object2 should not be equal to Object1.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.OffsetRelation2d that contains information
        /// about the added relationship.</returns>		
        public OffsetRelation2d AddOffset(DrawingObjectBase object1, DrawingObjectBase object2, bool guaranteed_ok)
        {
            // The result is declared before the logging snapshot, and it stays null unless every
            // step in the try succeeds.
            OffsetRelation2d op_OffsetRelation2d = null;
            
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddOffset", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            object v1 = null;
            
            object v2 = null;
            
            try
            {
                // Both objects are passed untyped. Nothing here checks that they differ, so that
                // rule is left to the COM method.
                v1 = object1.ComRadObject;
                v2 = object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.OffsetRelation2d oComobject_op_OffsetRelation2d = null;
                
                // The COM result is converted through object to the interop OffsetRelation2d
                // interface. For a COM object this explicit cast asks for the interface at run
                // time, so a result of another kind throws InvalidCastException inside the try.
                oComobject_op_OffsetRelation2d = (Valnovex.RAD2D.Interop.RAD2D.OffsetRelation2d)(object)ComRadObject.AddOffset(v1, v2, guaranteed_ok);
                
                // The cached wrapper is cast to the OffsetRelation2d wrapper type, following the
                // same pattern as AddDistanceAlong.
                op_OffsetRelation2d = (OffsetRelation2d)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComobject_op_OffsetRelation2d));
                if( op_OffsetRelation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid OffsetRelation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Cast failures, COM failures and a null wrapper all arrive here with the offset
                // message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddOffset." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_OffsetRelation2d);
                m_log.LogFunctionEnd("Relations2d.AddOffset");
            }
            
            return op_OffsetRelation2d;
        }
        
        
        /// <summary>
       /// The function AddOffsetWithHint adds an offsetWithHint relation between
       /// three objects in order, and returns an added OffsetWithHintRelation2d object.
       /// Hint must not be object1 or object2.
       /// </summary>	
       /// <param name="object1">The start-point-side line's object.</param>		
       /// <param name="object2">The end-point-side line's object.</param>		
       /// <param name="object3">The line's object to control the relative position of three lines.</param>		
       /// <param name="index">The index of keypoint of hint. If 0,
       /// object3 will be attached to object2 and near (along) object1. If 1,
       /// object3 will be attached to object1 and near (along) object2.</param>		
       /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
       /// guarantee the relation in case the added relation conflics with
       /// existing relations. One relation may be removed if necessary for
       /// succeeding. The relation may also be modified into another type if
       /// the conflict cannot be solved. Generally this should be false due to
       /// this exposure of DLL requires NET Framework 4.5.</param>		
       /// <returns>On successful completion, it returns the newly added relationship
       /// object of type Valnovex.RAD2D.OffsetWithHintRelation2d that contains information
       /// about the added relationship</returns>        
        public OffsetWithHintRelation2d AddOffsetWithHint(DrawingObjectBase object1 , DrawingObjectBase object2 , DrawingObjectBase object3 , int index , bool guaranteed_ok)
        {
            // This stays null unless the cache lookup in the try completes.
            OffsetWithHintRelation2d op_OffsetWithHintRelation2d = null;
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddOffsetWithHint", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", object3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            object input1 = null;
            object input2 = null;
            object input3 = null;

            try
            {
                // The objects are unwrapped in argument order. object3 is the hint, and its
                // keypoint is chosen by index, where 0 attaches it to object2 and 1 attaches it to
                // object1.
                input1 = object1.ComRadObject;
                input2 = object2.ComRadObject;
                input3 = object3.ComRadObject;

            // The result is converted through object to the interop interface, as in AddOffset, so
            // a result of another kind throws InvalidCastException inside the try.
            Valnovex.RAD2D.Interop.RAD2D.OffsetWithHintRelation2d oComobject_op_OffsetWithHintRelation2d = (Valnovex.RAD2D.Interop.RAD2D.OffsetWithHintRelation2d)
                (object)ComRadObject.AddOffsetWithHint(input1, input2, input3, index, guaranteed_ok);

                // Whatever the cache returns for this COM object, including null, is what the
                // caller receives. Only exceptions are passed to HandleRADError.
                op_OffsetWithHintRelation2d = (OffsetWithHintRelation2d)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComobject_op_OffsetWithHintRelation2d));
            }
            catch (System.Exception eCOMExcep)
            {
                // Conversion and COM failures land here with the offset-with-hint message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddOffsetWithHint." );
            }
            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_OffsetWithHintRelation2d);
                m_log.LogFunctionEnd("Relations2d.AddOffsetWithHint");
            }
            return op_OffsetWithHintRelation2d;
        }
        
        
        /// <summary>
        /// The function AddParallel adds parallel relation between object1 and
        /// object2 and returns an added Relation2d object.
        /// </summary>	
        /// <param name="object1">First object of type Valnovex.RAD2D.Line2d for which parallel constraint have to be added.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.Line2d for which parallel constraint have to be added.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddParallel(Line2d object1, Line2d object2, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddParallel", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            Valnovex.RAD2D.Interop.RAD2D.Line2d v2 = null;
            
            try
            {
                // Both lines go through the runtime-bound conversion. If object1 fails, object2 is
                // never unwrapped and no relation is added.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object1.ComRadObject;
                v2 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // guaranteed_ok is forwarded unchanged. Nothing here checks whether the lines are
                // already parallel or are the same line.
                oComobject_op_Relation2d = ComRadObject.AddParallel(v1, v2, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // This uses the same error routing as the other line-only methods.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddParallel." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddParallel");
            }
            
            return op_Relation2d;
        }

        /// <summary>
        /// The function AddPerpendicular adds perpendicular relation between object1 and
        /// object2 and returns an added Relation2d object.
        /// </summary>	
        /// <param name="pLine">First object of type Valnovex.RAD2D.Line2d for which perpendicular relation have to be added.</param>		
        /// <param name="object1">Second object of type Valnovex.RAD2D.DrawingObjectBase for which perpendicular relation have to be added.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddPerpendicular(Line2d pLine, DrawingObjectBase object1, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddPerpendicular", this, 4);
                m_log.LogParameter("In", pLine);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            object v2 = null;
            
            try
            {
                // The first member must convert to an interop line. The second is passed untyped,
                // so it may be any drawing object the COM method accepts.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)pLine.ComRadObject;
                v2 = object1.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // The line goes first and the other object second, matching the public parameter
                // order.
                oComobject_op_Relation2d = ComRadObject.AddPerpendicular(v1, v2, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Failures are reported with the perpendicular message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddPerpendicular." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddPerpendicular");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddPointOn adds a point on relation between Object1 and Objevt2,
        /// and returns an added Relation2d object.
        /// </summary>
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which keypoint relation have to be added.</param>		
        /// <param name="index">The index of keypoint for which keypoint relation have to be added to
        /// 2nd object.
        /// of index as follows:
        /// 0  -  LINE_GEOM_ORIGIN
        /// 1  -  LINE_GEOM_END
        /// 2  -  ARC_GEOM_ORIGIN
        /// 3  -  ARC_GEOM_END
        /// 4  -  ARC_GEOM_CENTER
        /// 5  -  ELLIPSE_GEOM_MINOR_ORIGIN
        /// 6  -  ELLIPSE_GEOM_MINOR_END
        /// 7  -  ELLIPSE_GEOM_MAJOR_ORIGIN
        /// 8  -  ELLIPSE_GEOM_MAJOR_END
        /// 9  -  ELLIPSE_GEOM_CENTER
        /// 10  -  OTHER_POINT - This may be useful when an object needs to be constrained on an intermediate point.
        /// For example, this is useful during constraining a pipe to be connected to a flange when
        /// pipe is not perpendicular to flange.
        /// </param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which keypoint relation have to be added.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship</returns>
        public Relation2d AddPointOn(DrawingObjectBase object1, int index , DrawingObjectBase object2 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddPointOn", this, 5);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            
            object v1 = null;
            
            object v2 = null;
            
            try
            {
                // Both objects are passed untyped. Only object1 carries a keypoint index.
                v1 = object1.ComRadObject;
                v2 = object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // The argument order is object1, its keypoint index, object2, guaranteed_ok. The
                // index is not checked against object1's kind here.
                oComobject_op_Relation2d = ComRadObject.AddPointOn(v1, index, v2, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Rejected combinations of object and index arrive here when the COM method raises
                // an error.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddPointOn." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddPointOn");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddSet adds set relation between elements in the array and
        /// sets values of them into values of the first element.
        /// </summary>
        /// <param name="objectArray">The objects to add set relation to.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>	
        public Relation2d AddSet(System.Collections.ObjectModel.Collection<DrawingObjectBase> objectArray)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddSet", this, 2);
                m_log.LogParameter<DrawingObjectBase>("In", objectArray);
                
            }
            
            Relation2d op_Relation2d = null;
            
            // The array is sized from Count before the try, so a null collection throws
            // NullReferenceException here, and that exception does not pass through
            // HandleRADError. An empty collection gives a zero-length array.
            object[] v1 = new object[objectArray.Count];
            
            // itemp serves both as the write position and, after the loop, as the number of
            // entries filled.
            int itemp = 0;
            try
            {
                foreach (var obj in objectArray)
                {
                    // Elements are copied in enumeration order, so the collection's first element
                    // becomes the first array entry, which is the element whose values the others
                    // take. A null element throws inside the try and stops the copy before any COM
                    // call.
                    v1[itemp++] = obj.ComRadObject;
                }
                
                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // The count and the array, boxed as one object, are passed together. After a full
                // loop itemp equals objectArray.Count: three objects give 3 and a three-entry
                // array, and an empty collection gives 0 and an empty array. This method has no
                // guaranteed_ok flag to forward.
                oComobject_op_Relation2d = ComRadObject.AddSet(itemp, (object)v1);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Both element unwrapping failures and COM failures come here with the set
                // message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddSet." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddSet");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddSymmetric adds symmetric Relation2d between two object.
        /// </summary>	
        /// <param name="pLine">First object of type Valnovex.RAD2D.Line2d for which symmetric relation have to be added.</param>		
        /// <param name="object1">Second object of type Valnovex.RAD2D.DrawingObjectBase for which symmetric relation have to be added.</param>		
        /// <param name="object2">Third object of type Valnovex.RAD2D.DrawingObjectBase for which symmetric relation have to be added.
        /// The type of the object2 should be same as Object1.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship</returns>
        public Relation2d AddSymmetric(Line2d pLine, DrawingObjectBase object1 , DrawingObjectBase object2 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddSymmetric", this, 5);
                m_log.LogParameter("In", pLine);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            object v2 = null;
            
            object v3 = null;
            
            
            try
            {
                // Only the two symmetric members are compared, by exact runtime type. The axis
                // pLine is not part of the check. If the types differ, nothing is added, no error
                // is raised and the method returns null. A null object1 or object2 makes GetType
                // throw inside the try.
                if (object1.GetType() == object2.GetType())
                {
                    // The axis is converted at run time to the interop line interface, while the
                    // two members are passed untyped. A non-line axis fails here, before the
                    // members are unwrapped.
                    v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)pLine.ComRadObject;
                    v2 = object1.ComRadObject;
                    v3 = object2.ComRadObject;
                    
                    Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                    
                    // The argument order is axis, first member, second member, guaranteed_ok.
                    oComobject_op_Relation2d = ComRadObject.AddSymmetric(v1, v2, v3, guaranteed_ok);
                    
                    op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                    if( op_Relation2d == null )
                    {
                        throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                    }
                    
                }
            }
            catch (System.Exception eCOMExcep)
            {
                // Only calls that passed the type check can reach this handler, through
                // conversion, COM or null-wrapper failures.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddSymmetric." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddSymmetric");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
        /// The function AddTangent adds tangent relation beween object1 ans object2
        /// such that object2 becomes tangent and returns the added Relation2d object.
        /// </summary>		
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which tangent relation have to be added.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which tangent relation have to be added.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relation object of type
        /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddTangent(DrawingObjectBase object1, DrawingObjectBase object2, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddTangent", this, 4);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            object v1 = null;
            
            object v2 = null;
            
            try
            {
                // There is no local type check. Any pair of drawing objects is forwarded, so a
                // pair that cannot be tangent is rejected, if at all, by the COM call.
                v1 = object1.ComRadObject;
                v2 = object2.ComRadObject;
                
                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // The argument order follows the summary: object2 is the member that becomes
                // tangent, and it stays second.
                oComobject_op_Relation2d = ComRadObject.AddTangent(v1, v2, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Failures are routed as in the other Add methods, with the tangent message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddTangent." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddTangent");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
       /// The function AddVertical adds vertical relation to line and
       /// returns an added Relation2d object.
       /// </summary>	
       /// <param name="Object">Object of type Valnovex.RAD2D.Line2d for which vertical constraint have to be added.</param>		
       /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
       /// guarantee the relation in case the added relation conflics with
       /// existing relations. One relation may be removed if necessary for
       /// succeeding. The relation may also be modified into another type if
       /// the conflict cannot be solved. Generally this should be false due to
       /// this exposure of DLL requires NET Framework 4.5.</param>		
       /// <returns>On successful completion, it returns the newly added relation object of type
       /// Valnovex.RAD2D.Relation2d.</returns>        
        public Relation2d AddVertical(Line2d Object, bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddVertical", this, 3);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            Valnovex.RAD2D.Interop.RAD2D.Line2d v1 = null;
            
            try
            {
                // This is the same runtime-bound line conversion as in AddHorizontal, and only a
                // COM line passes.
                v1 = (Valnovex.RAD2D.Interop.RAD2D.Line2d)(dynamic)Object.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // guaranteed_ok is forwarded unchanged alongside the single line.
                oComobject_op_Relation2d = ComRadObject.AddVertical(v1, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            catch (System.Exception eCOMExcep)
            {
                // Conversion, COM and null-wrapper failures arrive here with the vertical message.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddVertical." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddVertical");
            }
            
            return op_Relation2d;
        }
        
        
        /// <summary>
       /// The function AddVerticalAlign adds vertical align relation to two keypoint of elements,
       /// and returns an added Relation2d object.
       /// </summary>
        /// <param name="object1">First object of type Valnovex.RAD2D.DrawingObjectBase for which vertical align relation have to be added.</param>		
        /// <param name="index1">The index of keypoint from which vertical align relation have to be added to second object.
        /// KEYPOINT INDEXES: 0 is start of the line, 1 is end of the line, 2 is start of the arc,
        /// 3 is end of the arc and 4 is center of the arc.</param>		
        /// <param name="object2">Second object of type Valnovex.RAD2D.DrawingObjectBase for which vertical align relation have to be added.</param>		
        /// <param name="index2">The index of keypoint for which vertical align relation have to be added to
        /// first object.
        /// KEYPOINT INDEXES: 0 is start of the line, 1 is end of the line,2 is start of the arc,
        /// 3 is end of the arc and 4 is center of the arc.</param>		
        /// <param name="guaranteed_ok">If this flag is true, the theRelations2d collection will
        /// guarantee the relation in case the added relation conflics with
        /// existing relations. One relation may be removed if necessary for
        /// succeeding. The relation may also be modified into another type if
        /// the conflict cannot be solved. Generally this should be false due to
        /// this exposure of DLL requires NET Framework 4.5.</param>		
        /// <returns>On successful completion, it returns the newly added relationship
        /// object of type Valnovex.RAD2D.Relation2d that contains information
        /// about the added relationship.</returns>		
        public Relation2d AddVerticalAlign(DrawingObjectBase object1, int index1 , DrawingObjectBase object2 , int index2 , bool guaranteed_ok)
        {
            Boolean bIsLogging = m_bIsLogging;
            if(bIsLogging)
            {
                m_log.LogFunctionStart("Relations2d.AddVerticalAlign", this, 6);
                m_log.LogParameter("In", object1);
                m_log.LogParameter("In", "System.Int32", index1.ToString());
                m_log.LogParameter("In", object2);
                m_log.LogParameter("In", "System.Int32", index2.ToString());
                m_log.LogParameter("In", "System.Boolean", guaranteed_ok.ToString());
            }
            
            Relation2d op_Relation2d = null;
            
            object v1 = null;
            
            object v2 = null;
            
            try
            {
                // Both objects are passed untyped, and their indices are not checked here.
                v1 = object1.ComRadObject;
                v2 = object2.ComRadObject;

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComobject_op_Relation2d = null;
                
                // This mirrors AddHorizontalAlign with the same keypoint indexing. Each index goes
                // with the object before it, so a line end (1) aligned with an arc center (4)
                // passes object1, 1, object2, 4.
                oComobject_op_Relation2d = ComRadObject.AddVerticalAlign(v1, index1, v2, index2, guaranteed_ok);
                
                op_Relation2d = GetRelation2d(oComobject_op_Relation2d);
                if( op_Relation2d == null )
                {
                    throw new RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                }
                
            }
            
            catch (System.Exception eCOMExcep)
            {
                // Invalid keypoints are reported here only if the COM method raises an error for
                // them.
                HandleRADError( eCOMExcep, "Error in Relations2d.AddVerticalAlign." );
            }

            if(bIsLogging)
            {
                m_log.LogParameter("Return", op_Relation2d);
                m_log.LogFunctionEnd("Relations2d.AddVerticalAlign");
            }
            
            return op_Relation2d;
        }
        
    #endregion
    
    

    #region "Properties"
        
        /// <summary>
        /// Gets the top-level object representing the application.
        /// </summary>		
        /// <value>Type - Valnovex.RAD2D.WrapperApplication</value>
        public WrapperApplication Application
        {
            get 
            {
                // Both locals stay null if the COM read or the cache lookup fails.
                Object op_Application = null;
                WrapperApplication op_WrapperApplication = null;
                Boolean bIsLogging = m_bIsLogging;
                if(bIsLogging)
                {
                    m_log.LogFunctionStart("Relations2d.Application", this, 1);
                }
                
                try
                {
                    // The COM value is held as object and handed to the wrapper cache, which maps
                    // it to the WrapperApplication wrapper.
                    op_Application = ComRadObject.Application;

                    // The cast throws InvalidCastException inside the try if the cache returns a
                    // wrapper of another type.
                    op_WrapperApplication = (WrapperApplication)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(op_Application));
                    if( op_WrapperApplication == null )
                    {
                        throw new RAD2dNullReturned("Could not return a valid Application object", m_log);
                    }

                }
                catch (System.Exception eCOMExcep)
                {
                    // Every failure of this property, including a null wrapper, is reported with
                    // the same message.
                    HandleRADError(eCOMExcep, "Error in getting  Relations2d.Application value");
                }
                if(bIsLogging)
                {
                    m_log.LogParameter("Return", op_WrapperApplication);
                    m_log.LogFunctionEnd("Relations2d.Application");
                }
                // This is null whenever HandleRADError returns instead of throwing.
                return op_WrapperApplication;
            }
        }
        
        
        /// <summary>
        /// Gets the number of objects in the collection.
        /// </summary>		
        /// <value>Type - System.Int32</value>
        public int Count
        {
            get 
            {
                int op_Count = 0;
                Boolean bIsLogging = m_bIsLogging;
                if(bIsLogging)
                {
                    m_log.LogFunctionStart("Relations2d.Count", this, 1);
                }
                
                // The count is reset to zero before the try, so a handled failure reports 0. The
                // enumerator's MoveNext then treats that as an empty collection and stops.
                op_Count = 0;
                try
                {
                    // Each read goes to the COM collection, so the value reflects relations added
                    // or removed since the last read. Nothing is cached in the wrapper.
                    op_Count = ComRadObject.Count;
                }
                catch (System.Exception eCOMExcep)
                {
                    HandleRADError(eCOMExcep, "Error in getting  Relations2d.Count value");
                }
                if(bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", op_Count.ToString());
                    m_log.LogFunctionEnd("Relations2d.Count");
                }
                return op_Count;
            }
        }
        
        
        /// <summary>
        /// Gets the specified object from the collection.
        /// </summary>
        /// <param name="index">The index of the element to get.</param>		
        /// <returns>On successful completion, it returns the Relation2d object which is at the specified
        /// index of type Valnovex.RAD2D.Relation2d.</returns>		
        /// <value>Type - Valnovex.RAD2D.Relation2d</value>        
        public Relation2d this[int index]
        {
            get 
            {
                Relation2d op_Relationobject = null;
                Boolean bIsLogging = m_bIsLogging;
                if(bIsLogging)
                {
                    m_log.LogFunctionStart("Relations2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // The negative check sits outside the try, so RAD2dInvalidInput goes straight to
                // the caller rather than through HandleRADError. No upper bound is checked here:
                // an index at or past Count is left to the COM collection, and its failure reaches
                // HandleRADError through the catch.
                if (index < 0)
                {
                   throw new RAD2dInvalidInput("Relations2d.this, Index should be >= 0.", m_log);
                }
                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComRelationobj = null;
                // Wrapper indices are zero-based and the COM collection's are one-based. Index 0
                // reads COM item 1, and index Count minus 1 reads COM item Count.
                try
                {                   
                    //NOTE: For the C# client using the RAD2d wrapper every collection will be zero based.
                    oComRelationobj = ComRadObject[(index + 1)];
                    // A null COM item and a null wrapper produce the same message, so the log does
                    // not tell them apart.
                    if( null != oComRelationobj )
                    {
                        op_Relationobject = GetRelation2d(oComRelationobj);
                        if( op_Relationobject == null )
                        {
                            throw new RAD2dNullReturned("Relations2d.this[" + index.ToString()
                                            + "] failed to return a Relation2d Object.", m_log );
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Relations2d.this[" + index.ToString()
                                        + "] failed to return a Relation2d Object.", m_log );
                    }
                }
                catch (System.Exception eCOMExcep)
                {
                    // The handler message carries the requested index, which identifies the
                    // failing position when iterating.
                    HandleRADError(eCOMExcep, "Relations2d.this[" + index.ToString()
                                        + "] failed to return a Relation2d Object.");
                }

                if(bIsLogging)
                {
                    m_log.LogParameter("Return", op_Relationobject);
                    m_log.LogFunctionEnd("Relations2d.this");
                }
                // This is null whenever a failure inside the try was handled without rethrowing.
                return op_Relationobject;


            }
        }



        /// <summary>
        /// Gets the specified object from the collection.
        /// </summary>
        /// <param name="index">The name of the element to get.</param>		
        /// <returns>On successful completion, it returns the Relation2d object which has the specified
        /// name of type Valnovex.RAD2D.Relation2d.</returns>		
        /// <value>Type - Valnovex.RAD2D.Relation2d</value>        
        public Relation2d this[String index]
        {
            get 
            {
                Relation2d op_Relationobject = null;
                Boolean bIsLogging = m_bIsLogging;
                if(bIsLogging)
                {
                    m_log.LogFunctionStart("Relations2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                // As in the integer indexer, this input error is thrown outside the try and does
                // not pass through HandleRADError.
                if (index == null)
                {
                   throw new RAD2dInvalidInput("Relations2d.this, Index should not be null.", m_log);
                }

                Valnovex.RAD2D.Interop.RAD2D.Relation2d oComRelationobj = null;
                try
                {
                    // The name goes to the COM collection unchanged, with no index offset, and the
                    // COM side does the lookup.
                    oComRelationobj = ComRadObject[index];
                    if(null != oComRelationobj)
                    {
                        op_Relationobject = GetRelation2d(oComRelationobj);
                        if( op_Relationobject == null )
                        {
                            throw new RAD2dNullReturned("Relations2d.this[" + index.ToString()
                                            + "] failed to return a Relation2d Object.", m_log );
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Relations2d.this[" + index.ToString()
                                        + "] failed to return a Relation2d Object.", m_log );
                    }
                }
                catch (System.Exception eCOMExcep)
                {
                    // The handler message includes the requested name, so an unknown name can be
                    // identified in the report.
                    HandleRADError(eCOMExcep, "Relations2d.this[" + index.ToString()
                                        + "] failed to return a Relation2d Object.");
                }

                if(bIsLogging)
                {
                    m_log.LogParameter("Return", op_Relationobject);
                    m_log.LogFunctionEnd("Relations2d.this");
                }
                return op_Relationobject;


            }
        }
        
        
        /// <summary>
        /// Gets the direct parent object which owns this object.
        /// </summary>		
        /// <value>Type - Valnovex.RAD2D.RADObject</value>
        public override RADObject Parent
        {
            get 
            {
                Interop.RAD2D.Sheet op_Parent = null;
                Sheet op_WrapperSheet = null;
                Boolean bIsLogging = m_bIsLogging;
                if(bIsLogging)
                {
                    m_log.LogFunctionStart("Relations2d.Parent", this, 1);
                }
                op_Parent = null;
                op_WrapperSheet = null;
                try
                {
                    // The COM parent is typed as the interop Sheet, and its wrapper is cast to the
                    // Sheet wrapper. The property type widens it to RADObject only at the return.
                    op_Parent = ComRadObject.Parent;

                    op_WrapperSheet = (Sheet)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(op_Parent));
                    // A cached wrapper that is not a Sheet throws InvalidCastException on the cast
                    // above, and a missing one becomes RAD2dNullReturned. Both go to the catch.
                    if( op_WrapperSheet == null )
                    {
                        throw new RAD2dNullReturned("Could not return a valid Sheet object", m_log);
                    }

                }
                catch (System.Exception eCOMExcep)
                {
                    HandleRADError(eCOMExcep, "Error in getting  Relations2d.Parent value");
                }
                if(bIsLogging)
                {
                    m_log.LogParameter("Return", op_WrapperSheet);
                    m_log.LogFunctionEnd("Relations2d.Parent");
                }
                // Callers get the Sheet wrapper as RADObject, or null after a handled failure.
                return op_WrapperSheet;
            }
        }

        #endregion

        #region IEnumerable<Relation2d,Relations2d> Members

        /// <summary>
        /// Each call creates a new enumerator positioned before the first item, with null-item
        /// skipping left off.
        /// </summary>
        public IEnumerator<Relation2d> GetEnumerator()
        {
            return new RemotableEnumerator<Relation2d, Relations2d>(this);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same enumerator type, so both kinds of foreach walk
            // the collection the same way.
            return GetEnumerator();        }

        #endregion

        #region RemotableEnumerator for collection
       /// <summary>
       /// The enumerator derives from MarshalByRefObject, so a remoting client gets a proxy that
       /// calls back into this collection rather than a serialized copy. It holds only a position
       /// and a reference to the collection, and it fetches items one at a time through the
       /// zero-based integer indexer.
       /// </summary>
       private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
               where TItemClass : Relation2d
               where TItemCollectionClass : Relations2d
        {
            /// <summary>
            /// When this is true, MoveNext skips positions whose item comes back null.
            /// </summary>
            bool m_bCheckForNullElement;

            /// <summary>
            /// -1 means before the first item. Valid positions run from 0 to Count minus 1 and are
            /// passed straight to the zero-based indexer.
            /// </summary>
            int m_Index;

            TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an unlimited lease, so its proxy does
            /// not expire during a long iteration.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// studColl must not be null, because MoveNext reads its Count without checking. The
            /// position starts at -1, so the first MoveNext moves it to 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Each read of Current calls the indexer again, which reads from COM and goes
                // through the wrapper cache. Reading Current before the first MoveNext passes -1,
                // which the indexer rejects with RAD2dInvalidInput.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// After the collection reference is cleared, any later MoveNext or Current call throws
            /// NullReferenceException.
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
                    // The non-generic Current turns IndexOutOfRangeException into
                    // InvalidOperationException, the exception the IEnumerator contract uses for a
                    // bad position. Other exceptions from the indexer pass through unchanged.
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
                bool bResult = false;

                // Count is read on every call, so a collection emptied during iteration ends it at
                // the next step. With a Count of 0 the position is never advanced.
                if (m_CollectionInstance.Count == 0)
                    return bResult;

                // In this branch the position advances until the indexer returns a non-null item
                // or the position leaves the range 0 to Count minus 1. The result is true only if
                // the last item read was non-null.
                if (m_bCheckForNullElement)
                {
                    TItemClass item = null;
                    do
                    {
                        m_Index++;
                        item = (TItemClass)m_CollectionInstance[m_Index];
                        if (item != null)
                            break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (item != null)
                        bResult = true;
                }
                else
                {
                    // For example, with a Count of 3, successive calls move the position to 0, 1
                    // and 2 and return true, then move it to 3 and return false. Later calls keep
                    // moving the position past the end and keep returning false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        bResult = true;
                }

                return bResult;
            }

            /// <summary>
            /// Reset always throws. A fresh enumeration needs a new call to GetEnumerator, which
            /// returns a new enumerator at position -1.
            /// </summary>
            public void Reset()
            {
                throw new NotSupportedException();
            }

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// The explicit generic Current forwards to the public one, so every way of reading it
            /// shares the same indexer call.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// The explicit IDisposable member forwards to the public Dispose, so a foreach that
            /// disposes the enumerator clears its collection reference.
            /// </summary>
            void IDisposable.Dispose()
            {
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            /// <summary>
            /// The non-generic MoveNext shares the single implementation above.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                // This always ends in NotSupportedException through the public Reset.
                Reset();
            }

            #endregion
        }

        #endregion

        #region "Disposable Implementation"

        /// <summary>
        /// Routine which actually disposes the object.
        /// </summary>
        /// <param name="bDisposing">Bool which indicates whether to manage variables or not.</param>        
        void Dispose(Boolean bDisposing)
        {
            // m_bDisposed makes repeated calls no-ops, whether they come from Dispose() or from
            // the finalizer.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    // Dispose managed resources 
                
                }

                // Dispose unmanaged resources 
                if (m_oComRadRelations2d != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step, however many times the reference crossed into .NET.
                    int icount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadRelations2d);
                    // Clearing the field is what makes ComRadObject throw
                    // Rad2dStalePointerException from now on, for every member of this wrapper.
                    m_oComRadRelations2d = null;
                }
                
                // The flag is set even when the field was already null, so later calls skip all
                // the work.
                m_bDisposed = true;
            }
        }
        /// <summary>
        /// Exposed method which needs to be called by app to dispose.
        /// </summary>         
        internal void Dispose()
        {
            // Passing true marks an explicit call, and SuppressFinalize then stops the finalizer
            // from repeating the release. The method is internal, so only code in this assembly
            // can release the collection.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion        
    }

}
