/*
 * Wraps one automation vector COM object so scripts can read and set its components, angle and
 * length, and run vector arithmetic through it. Every member follows the same pattern. It
 * optionally logs the call start and inputs, then fetches the COM object through ComRadObject. It
 * calls the matching COM member inside a try block and hands any exception to the inherited
 * HandleRADError. Finally it logs the result and returns it. Operations that yield a vector wrap
 * the returned COM object in a fresh Vector, which the caller then owns and should dispose. After
 * Dispose the COM reference is released and nulled, and every later access through ComRadObject
 * throws Rad2dStalePointerException.
 */
using System;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds at most one COM vector. The logging flag m_bIsLogging, the log m_log and
    /// HandleRADError come from RADObject. IDisposable lets callers release the COM reference at a
    /// known point instead of waiting for the finalizer.
    /// </summary>
    public class Vector : RADObject, IDisposable
    {
        /// <summary>
        /// The wrapped COM vector. It is set once by the constructor and set back to null only by
        /// Dispose, so null here means this wrapper has been released.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.Vector m_oComRadVector   = null;
        /// <summary>
        /// Makes Dispose idempotent: once set, later calls to Dispose do nothing.
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor/Destructor

        /// <summary>
        /// Internal, so only library code can wrap a COM vector. The wrapper takes over the
        /// reference and releases it in Dispose. If the same COM object is handed to two wrappers,
        /// disposing one leaves the other holding a released object.
        /// </summary>
        internal Vector(Valnovex.RAD2D.Interop.RAD2D.Vector vector)
        {
            this.m_oComRadVector = vector;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It goes
        /// through the same release path as Dispose.
        /// </summary>
        ~Vector()
        {
            this.Dispose(false);
        }
        #endregion //Constructor/Destructor

        /// <summary>
        /// Returns the coms managed object.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.Vector ComRadObject
        {
            // Single gate used by every member. A null field means Dispose already ran, so this
            // throws the stale-pointer exception instead of returning null.
            get
            {
                if (m_oComRadVector == null)
                    throw new Exceptions.Rad2dStalePointerException("Vector is invalid/stale.");

                return m_oComRadVector;
            }
        }

        /// <summary>
        /// Fulfils the RADObject contract by handing back the raw COM object, with the same stale
        /// check as ComRadObject.
        /// </summary>
        internal override Object ComfromNet()
        {
            return (this.ComRadObject);
        }
        /// <summary>
        /// Typed form of ComfromNet. IsEqual uses it to reach the other vector's COM object.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.Vector GetInternalComRadVector()
        {
            return (this.ComRadObject);
        }

        /// <summary>
        /// Reads and writes the COM vector's angle directly. The wrapper does no unit conversion or
        /// range check of its own.
        /// </summary>
        public double Angle
        {
            get
            {
                // Stays 0 if the COM read throws and HandleRADError returns. A caller then gets
                // the same value as for a real zero angle.
                double returnValue = 0;

                // The logging flag is checked before and after the call, so the start and end
                // entries bracket the COM access.
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.Angle", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;

                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }

                    returnValue = vector.Angle;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.Angle wrapper get method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    // The return value is logged even after a handled failure, in which case the
                    // log shows the default 0.
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.Angle");
                }
                return (returnValue);
            }

            set
            {
                // Fetched before the try block. A disposed wrapper therefore raises
                // Rad2dStalePointerException straight to the caller rather than through
                // HandleRADError.
                Valnovex.RAD2D.Interop.RAD2D.Vector vector = this.ComRadObject;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.Angle", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    vector.Angle = (double)value;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.Angle wrapper set method";
                    base.HandleRADError(ex, debugMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("Vector.Angle");
                }
            }
        }

        /// <summary>
        /// Asks the COM vector for the cross product with vect2 and wraps the returned COM object
        /// in a new Vector owned by the caller. The wrapper itself does not touch the fields of
        /// this vector or vect2.
        /// </summary>
        public Vector CrossProduct(Vector vect2)
        {
            Vector returnVector = null;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.CrossProduct", this, 1);
                // vect2 is logged before any null check. A null vect2 then fails at
                // vect2.ComRadObject inside the try and reaches HandleRADError.
                this.m_log.LogParameter("In", vect2);
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector OutVector;
                Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }

                // This vector is the receiver and vect2 the argument, so swapping the operands
                // changes which COM object performs the call.
                OutVector = vector.CrossProduct(vect2.ComRadObject);
                // A null COM result is turned into an exception, so the caller never gets a Vector
                // wrapping null.
                if (OutVector == null)
                {
                    throw new Rad2dInvalidComObject("CrossProduct  method returned null object", this.m_log); ;
                }
                returnVector = new Vector(OutVector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.CrossProduct wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.CrossProduct");
            }
            // Null when any step failed and HandleRADError returned.
            return (returnVector);
        }

        /// <summary>
        /// Sets all three components in one COM call instead of through the dx, dy and dz setters,
        /// which gives one round trip and one log entry.
        /// </summary>
        public void DefineByComponents(double dx, double dy, System.Object dz)
        {
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.DefineByComponents", this, 5);
                this.m_log.LogParameter("In", dx.GetType().ToString(), dx.ToString());
                this.m_log.LogParameter("In", dy.GetType().ToString(), dy.ToString());
                // dz.ToString() runs before the try block. With logging on, a null dz throws here
                // and never reaches HandleRADError. With logging off, the null is passed on to the
                // COM method.
                this.m_log.LogParameter("In", "System.Double", dz.ToString());
            }

            try
            {
                vector = this.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // dz is forwarded as the Object it was given, without conversion to double, while
                // dx and dy go as doubles.
                vector.DefineByComponents(dx, dy, dz);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.DefineByComponents wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("Vector.DefineByComponents");
            }
        }

        /// <summary>
        /// Wraps the COM difference of this vector and vect2 in a new caller-owned Vector,
        /// following the same steps as CrossProduct.
        /// </summary>
        public Vector Difference(Vector vect2)
        {
            Vector returnVector = null;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.Difference", this, 1);
                this.m_log.LogParameter("In", vect2);
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector Outvector;

                Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;

                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }

                // A null or disposed vect2 fails on this line inside the try, so the error goes to
                // HandleRADError and null is returned.
                Outvector = vector.Difference(vect2.ComRadObject);
                if (Outvector == null)
                {
                    throw new Rad2dInvalidComObject("Difference  method returned null object", this.m_log); ;
                }
                returnVector = new Vector(Outvector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.Difference wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.Difference");
            }
            return (returnVector);
        }

        /// <summary>
        /// Returns a plain double, so unlike Sum or Difference there is no new wrapper to dispose.
        /// </summary>
        public double DotProduct(Vector vect2)
        {
            double returnValue;
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            Valnovex.RAD2D.Interop.RAD2D.Vector vect2_internal;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.DotProduct", this, 2);
                this.m_log.LogParameter("In", vect2);
            }
            // Set before the try so that a handled failure returns and logs 0.
            returnValue = 0;
            try
            {
                vector = this.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // Unlike the other two-vector operations, a null vect2 is rejected explicitly with
                // RAD2dInvalidInput. That exception still goes through HandleRADError.
                if (vect2 == null)
                {
                    throw new RAD2dInvalidInput("Vect2  object is null", this.m_log);
                }
                // A disposed vect2 throws Rad2dStalePointerException here, which is caught below.
                vect2_internal = vect2.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("vect2.ComRadObject object is null", this.m_log);
                }
                returnValue = vector.DotProduct(vect2_internal);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.DotProduct wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                this.m_log.LogFunctionEnd("Vector.DotProduct");
            }
            return (returnValue);
        }

        /// <summary>
        /// Wraps whatever COM object Duplicate returns in a new Vector, which the caller disposes
        /// separately from this one.
        /// </summary>
        public Vector Duplicate()
        {
            Vector returnVector;
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.Duplicate", this, 0);
            }
            returnVector = null;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector ComOutVector;
                vector = this.ComRadObject;

                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // The copy is made entirely by the COM object; the wrapper only checks the result
                // for null.
                ComOutVector = vector.Duplicate();

                if (ComOutVector == null)
                {
                    throw new Rad2dInvalidComObject("Duplicate method returned null COM object", this.m_log); ;
                }

                returnVector = new Vector(ComOutVector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.Duplicate wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.Duplicate");
            }
            return (returnVector);
        }

        /// <summary>
        /// Takes no argument. The perpendicular comes from the COM vector and is returned wrapped
        /// in a new caller-owned Vector.
        /// </summary>
        public Vector GetPerpVector()
        {
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            Vector returnVector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.GetPerpVector", this, 0);
            }
            returnVector = null;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector OutVector;
                vector = this.ComRadObject;

                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // Whatever the COM object chooses as the perpendicular is passed through
                // unchanged.
                OutVector = vector.GetPerpVector();
                if (OutVector == null)
                {
                    throw new RAD2dInvalidInput("GetPerpVector method returned null object", this.m_log);
                }

                returnVector = new Vector(OutVector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.GetPerpVector wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.GetPerpVector");
            }
            return (returnVector);
        }

        /// <summary>
        /// The result depends only on the COM IsEqual call, not on whether the two wrappers are the
        /// same .NET object, so two distinct wrappers can compare equal.
        /// </summary>
        public Boolean IsEqual(Vector vect2)
        {
            Boolean returnValue = false;
            Valnovex.RAD2D.Interop.RAD2D.Vector internalVect2;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.IsEqual", this, 2);
                this.m_log.LogParameter("In", vect2);
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }

                // A null vect2 fails here with NullReferenceException and a disposed one with
                // Rad2dStalePointerException. Both are caught below and leave the result false.
                internalVect2 = vect2.GetInternalComRadVector();
                if (internalVect2 == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadVector method returned null COM object", this.m_log); ;
                }

                returnValue = vector.IsEqual(internalVect2);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.IsEqual wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                this.m_log.LogFunctionEnd("Vector.IsEqual");
            }
            return (returnValue);
        }

        /// <summary>
        /// Reports the COM object's own validity flag. A disposed wrapper does not simply return
        /// false: it raises the stale-pointer exception into HandleRADError, and false comes back
        /// only if that handler returns.
        /// </summary>
        public Boolean  IsValid
        {
            get
            {
                Boolean  returnValue   = false;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.IsValid", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                    if(vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null",this.m_log );
                    }

                    returnValue = vector.IsValid;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.IsValid wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.IsValid");
                }
                return (returnValue);
            }
        }

        /// <summary>
        /// Both accessors go straight to the COM length property. The setter hands the new length
        /// to COM, and COM decides how the components change.
        /// </summary>
        public double Length
        {

            get
            {

                double returnValue = 0;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.Length", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;

                    if(vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }

                    // After a handled failure the getter returns 0, the same as a zero-length
                    // vector.
                    returnValue = vector.Length;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.Length wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.Length");
                }
                return (returnValue);
            }

            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector vector;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.Length", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Unlike the Angle setter, this fetch is inside the try, so a disposed wrapper
                    // is reported through HandleRADError.
                    vector = this.ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }
                    vector.Length = (double)value;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.Length wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("Vector.Length");
                }
            }
        }

        /// <summary>
        /// Returns the scaled vector as a new caller-owned Vector. The scalar is passed unchanged,
        /// so zero or negative values are left to COM.
        /// </summary>
        public Vector MultByScalar(double scalar)
        {
            Vector returnVector;
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.MultByScalar", this, 2);
                this.m_log.LogParameter("In", scalar.GetType().ToString(), scalar.ToString());
            }
            returnVector = null;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector ComoutVector;
                vector = this.ComRadObject;

                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // The wrapper calls no setter on this vector; the scaled result comes back as a
                // separate COM object.
                ComoutVector = vector.MultByScalar(scalar);
                if (ComoutVector == null)
                {
                    throw new Rad2dInvalidComObject("MultByScalar method returned null COM object", this.m_log); ;
                }

                returnVector = new Vector(ComoutVector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.MultByScalar wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.MultByScalar");
            }
            return (returnVector);
        }

        /// <summary>
        /// Returns nothing, so any effect of the COM Normalize is on the vector this wrapper holds,
        /// and every reference to this wrapper sees it.
        /// </summary>
        public void Normalize()
        {
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.Normalize", this, 0);
            }

            try
            {
                vector = this.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // A COM failure here goes to HandleRADError, and the vector keeps whatever state
                // COM left it in.
                vector.Normalize();
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.Normalize wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("Vector.Normalize");
            }
        }

        /// <summary>
        /// Same steps as Difference, using the COM Sum call. A null or disposed vect2 fails inside
        /// the try.
        /// </summary>
        public Vector Sum(Vector vect2)
        {
            Vector returnVector;
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.Sum", this, 2);
                this.m_log.LogParameter("In", vect2);
            }
            returnVector = null;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector ComoutVector;
                vector = this.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // This vector is the receiver and vect2 the argument. The result is a new COM
                // object, not a change to either operand made by the wrapper.
                ComoutVector = vector.Sum(vect2.ComRadObject);


                if (ComoutVector == null)
                {
                    throw new Rad2dInvalidComObject("Sum method returned null COM object", this.m_log); ;
                }

                returnVector = new Vector(ComoutVector);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.Sum wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnVector);
                this.m_log.LogFunctionEnd("Vector.Sum");
            }
            return (returnVector);
        }

        /// <summary>
        /// The parameter shares its name with its type and with this method, so
        /// Transform.GetInternalComRadTransform() below refers to the argument. NewObject goes to
        /// COM by reference and comes back as whatever COM stored there. It is not wrapped in a
        /// Vector, so the caller handles that raw object.
        /// </summary>
        public Boolean Transform(Transform Transform, ref Object NewObject)
        {
            bool returnValue = false;
            Valnovex.RAD2D.Interop.RAD2D.Vector vector;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Vector.Transform", this, 2);
                this.m_log.LogParameter("In", Transform);
                // Logged before the call, so the log shows the value passed in, not the one COM
                // writes back.
                this.m_log.LogParameter("Ref", NewObject);
            }
            try
            {
                vector = this.ComRadObject;
                if (vector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                }
                // A null Transform argument throws here inside the try. The Boolean COM result is
                // returned as is, and false is returned after a handled failure.
                returnValue = vector.Transform(Transform.GetInternalComRadTransform(), ref NewObject);
            }
            catch (Exception ex)
            {
                string debugMessage = "Error in Vector.Transform  wrapper method";
                base.HandleRADError(ex, debugMessage);
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                this.m_log.LogFunctionEnd("Vector.Transform");
            }
            return (returnValue);
        }

        /// <summary>
        /// Converts the COM type code to the library's ObjectType enum. Callers see igUnknownType
        /// after a handled failure.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType returnValue = ObjectType.igUnknownType;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.Type", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }

                    // The cast is numeric, so a COM value with no matching ObjectType member still
                    // comes through as an unnamed enum value.
                    returnValue = (ObjectType)vector.Type;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.Type wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.Type");
                }
                return (returnValue);
            }
        }

        /// <summary>
        /// The x component, read and written through COM one value at a time. To set all components
        /// together, DefineByComponents does it in one call.
        /// </summary>
        public double dx
        {
            get
            {
                double returnValue = 0;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dx", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }

                    // A handled failure leaves 0 here, the same as a real zero component.
                    returnValue = (double)vector.dx;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.dX wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.dx");
                }
                return (returnValue);
            }

            // Each set is a separate COM call, so setting dx then dy leaves the vector briefly
            // with only dx changed.
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector vector;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dx", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    vector = this.ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }
                    vector.dx = (double)value;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.dX wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("Vector.dx");
                }
            }

        }

        /// <summary>
        /// Same pattern as dx, for the y component.
        /// </summary>
        public double dy
        {
            get
            {
                double returnValue = 0;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dy", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;

                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }

                    returnValue = (double)vector.dy;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.dy wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.dy");
                }
                return (returnValue);
            }
            set
            {
                Valnovex.RAD2D.Interop.RAD2D.Vector vector;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dy", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    vector = this.ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("GetInternalComRadVector method returned null COM object", this.m_log);
                    }
                    vector.dy = (double)value;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.dY wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("Vector.dy");
                }
            }
        }

        /// <summary>
        /// The getter follows the dx pattern. The setter below does not.
        /// </summary>
        public double dz
        {
            get
            {
                double returnValue = 0;

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dz", this, 1);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                    if (vector == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", this.m_log);
                    }
                    returnValue = (double)vector.dz;
                }
                catch (Exception ex)
                {
                    string debugMessage = "Error in Vector.dz wrapper method";
                    base.HandleRADError(ex, debugMessage);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    this.m_log.LogFunctionEnd("Vector.dz");
                }
                return (returnValue);
            }
            set
            {
                // Reads the logging state from m_log itself into a local that hides the inherited
                // field. If logging was switched since the field was set, this setter can differ
                // from the other members.
                bool m_bIsLogging = this.m_log.IsLogging();
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Vector.dz", this, 1);
                    this.m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                // No try block here. A stale-pointer exception or a COM failure goes straight to
                // the caller instead of HandleRADError, and the end-of-call log entry is skipped.
                Valnovex.RAD2D.Interop.RAD2D.Vector vector = ComRadObject;
                vector.dz = (double)value;

                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("Vector.dz");
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the COM vector now and stops the finalizer from running, since it would have
        /// nothing left to do.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by Dispose and the finalizer, and both release the COM reference.
        /// FinalReleaseComObject drops the runtime callable wrapper's reference count to zero, so
        /// any other .NET reference to that same wrapper becomes unusable.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            int iRefCount;

            if (!this.m_bDisposed)
            {
                iRefCount = -1;

                if (this.m_oComRadVector != null)
                {
                    iRefCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.m_oComRadVector);
                    // Nulling the field is what makes ComRadObject throw the stale-pointer
                    // exception on any later call.
                    this.m_oComRadVector = null;
                }
                // Set even when the field was already null, so later calls skip all work.
                this.m_bDisposed = true;
            }
        }
        #endregion IDisposable Members
    }
}
