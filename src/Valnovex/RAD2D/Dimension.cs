/*
 * Exposes one drawing dimension from the 2D automation API as a managed object. Nearly every
 * member gets the COM dimension through ComRadDimension and makes one COM call, then turns the
 * result into managed values or wrappers. Each member runs the same steps in order: optional start
 * logging, the COM call inside a try, any exception handed to HandleRADError, then end logging and
 * a return of either the COM result or a preset default. Most setters skip the COM write when
 * ReadOnly is set. Related objects and the axis line are wrapped through the shared
 * WrapperCacheManager. Attribute sets and the style are built as new proxies from the roadmap OID,
 * the cached persist key and the document. DropDimension with deletion requested ends in the same
 * guarded Dispose path that the finalizer uses.
 */
using System;
using System.Reflection;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Dimension wrapper class
    /// </summary>
	public class Dimension : DrawingObjectBaseEx
	{
        /// <summary>
        /// Indicates whether disposed has occured
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructors and Destructor

        /// <summary>
        /// Public constructor creates the Dimension wrapper class type object based on com interop
        /// </summary>
        /// <param name="dimension">ComDimension interop type</param>
        /// <param name="radObjectType">RAD ObjectType</param>
        /// <param name="oidRoadmap">Roadmap Object ID (OID)</param>
        /// <param name="readOnlyFlag">Read Only flag</param>
        internal Dimension(Interop.RAD2D.Dimension dimension, Interop.RAD2D.ObjectType radObjectType, String oidRoadmap, bool readOnlyFlag) :
            base(dimension, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Dimension()
        {
            // The finalizer passes false, so only the base class's unmanaged cleanup runs. If
            // Dispose() already ran, the m_bDisposed guard in Dispose(bool) turns this into a
            // no-op, and GC.SuppressFinalize normally stops this finalizer from being called at
            // all.
            Dispose(false);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Typed access to the COM object held by the base class. Almost every member of this
        /// wrapper goes through here, so a missing COM pointer always shows up as
        /// Rad2dStalePointerException. Callers read this property inside their try blocks, so that
        /// exception reaches HandleRADError like any COM failure.
        /// </summary>
        internal Interop.RAD2D.Dimension ComRadDimension
        {
            get
            {
                // Casting a null ComRadObject gives null, which the next check turns into the
                // stale-pointer exception instead of a later NullReferenceException.
                Interop.RAD2D.Dimension comDimension = (Interop.RAD2D.Dimension)ComRadObject;
                if (comDimension == null)
                {
                    throw new Rad2dStalePointerException("Dimension is invalid/stale.", m_log);
                }
                // The returned reference is not stored, so each use reads ComRadObject again and
                // notices if it has become null in the meantime.
                return comDimension;
            }
        }

        /// <summary>
        /// Gets the (unique) ComPersistKey (sometimes called RandID)
        /// of the Com Dimension Object.
        /// </summary>
        private Int32 ComPersistKey
        {
            // Reads the dimension's key text only while m_iComPersistKey still holds 0, then keeps
            // the parsed number in that field. AttributeSets and Style both need this number to
            // build their proxies, so their first read can fail here.
            get
            {
                if (m_iComPersistKey == 0)
                {
                    // Starts as null, so a COM call that throws before assigning leaves nothing to
                    // parse.
                    String sPersistKey = null;
                    try
                    {
                        // get_Key(false) is the COM accessor for the parameterised Key property.
                        // Any failure, including a stale pointer from ComRadDimension, is replaced
                        // by Rad2dExpectedObjectIsNullException with a fixed message, so the
                        // original exception is not passed on.
                        sPersistKey = ComRadDimension.get_Key(false);
                    }
                    catch
                    {
                        // This rethrow is not inside any other try here, so the exception goes
                        // straight to whichever member read ComPersistKey. Both such members catch
                        // it and hand it to HandleRADError.
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // convert string -> long
                    Boolean bConv = Int32.TryParse(sPersistKey, out m_iComPersistKey);
                    // TryParse writes directly into the cache field. For example "4711" gives 4711
                    // and true. A null text, "12a" or "3000000000" (larger than Int32.MaxValue)
                    // gives false and leaves the field at 0, and then the same exception is raised
                    // as for a failed COM read.
                    if (!bConv)
                    {
                        // raise an ArgumentUnknown error
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                // Reached only with a key parsed in this call or one cached by an earlier call.
                return m_iComPersistKey;
            }
        }
        /// <summary>
        /// Gets or sets the AngleClockwise property of the Dimension object
        /// </summary>
        public bool AngleClockwise
        {
            // The preset true is what the caller receives if the COM read fails and HandleRADError
            // returns without throwing. The other getters in this class use the same pattern of a
            // preset default that the COM value overwrites.
            get
            {
                bool bAngleClockwise = true;
                #region Logging_On
                // Every log call checks m_bIsLogging first, so no log strings are built when
                // logging is off.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.AngleClockwise", this, 1);
                }
                #endregion Logging_On

                // ComRadDimension is read inside the try, so a stale-pointer exception is handled
                // the same way as an error raised by the COM call itself.
                try
                {
                    //automation call to get value
                    bAngleClockwise = ComRadDimension.AngleClockwise;
                }
                catch (Exception exc)
                {
                    // Every exception type is passed on here, not only COM errors. Whether the
                    // caller sees an exception or just the default value depends entirely on
                    // HandleRADError.
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    // The bool is logged as the text of its ToString, which is "True" or "False".
                    // The type name is written in by hand rather than taken from GetType.
                    m_log.LogParameter("Return", "System.Boolean", bAngleClockwise.ToString());
                    m_log.LogFunctionEnd("Dimension.AngleClockwise");
                }
                #endregion Logging_On
                // The result is either the COM value or the preset true, depending on whether the
                // try block finished.
                return bAngleClockwise;
            }
            // When ReadOnly is true, this whole block is skipped, logging included. The assignment
            // is then dropped with no error and no log entry.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.AngleClockwise", this, 1);
                        // The incoming value is logged before the COM write, so a failed write
                        // still shows up in the log with the value that was attempted.
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion Logging_On

                    // A failed write leaves the COM property as it was. This wrapper keeps no copy
                    // of the value that could go out of step.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.AngleClockwise = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        // The end entry is written only when HandleRADError returns, because an
                        // exception thrown from the catch would skip this block.
                        m_log.LogFunctionEnd("Dimension.AngleClockwise");
                    }
                    #endregion Logging_On
                }
            }
        }

        /// <summary>
        /// Gets or sets the measured angle complement for the Dimension object.
        /// </summary>
        public bool AngleComplement
        {
            // Works like AngleClockwise, reading AngleComplement from COM on every access. Nothing
            // is cached in the wrapper, so each read reflects the current state of the drawing.
            get
            {
                // The preset true is returned if the COM read fails and HandleRADError does not
                // throw.
                bool bAngleComplement = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.AngleComplement", this, 1);
                }
                #endregion
                try
                {
                    //automation call to get value
                    bAngleComplement = ComRadDimension.AngleComplement;
                }
                catch (Exception exc)
                {
                    // Exceptions from ComRadDimension and from the COM getter both end up here.
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bAngleComplement.ToString());
                    m_log.LogFunctionEnd("Dimension.AngleComplement");
                }
                #endregion
                return bAngleComplement;
            }
            // The ReadOnly check wraps the logging as well as the COM write, so a blocked
            // assignment leaves no trace in the log.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.AngleComplement", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion

                    // The value is forwarded unchanged. Any check on whether it fits the dimension
                    // type is left to the COM object.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.AngleComplement = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.AngleComplement");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets the AttributeSets managed collection for the Dimension type object
        /// </summary>
        public override AttributeSets AttributeSets
        {
            // Overrides the base member without a COM call for the collection itself. Each read
            // builds a new AttributeSets proxy from the roadmap OID, the persist key, the document
            // and the igDimension object type, so two reads return two separate instances.
            get
            {
                // Stays null if building the proxy fails, and that null is what the caller gets
                // when HandleRADError returns.
                AttributeSets oAttributeSets = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.AttributeSets", this, 1);
                }
                #endregion
                // On a first read, ComPersistKey may throw while the constructor arguments are
                // being evaluated. That exception lands in the catch below together with the extra
                // message.
                try
                {
                    // New Code
                    // need ComPersistKey and Document to create the proxy wrapper
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Interop.RAD2D.ObjectType.igDimension); 
                }
                catch (Exception exc)
                {
                    String errorMsg = "oAttributeSets failed";
                    // This two-argument overload of HandleRADError receives a message naming the
                    // failed step along with the exception.
                    HandleRADError(exc, errorMsg);
                }
                #region Logging_On
                finally
                {
                    // Because it sits in finally, this logging runs even when HandleRADError
                    // throws, unlike the other members, where the end logging follows the catch.
                    if (m_bIsLogging)
                    {
                        // Logged through the generic overload typed on AttributeSet. After a
                        // failure, the logged value is null.
                        m_log.LogParameter<AttributeSet>("Return", oAttributeSets);
                        m_log.LogFunctionEnd("Dimension.AttributeSets");
                    }
                }
                #endregion
                return oAttributeSets;
            }
        }

        /// <summary>
        /// Gets the Axis property of the Dimension object
        /// </summary>
        public Line2d Axis
        {
            // Read-only. The COM axis line is turned into its managed Line2d wrapper through the
            // shared wrapper cache, not built with new.
            get
            {
                // A null result here means either that COM reported no axis or that the read
                // failed and HandleRADError returned.
                Line2d oLine2d = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Axis", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    Interop.RAD2D.Line2d oComLine2d = ComRadDimension.Axis;
                    // A null axis from COM is not treated as an error. The getter returns null
                    // without asking the cache.
                    if (oComLine2d != null)
                    {
                        //create the managed wrapper from the unmanaged com interop type
                        oLine2d = (Line2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComLine2d);
                        // A null wrapper for a non-null COM line is raised as RAD2dNullReturned,
                        // which the catch just below sends to HandleRADError.
                        if (oLine2d == null)
                        {
                            throw new RAD2dNullReturned("Null oLine2d returned", m_log);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // This also catches InvalidCastException if the cache returns a wrapper that
                    // is not a Line2d.
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    // Uses the LogParameter overload that takes the wrapper object itself rather
                    // than a type name and text.
                    m_log.LogParameter("Return", oLine2d);
                    m_log.LogFunctionEnd("Dimension.Axis");
                }
                #endregion
                return oLine2d;
            }
        }


        /// <summary>
        /// Gets or sets the BreakDistance property of the Dimension object
        /// </summary>
        public double BreakDistance
        {
            // Reads the break distance from COM on each access. No unit conversion happens here;
            // the number is passed through as COM returns it.
            get
            {
                // 0 is what the caller receives when the read fails and HandleRADError returns.
                Double dBreakDistance = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.BreakDistance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dBreakDistance = ComRadDimension.BreakDistance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    // Double.ToString without a format provider uses the current culture, so the
                    // decimal separator in the log depends on the machine's settings.
                    m_log.LogParameter("Return", "System.Double", dBreakDistance.ToString());
                    m_log.LogFunctionEnd("Dimension.BreakDistance");
                }
                #endregion
                return dBreakDistance;
            }
            // With ReadOnly set, the new distance is dropped without logging or calling COM.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.BreakDistance", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    #endregion

                    // Any check on negative or very large distances is left to the COM object.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.BreakDistance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.BreakDistance");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the break position of the Dimension object
        /// </summary>
        public DimBreakPositionConstants BreakPosition
        {
            // Reads the enum from COM without a cast, so the COM property has exactly the
            // DimBreakPositionConstants type used here.
            get
            {
                // igDimBreakLeft is the fallback returned when the read fails and HandleRADError
                // returns.
                DimBreakPositionConstants eBreakPosistion = DimBreakPositionConstants.igDimBreakLeft;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.BreakPosition", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    eBreakPosistion = (Valnovex.RAD2D.DimBreakPositionConstants)ComRadDimension.BreakPosition;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    // GetType().ToString() logs the enum's full type name. ToString logs the
                    // member name, or the bare number if the value has no named member.
                    m_log.LogParameter("Return", eBreakPosistion.GetType().ToString(), eBreakPosistion.ToString());
                    m_log.LogFunctionEnd("Dimension.BreakPosition");
                }
                #endregion
                return eBreakPosistion;
            }
            // Writes the enum to COM unchanged, with no cast, because the managed and COM sides
            // share the enum type.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.BreakPosition", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                #endregion

                // An enum value outside the named members still compiles and is sent as is. Any
                // rejection of it has to come from COM and then goes to HandleRADError.
                try
                {
                    //automation call to set value
                    ComRadDimension.BreakPosition = (Valnovex.RAD2D.Interop.RAD2D.DimBreakPositionConstants)value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.BreakPosition");
                }
                #endregion
            }
        }

        /// <summary>
        /// Gets or sets the Constraint property of the Dimension object
        /// </summary>
        public bool Constraint
        {
            // Reads the COM Constraint flag on each access and caches nothing in the wrapper.
            get
            {
                // The preset true is returned only on a failed read that HandleRADError does not
                // turn into an exception.
                bool bConstraint = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Constraint", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bConstraint = ComRadDimension.Constraint;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bConstraint.ToString());
                    m_log.LogFunctionEnd("Dimension.Constraint");
                }
                #endregion
                return bConstraint;
            }
            // Forwards the flag straight to COM. The flag is logged before the write.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Constraint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                #endregion

                // The COM write and any failure from it follow the same try, catch and
                // HandleRADError steps as the getter.
                try
                {
                    //automation call to set value
                    ComRadDimension.Constraint = value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.Constraint");
                }
                #endregion
            }
        }

        /// <summary>
        /// Gets or sets data traits for Dimension type object.
        /// </summary>
        public object DataTraits
        {
            // Declared as object, but the getter only ever returns a DimDataTraits or null. Each
            // read wraps the COM traits in a new DimDataTraits, so changes made to it reach COM
            // only when it is assigned back through the setter.
            get
            {
                Interop.RAD2D.DimDataTraits comDataTraits = null;
                // Stays null if the COM read or the constructor throws, and that null is returned
                // once HandleRADError returns.
                DimDataTraits oDataTraits = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DataTraits", this, 1);
                }
                #endregion

                try
                {
                    // The COM traits are read first and handed to the managed constructor in a
                    // separate step, so a failure in either step leads to the same catch.
                    comDataTraits = ComRadDimension.DataTraits;
                    oDataTraits = new DimDataTraits(comDataTraits);
                    if (oDataTraits == null)
                    {
                        throw new RAD2dNullReturned("Null oDimDataTraits returned.", m_log);
                    }
                }
                catch (Exception exc)
                {
                    // This message is passed together with the exception so that the report says
                    // which step failed.
                    String errorMsg = "Failed to get DimDataTraits";
                    HandleRADError(exc, errorMsg);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDataTraits);
                    m_log.LogFunctionEnd("Dimension.DataTraits");
                }
                #endregion
                return oDataTraits;
            }
            // The value must be a DimDataTraits. Any other type causes InvalidCastException in the
            // cast, and null causes NullReferenceException at GetComDimDataTraits. Both happen
            // inside the try and go to HandleRADError.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DataTraits", this, 1);
                    // Only the type name is logged, not the contents of the traits object.
                    m_log.LogParameter("In", "DimDataTraits");
                }
                #endregion

                // GetComDimDataTraits converts the managed traits back into a COM traits object
                // before the COM property is assigned.
                try
                {
                    // setting .NET Dim DataTraits Back To Com Object:
                    ComRadDimension.DataTraits = ((DimDataTraits)value).GetComDimDataTraits();
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.DataTraits");
                }
                #endregion
            }
        }


        /// <summary>
        /// Gets the DimensionType property of the Dimension object
        /// </summary>
        public DimTypeConstants DimensionType
        {
            // Read-only. The dimension type is set when the dimension is created and can only be
            // inspected through this wrapper.
            get
            {
                // igDimTypeAngular is only the fallback returned when the read fails and
                // HandleRADError returns. It says nothing about the actual dimension.
                DimTypeConstants eDimType = DimTypeConstants.igDimTypeAngular;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DimensionType", this, 1);
                }
                #endregion

                // The COM enum is assigned without a cast, so both sides use the same
                // DimTypeConstants type.
                try
                {
                    //automation call to get value
                    eDimType = (Valnovex.RAD2D.DimTypeConstants)ComRadDimension.DimensionType;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDimType.GetType().ToString(), eDimType.ToString());
                    m_log.LogFunctionEnd("Dimension.DimensionType");
                }
                #endregion
                return eDimType;
            }
        }

        /// <summary>
        /// Gets or sets the DisplayByName property of the Dimension object
        /// </summary>
        public bool DisplayByName
        {
            // Reads the COM DisplayByName flag on every access.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bDisplayByName = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DisplayByName", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bDisplayByName = ComRadDimension.DisplayByName;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bDisplayByName.ToString());
                    m_log.LogFunctionEnd("Dimension.DisplayByName");
                }
                #endregion
                return bDisplayByName;
            }
            // Unlike most setters here, the start and end of the call are logged even when
            // ReadOnly blocks the write. A log entry therefore does not prove that the value
            // reached COM.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DisplayByName", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                #endregion

                // The ReadOnly check covers only the COM write, not the logging around it.
                if (!ReadOnly)
                {
                    try
                    {
                        //automation call to set value
                        ComRadDimension.DisplayByName = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.DisplayByName");
                }
                #endregion
            }
        }


        /// <summary>
        /// Gets or sets the DisplayHalf property of the Dimension object
        /// </summary>
        public bool DisplayHalf
        {
            // Reads the COM DisplayHalf flag on each access.
            get
            {
                bool bDisplayHalf = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DisplayHalf", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bDisplayHalf = ComRadDimension.DisplayHalf;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bDisplayHalf.ToString());
                    m_log.LogFunctionEnd("Dimension.DisplayHalf");
                }
                #endregion
                return bDisplayHalf;
            }
            // Logging order differs from the other setters: only the start is logged before the
            // write, and the incoming value is logged afterwards, next to the end entry.
            set
            {
                // When ReadOnly is set, nothing is logged and COM is not called.
                if (!ReadOnly)//only set if the dim is not read only flag
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.DisplayHalf", this, 1);
                    }
                    #endregion 

                    try
                    {
                        //automation call to set value
                        ComRadDimension.DisplayHalf = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        // Because the value is logged after the COM call, a write whose failure
                        // makes HandleRADError throw leaves no record of the value that was
                        // attempted.
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                        m_log.LogFunctionEnd("Dimension.DisplayHalf");
                    }
                    #endregion 
                }
            }
        }

        /// <summary>
        /// Gets or sets the DisplayType property of the Dimension object
        /// </summary>
        public DimDispTypeConstants DisplayType
        {
            // Reads the display type enum from COM. It is assigned without a cast, so both sides
            // share DimDispTypeConstants.
            get
            {
                // igDimDisplayTypeBasic is only the fallback returned when the read fails and
                // HandleRADError returns.
                DimDispTypeConstants eDimDisplayType = DimDispTypeConstants.igDimDisplayTypeBasic;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.DisplayType", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    eDimDisplayType = (Valnovex.RAD2D.DimDispTypeConstants)ComRadDimension.DisplayType;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eDimDisplayType.GetType().ToString(), eDimDisplayType.ToString());
                    m_log.LogFunctionEnd("Dimension.DisplayType");
                }
                #endregion
                return eDimDisplayType;
            }
            // A ReadOnly dimension keeps its current display type, and nothing is logged for the
            // blocked write.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.DisplayType", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    #endregion

                    // The value is sent unchanged. Whether it suits the dimension's type is
                    // decided by COM.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.DisplayType = (Valnovex.RAD2D.Interop.RAD2D.DimDispTypeConstants)value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.DisplayType");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets the distance of the first jog point of the Dimension object
        /// </summary>
		public double JogPoint1Distance
		{
			// COM exposes this value through a getter method that fills a ref argument, not as a
			// property. The wrapper turns that method back into a property.
			get
			{
                // The local starts at 0, and that 0 is returned if the COM call fails and
                // HandleRADError returns.
                Double dPoint1Distance = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint1Distance", this, 1);
                }
                #endregion

				// GetJogPoint1Distance writes into the local through ref. The value is only
				// available after the call returns.
				try
				{
                    //automation call to get value
					ComRadDimension.GetJogPoint1Distance(out dPoint1Distance);
				}
				catch (Exception exc)
				{
					HandleRADError(exc);
				}

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dPoint1Distance.ToString());
                    m_log.LogFunctionEnd("Dimension.JogPoint1Distance");
                }
                #endregion
				return dPoint1Distance;
			}
            // Copies value into a local before calling the COM setter method, which takes the
            // distance by value.
            set
            {

                Double dDistance = value;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint1Distance", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                #endregion

                // SetJogPoint1Distance is a plain method call, so any failure it raises is caught
                // and handled like a failed property write.
                try
                {
                    //automation call to set value
                    ComRadDimension.SetJogPoint1Distance(dDistance);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.JogPoint1Distance");
                }
                #endregion
            }
		}
         
        /// <summary>
        /// Gets or sets the position of the second jog point of the Dimension object
        /// </summary>
		public Coord2d JogPoint2
        {
            // Coord2d is a value type (Range assigns its fields through an out parameter), so the
            // caller gets a copy. Changing x or y on the returned value does not move the jog
            // point until the copy is assigned back through the setter.
            get
            {
                // new Coord2d() starts both coordinates at 0, which is the result if the COM call
                // fails.
                Coord2d oCoord2d = new Coord2d();
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint2", this, 1);
                }
                #endregion

                // GetJogPoint2 fills x and y in place through ref. That works only because they
                // are fields of a local struct; C# does not allow properties as ref arguments.
                try
                {
                    //automation call to get value
                    ComRadDimension.GetJogPoint2(out oCoord2d.x, out oCoord2d.y);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    // The point is logged through Coord2d's own ToString.
                    m_log.LogParameter("Return", oCoord2d.GetType().ToString(), oCoord2d.ToString());
                    m_log.LogFunctionEnd("Dimension.JogPoint2");
                }
                #endregion
                return oCoord2d;
            }
            // Sends both coordinates in one SetJogPoint2 call, so x and y are set together.
            set
            {

                Coord2d oCoord2d = value;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint2", this, 1);
                    m_log.LogParameter("In", oCoord2d.GetType().ToString(), oCoord2d.ToString());
                }
                #endregion

                // COM receives the two numbers separately, not the Coord2d itself.
                try
                {
                    //automation call to set value
                    ComRadDimension.SetJogPoint2(oCoord2d.x, oCoord2d.y);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.JogPoint2");
                }
                #endregion
            }
		}

        /// <summary>
        /// Gets or sets the distance of the third jog point of the Dimension object
        /// </summary>
        public double JogPoint3Distance
		{
            // Like JogPoint1Distance, this uses a COM getter method with a ref argument in place
            // of a property.
            get
            {
                // 0 is returned when the COM call fails and HandleRADError returns.
                Double dPoint3Distance = 0;
                
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint3Distance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    ComRadDimension.GetJogPoint3Distance(out dPoint3Distance);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }            
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dPoint3Distance.ToString());
                    m_log.LogFunctionEnd("Dimension.JogPoint3Distance");
                }
                #endregion
                return dPoint3Distance;
            }
            // The value is copied into a local and passed by value to SetJogPoint3Distance.
            set
            {
                Double dPoint3Distance = value;

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.JogPoint3Distance", this, 1);
                    m_log.LogParameter("In", "System.Double", dPoint3Distance.ToString());
                }
                #endregion

                // Failures from the COM setter method are handled through HandleRADError in the
                // same way as the getter.
                try
                {
                    //automation call to set value
                    ComRadDimension.SetJogPoint3Distance(dPoint3Distance);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.JogPoint3Distance");
                }
                #endregion
            }
		}
        
        /// <summary>
        /// Gets geometric position and related properties of the requested key point on the object.
        /// </summary>
        /// <param name="index">The key point index.</param>
        /// <param name="x">The x-coordinate of the requested key point.</param>
        /// <param name="y">he y-coordinate of the requested key point.</param>
        /// <param name="z">The z-coordinate of the requested key point.</param>
        /// <param name="keyPointType">The type of the requested key point.</param>
        /// <param name="handleType">The manipulation handle.</param>
        public override void GetKeyPoint(int index,
            out double x,
            out double y,
            out double z,
            out KeyPointType keyPointType, out HandleType handleType)
        {
            // Out parameters must be assigned on every return path, including the one where
            // HandleRADError returns after a failure. These zeros, igKeyPointStart and
            // igHandleNone are what the caller gets in that case.
            x = 0;
            y = 0;
            z = 0;
            keyPointType = KeyPointType.igKeyPointStart;
            handleType = HandleType.igHandleNone;
            // COM-typed enum locals are needed because ref arguments must match the COM parameter
            // types exactly. Using new on an enum gives its zero value.
            Interop.RAD2D.KeyPointType rad_KeyPointType = new Interop.RAD2D.KeyPointType();
            Interop.RAD2D.HandleType rad_HandleType = new Interop.RAD2D.HandleType();

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.GetKeyPoint", this, 6);
                // Only the index is logged on entry. The five outputs are logged after the call.
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            #endregion

            try
            {
                // x, y and z are passed straight through by ref, while the two enums go through
                // the COM-typed locals and are converted afterwards.
                ComRadDimension.GetKeyPoint(index, out x, out y, out z, out rad_KeyPointType, out rad_HandleType);
                // tie to Enum values that should be in parity with the com values
                keyPointType = (KeyPointType)rad_KeyPointType;
                // Casting between the two enum types keeps the number. For example, a COM value of
                // 2 becomes whichever managed member has the value 2, and a number with no managed
                // member still casts and is logged as a plain number.
                handleType = (HandleType)rad_HandleType;
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                // All five outputs are logged, so a failed call shows the default values set at
                // the start.
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Dimension.GetKeyPoint");
            }
            #endregion
        }

        /// <summary>
        /// Gets a related object
        /// </summary>
        /// <param name="index">Zero-based related index of the desired related object.</param>
        /// <param name="graphicObject">Pointer to the requested object.</param>
        public void GetRelated2d(int index, out DimensionedObject graphicObject)
        {
            // DimensionedObject is a value type, because its fields are assigned before the out
            // parameter as a whole. Every field must be set before the method can return, even on
            // the failure path.
            Object oObject = null;
            graphicObject.oObject = null;
            graphicObject.point.x = 0;
            graphicObject.point.y = 0;
            // keyPoint starts as true and, like the point, is overwritten by COM through ref.
            graphicObject.keyPoint = true;

            #region Logging_On
            if (m_bIsLogging)
            {
                // Logged as a call with the index as input and the filled struct as output.
                m_log.LogFunctionStart("Dimension.GetRelated2d", this, 5);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            #endregion

            try
            {
                // Unlike GetRelatedObject, this passes the index to COM without adjustment. COM
                // returns the related object as a plain object, and its point and key-point flag
                // are written straight into the struct's fields.
                ComRadDimension.GetRelated2d(index, out oObject, out graphicObject.point.x, out graphicObject.point.y, out graphicObject.keyPoint);
                // The raw COM object is turned into its managed wrapper through the shared cache.
                // The cast assumes the wrapper is a DrawingObjectBase; any other type throws
                // InvalidCastException, which goes to HandleRADError.
                graphicObject.oObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oObject);
                // A null wrapper is raised as RAD2dNullReturned. In that case the point values COM
                // already wrote stay in the struct.
                if (graphicObject.oObject == null)
                {
                    throw new RAD2dNullReturned("Null graphicObject.oObject returned.", m_log);
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                // The whole struct is logged through its ToString.
                m_log.LogParameter("Out", graphicObject.GetType().ToString(), graphicObject.ToString());
                m_log.LogFunctionEnd("Dimension.GetRelated2d");
            }
            #endregion
        }

        /// <summary>
        /// Gets the number of key points that are related to the dimension object.
        /// </summary>
        /// <param name="count">Number of key points.</param>
        public void GetRelatedCount(out int count)
        {
            // Starts at 0, which is also the result if the COM call fails.
            count = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.GetRelatedCount", this, 1);
            }
            #endregion

            try
            {
                // COM fills the count through ref. GetRelated2d uses the same kind of related
                // entries as this count.
                ComRadDimension.GetRelatedCount(out count);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", count.ToString());
                m_log.LogFunctionEnd("Dimension.GetRelatedCount");
            }
            #endregion
        }

        /// <summary>
        /// Gets the requested related object.
        /// Gets the object that is related to the specified key point.
        /// </summary>
        /// <param name="index">Zero-based index of the key point.</param>
        /// <param name="graphicObject">Pointer to the object.</param>
        /// <param name="keypoint_Index">Key point for the new related object.</param>
        public void GetRelatedObject(int index, out DrawingObjectBase graphicObject, out int keypoint_Index)
        {
            // Both out parameters are preset so that a failed call returns null and 0.
            Object oObject = null;
            graphicObject = null;
            keypoint_Index = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.GetRelatedObject", this, 3);
                // The logged input is the caller's index, before the increment below.
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            #endregion

            try
            {
                // Adds one to the caller's index before the COM call. Index 0 asks COM for entry
                // 1, and index 2 asks for entry 3.
                index++;
                ComRadDimension.GetRelatedObject(index, out oObject, out keypoint_Index);
                // The wrapper is returned exactly as GetWrappedObject gives it, with no null
                // check.
                graphicObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oObject);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", graphicObject);
                // keypoint_Index is logged exactly as COM returned it, without the adjustment that
                // was applied to the input index.
                m_log.LogParameter("Out", "System.Int32", keypoint_Index.ToString());
                m_log.LogFunctionEnd("Dimension.GetRelatedObject");
            }
            #endregion

        }

        /// <summary>
        /// Gets the number of graphics objects that are related to the dimension object.
        /// </summary>
        /// <param name="count">Number of related graphics objects</param>
        public void GetRelatedObjectCount(out int count)
        {
            // Preset to 0, which is returned if the COM call fails.
            count = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.GetRelatedObjectCount", this, 1);
            }
            #endregion

            try
            {
                // Counts related graphic objects, the entries that GetRelatedObject reads.
                ComRadDimension.GetRelatedObjectCount(out count);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", count.ToString());
                m_log.LogFunctionEnd("Dimension.GetRelatedObjectCount");
            }
            #endregion
        }

        /// <summary>
        /// Gets the text offsets defined for the Dimension object
        /// </summary>
        /// <param name="x">The x-coordinate value of the text offset specification</param>
        /// <param name="y">The y-coordinate value of the text offset specification</param>
        public void GetTextOffsets(out double x, out double y)
        {
            // Both offsets start at 0 so that a failure gives a defined result.
            x = 0;
            y = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.GetTextOffsets", this, 2);
            }
            #endregion

            try
            {
                // The read-side partner of SetTextOffsets. Both values come from one COM call.
                ComRadDimension.GetTextOffsets(out x, out y);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Dimension.GetTextOffsets");
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the Inspection property of the Dimension object
        /// </summary>
        public bool Inspection
        {
            // Reads the COM Inspection flag on every access.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bInspection = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Inspection", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bInspection = ComRadDimension.Inspection;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bInspection.ToString());
                    m_log.LogFunctionEnd("Dimension.Inspection");
                }
                #endregion
                return bInspection;
            }
            // A blocked write on a ReadOnly dimension leaves no log entry.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.Inspection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion 

                    // The flag is forwarded to COM unchanged.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.Inspection = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.Inspection");
                    }
                    #endregion 
                }
            }
        }        


        /// <summary>
        /// Indicates whether the named attribute set is present on the Dimension object
        /// </summary>
        /// <param name="sAttributeSet">Name of the AttributeSet to check</param>
        /// <returns>TRUE, if the attribute set is present, otherwise FALSE</returns>
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            // Unlike AttributeSets, this asks COM directly instead of building a proxy. The preset
            // true is returned if the query fails and HandleRADError returns.
            bool bIsAttributeSetPresent = true;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.IsAttributeSetPresent", this, 2);
                // The set name is logged exactly as given and then passed to COM unchanged.
                m_log.LogParameter("In", "System.String", sAttributeSet);
            }
            #endregion

            try
            {
                //automation call to get value
                Interop.RAD2D.Dimension com_Dim = ComRadDimension;
                // get_IsAttributeSetPresent is the COM accessor for the parameterised
                // IsAttributeSetPresent property. It takes the set name as its argument.
                bIsAttributeSetPresent = com_Dim.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bIsAttributeSetPresent.ToString());
                m_log.LogFunctionEnd("Dimension.IsAttributeSetPresent");
            }
            #endregion
            return bIsAttributeSetPresent;
        }

        /// <summary>
        /// Gets the zero-based index of the Dimension object
        /// </summary>
        public override int Index
        {
            get
            {
                // Converts the base class's value to zero-based by subtracting one. A base Index
                // of 1 becomes 0 and 5 becomes 4. No logging or error handling is added here; any
                // failure comes from base.Index itself.
                return base.Index - 1;
            }
        }

        /// <summary>
        /// Gets or sets the Jogged property of the Dimension object
        /// </summary>
        public bool Jogged
        {
            // Reads the COM Jogged flag on each access. JogPoint1Distance, JogPoint2 and
            // JogPoint3Distance read the jog geometry itself.
            get
            {
                // The preset true is returned on a failed read that HandleRADError does not turn
                // into an exception.
                bool bJogged = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Jogged", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bJogged = ComRadDimension.Jogged;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bJogged.ToString());
                    m_log.LogFunctionEnd("Dimension.Jogged");
                }
                #endregion
                return bJogged;
            }
            // Writes the Jogged flag only when the dimension is not ReadOnly. Nothing is logged
            // when ReadOnly blocks the write.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.Jogged", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion 

                    // The flag goes to COM as is. Any effect on the jog points is left to COM.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.Jogged = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }
                    
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.Jogged");
                    }
                    #endregion 
                }
            }
        }


        /// <summary>
        /// Gets the LabelHeight property of the Dimension object
        /// </summary>
        public double LabelHeight
        {
            // Read-only. The label height is measured by COM and reported without conversion.
            get
            {
                // 0 is what comes back when the read fails and HandleRADError returns.
                Double dLabelHeight = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.LabelHeight", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dLabelHeight = ComRadDimension.LabelHeight;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dLabelHeight.ToString());
                    m_log.LogFunctionEnd("Dimension.LabelHeight");
                }
                #endregion
                return dLabelHeight;
            }
        }

        /// <summary>
        /// Gets the LabelWidth property of the Dimension object
        /// </summary>
        public double LabelWidth
        {
            // Read-only. Reports the label width measured by COM.
            get
            {
                // 0 is returned when the COM read fails and HandleRADError returns.
                Double dLabelWidth = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.LabelWidth", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dLabelWidth = ComRadDimension.LabelWidth;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dLabelWidth.ToString());
                    m_log.LogFunctionEnd("Dimension.LabelWidth");
                }
                #endregion
                return dLabelWidth;
            }
        }

        /// <summary>
        /// Gets the spatial parameters of the Dimension object
        /// </summary>
        /// <param name="x">Beginning x-coordinate value of the bounding rectangle</param>
        /// <param name="y">Beginning y-coordinate value of the bounding rectangle</param>
        /// <param name="pVx">x-axis projection of the bounding rectangle</param>
        /// <param name="pVy">y-axis projection of the bounding rectangle</param>
        public void LabelPosition(out double x, out double y, out double pVx, out double pVy)
        {
            // All four outputs start at 0, so a failed call returns zero for each of them.
            x = 0;
            y = 0;
            pVx = 0;
            pVy = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.LabelPosition", this, 4);
            }
            #endregion

            try
            {
                // One COM call supplies the starting point and both projection values, so all four
                // come from the same state of the dimension.
                ComRadDimension.LabelPosition(out x, out y, out pVx, out pVy);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }
            #region Logging_On
            if (m_bIsLogging)
            {
                // The four outputs are logged in the order they are declared.
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", pVx.ToString());
                m_log.LogParameter("Out", "System.Double", pVy.ToString());
                m_log.LogFunctionEnd("Dimension.LabelPosition");
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the Layer property of the Dimension object
        /// </summary>
        public override string Layer
        {
            // Overrides the base Layer by reading the dimension's own COM Layer property.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String sLayer = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Layer", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    sLayer = ComRadDimension.Layer;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sLayer);
                    m_log.LogFunctionEnd("Dimension.Layer");
                }
                #endregion
                return sLayer;
            }
            // With ReadOnly set, the layer name is dropped without logging or calling COM.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    // Whether the named layer must already exist is left to COM; a rejection
                    // arrives here as an exception.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.Layer = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.Layer");
                    }
                    #endregion
                }
            }
        }       

        /// <summary>
        /// Gets the Leader property of the Dimension object
        /// </summary>
        public bool Leader
        {
            // Read-only. Reports the COM Leader flag; LeaderDistance and OffsetLeader read the
            // related leader values.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bLeader = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Leader", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bLeader = ComRadDimension.Leader;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bLeader.ToString());
                    m_log.LogFunctionEnd("Dimension.Leader");
                }
                #endregion
                return bLeader;
            }
        }

        /// <summary>
        /// Gets or sets the LeaderDistance property of the Dimension object
        /// </summary>
        public double LeaderDistance
        {
            // Reads the leader distance from COM without conversion on every access.
            get
            {
                // 0 is returned when the read fails and HandleRADError returns.
                Double dLeaderDistance = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.LeaderDistance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dLeaderDistance = ComRadDimension.LeaderDistance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dLeaderDistance.ToString());
                    m_log.LogFunctionEnd("Dimension.LeaderDistance");
                }
                #endregion
                return dLeaderDistance;
            }
            // On a ReadOnly dimension, the distance is dropped and nothing is logged.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.LeaderDistance", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    #endregion

                    // The distance is forwarded to COM unchanged.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.LeaderDistance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.LeaderDistance");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the MeasureLineDirection property of the Dimension object
        /// </summary>
        public bool MeasureLineDirection
        {
            // Reads the COM MeasureLineDirection flag on each access.
            get
            {
                // The preset true is returned on a failed read that HandleRADError lets through.
                bool bMeaLineDirection = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.MeasureLineDirection", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bMeaLineDirection = ComRadDimension.MeasureLineDirection;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bMeaLineDirection.ToString());
                    m_log.LogFunctionEnd("Dimension.MeasureLineDirection");
                }
                #endregion
                return bMeaLineDirection;
            }
            // Skipped entirely, logging included, when ReadOnly is set.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.MeasureLineDirection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.MeasureLineDirection = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.MeasureLineDirection");
                    }
                    #endregion
                }
            }
        }
        

        /// <summary>
        /// Gets or sets the MeasurementAxis property of the Dimension object
        /// </summary>
        public bool MeasurementAxis
        {
            // Reads the COM MeasurementAxis flag on each access.
            get
            {
                // The preset true stands in for a failed read when HandleRADError returns.
                bool bMeaAxis = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.MeasurementAxis", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bMeaAxis = ComRadDimension.MeasurementAxis;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bMeaAxis.ToString());
                    m_log.LogFunctionEnd("Dimension.MeasurementAxis");
                }
                #endregion
                return bMeaAxis;
            }
            // Writes to COM only when the dimension is not ReadOnly.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.MeasurementAxis", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.MeasurementAxis = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.MeasurementAxis");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the MeasurementAxisDirection property of the Dimension object
        /// </summary>
        public bool MeasurementAxisDirection
        {
            // Reads the COM MeasurementAxisDirection flag on each access.
            get
            {
                // The preset true is returned if the COM read fails and HandleRADError returns.
                bool bMeaAxisDirection = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.MeasurementAxisDirection", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bMeaAxisDirection = ComRadDimension.MeasurementAxisDirection;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bMeaAxisDirection.ToString());
                    m_log.LogFunctionEnd("Dimension.MeasurementAxisDirection");
                }
                #endregion
                return bMeaAxisDirection;
            }
            // With ReadOnly set, neither logging nor the COM write takes place.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.MeasurementAxisDirection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion 

                    try
                    {
                        //automation call to set value
                        ComRadDimension.MeasurementAxisDirection = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.MeasurementAxisDirection");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets the Name property of the Dimension object
        /// </summary>
        public override string Name(bool RecurseFlag)
        {
            // Overrides the base Name method. RecurseFlag is passed unchanged to COM's
            // parameterised get_Name accessor, and null is returned if the call fails and
            // HandleRADError returns.
            String sName = null;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.Name", this, 2);
                // The flag is logged as input because it changes which name COM returns.
                m_log.LogParameter("In", "System.Boolean", RecurseFlag.ToString());
            }
            #endregion

            try
            {
                //automation call to get value
                sName = ComRadDimension[RecurseFlag];
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }
            #region Logging_On
            if (m_bIsLogging)
            {
                // The name is logged as it is, so a null name reaches the logger as null.
                m_log.LogParameter("Return", "System.String", sName);
                m_log.LogFunctionEnd("Dimension.Name");
            }
            #endregion
            return sName;
        }



        /// <summary>
        /// Gets the OffsetLeader property of the Dimension object
        /// </summary>
        public bool OffsetLeader
        {
            // Read-only. Reports the COM OffsetLeader flag on each access.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bOffsetLeader = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.OffsetLeader", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bOffsetLeader = ComRadDimension.OffsetLeader;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bOffsetLeader.ToString());
                    m_log.LogFunctionEnd("Dimension.OffsetLeader");
                }
                #endregion
                return bOffsetLeader;
            }
        }

        /// <summary>
        /// Gets or sets the OriginLineDirection property of the Dimension object
        /// </summary>
        public bool OriginLineDirection
        {
            // Reads the COM OriginLineDirection flag on each access.
            get
            {
                // The preset true is what a failed read yields when HandleRADError returns.
                bool bOriginLineDirection = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.OriginLineDirection", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bOriginLineDirection = ComRadDimension.OriginLineDirection;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bOriginLineDirection.ToString());
                    m_log.LogFunctionEnd("Dimension.OriginLineDirection");
                }
                #endregion
                return bOriginLineDirection;
            }
            // Blocked without logging when ReadOnly is set.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.OriginLineDirection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.OriginLineDirection = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.OriginLineDirection");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets and sets the OverrideString property of the Dimension object
        /// </summary>
        public string OverrideString
        {
            // Reads the COM override text on each access. OverrideValue holds the numeric
            // counterpart.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String sOverRideString = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.OverrideString", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    sOverRideString = ComRadDimension.OverrideString;

                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sOverRideString);
                    m_log.LogFunctionEnd("Dimension.OverrideString");
                }
                #endregion
                return sOverRideString;
            }
            // Only a writable dimension passes the text to COM. A ReadOnly one drops it silently.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.OverrideString", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    // The text is sent as is. COM decides how it combines with the measured value.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.OverrideString = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.OverrideString");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the OverrideValue property of the Dimension object
        /// </summary>
        public double OverrideValue
        {
            // Reads the numeric override from COM on each access.
            get
            {
                // 0 is returned when the read fails and HandleRADError returns.
                Double dOverRideValue = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.OverrideValue", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dOverRideValue = ComRadDimension.OverrideValue;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dOverRideValue.ToString());
                    m_log.LogFunctionEnd("Dimension.OverrideValue");
                }
                #endregion
                return dOverRideValue;
            }
            // With ReadOnly set, the new override value is dropped with no log entry.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.OverrideValue", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.OverrideValue = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.OverrideValue");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the prefix string (for example, "2X") of the Dimension object
        /// </summary>
        public string PrefixString
        {
            // Reads the prefix text from COM on each access. SuffixString, SubfixString and
            // SuperfixString work the same way for the other text parts.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String sPrefixString = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.PrefixString", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    sPrefixString = ComRadDimension.PrefixString;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    // The prefix is logged as it is, so a null value reaches the logger as null.
                    m_log.LogParameter("Return", "System.String", sPrefixString);
                    m_log.LogFunctionEnd("Dimension.PrefixString");
                }
                #endregion
                return sPrefixString;
            }
            // Only a writable dimension forwards the prefix to COM.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.PrefixString", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.PrefixString = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.PrefixString");
                    }
                    #endregion
                }
            }
        }          

        /// <summary>
        /// Gets or sets the PrimaryLowerTolerance of the Dimension object
        /// </summary>
        public string PrimaryLowerTolerance
        {
            // Reads the primary lower tolerance as text from COM. The three primary tolerance
            // properties each read their own COM property separately.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String pPrimaryLowerTolerance = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.PrimaryLowerTolerance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pPrimaryLowerTolerance = ComRadDimension.PrimaryLowerTolerance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pPrimaryLowerTolerance);
                    m_log.LogFunctionEnd("Dimension.PrimaryLowerTolerance");
                }
                #endregion
                return pPrimaryLowerTolerance;
            }
            // A ReadOnly dimension keeps its tolerance, and nothing is logged for the blocked
            // write.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.PrimaryLowerTolerance", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    // The tolerance text is passed to COM without parsing or validation here.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.PrimaryLowerTolerance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.PrimaryLowerTolerance");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the PrimaryToleranceSymbol of the Dimension object
        /// </summary>
        public string PrimaryToleranceSymbol
        {
            // Reads the primary tolerance symbol text from COM on each access.
            get
            {
                // null is returned if the read fails and HandleRADError returns.
                String pPrimaryToleranceSymbol = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.PrimaryToleranceSymbol", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pPrimaryToleranceSymbol = ComRadDimension.PrimaryToleranceSymbol;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pPrimaryToleranceSymbol);
                    m_log.LogFunctionEnd("Dimension.PrimaryToleranceSymbol");
                }
                #endregion
                return pPrimaryToleranceSymbol;
            }
            // Forwards the symbol text to COM, logging it first.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.PrimaryToleranceSymbol", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                #endregion

                try
                {
                    //automation call to set value
                    ComRadDimension.PrimaryToleranceSymbol = value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.PrimaryToleranceSymbol");
                }
                #endregion
            }
        }

        /// <summary>
        /// Gets or sets the PrimaryUpperTolerance of the Dimension object
        /// </summary>
        public string PrimaryUpperTolerance
        {
            // Reads the primary upper tolerance text; PrimaryLowerTolerance and
            // PrimaryToleranceSymbol read the other two primary parts.
            get
            {
                // Stays null when the read fails and HandleRADError returns.
                String pPrimaryUpperTolerance = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.PrimaryUpperTolerance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pPrimaryUpperTolerance = ComRadDimension.PrimaryUpperTolerance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pPrimaryUpperTolerance);
                    m_log.LogFunctionEnd("Dimension.PrimaryUpperTolerance");
                }
                #endregion
                return pPrimaryUpperTolerance;
            }
            // Skipped entirely when ReadOnly is set.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.PrimaryUpperTolerance", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.PrimaryUpperTolerance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.PrimaryUpperTolerance");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the ProjectionArc property of the Dimension object
        /// </summary>
        public DimProjArcConstants ProjectionArc
        {
            // Reads the projection-arc enum from COM without a cast, so both sides share
            // DimProjArcConstants.
            get
            {
                // igDimProjArcNone is the fallback returned on a failed read.
                DimProjArcConstants eProjectionArc = DimProjArcConstants.igDimProjArcNone;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.ProjectionArc", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    eProjectionArc = (Valnovex.RAD2D.DimProjArcConstants)ComRadDimension.ProjectionArc;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eProjectionArc.GetType().ToString(), eProjectionArc.ToString());
                    m_log.LogFunctionEnd("Dimension.ProjectionArc");
                }
                #endregion
                return eProjectionArc;
            }
            // A ReadOnly dimension keeps its projection-arc setting, and nothing is logged for the
            // blocked write.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.ProjectionArc", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.ProjectionArc = (Valnovex.RAD2D.Interop.RAD2D.DimProjArcConstants)value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.ProjectionArc");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the ProjectionLineDirection property of the Dimension object
        /// </summary>
        public bool ProjectionLineDirection
        {
            // Reads the COM ProjectionLineDirection flag on each access.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bProjectionLineDirection = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.ProjectionLineDirection", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bProjectionLineDirection = ComRadDimension.ProjectionLineDirection;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bProjectionLineDirection.ToString());
                    m_log.LogFunctionEnd("Dimension.ProjectionLineDirection");
                }
                #endregion
                return bProjectionLineDirection;
            }
            // Writes the flag only when the dimension is not ReadOnly.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.ProjectionLineDirection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion 

                    try
                    {
                        //automation call to set value
                        ComRadDimension.ProjectionLineDirection = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.ProjectionLineDirection");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets the coordinates of the box that encloses the Dimension object
        /// </summary>
        /// <param name="rangeMin">The minimum 2-dimensional range point of the object</param>
        /// <param name="rangeMax">The maximum 2-dimensional range point of the object</param>
        public void Range(out Coord2d rangeMin, out Coord2d rangeMax)
		{
            // Coord2d is a value type, so each out parameter counts as assigned once both of its
            // fields are set. These zeros are the result if the call fails.
            rangeMin.x = 0;
            rangeMin.y = 0;
            rangeMax.x = 0;
            rangeMax.y = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.Range", this, 2);
            }
            #endregion

			// Both Range overloads make the same four-value COM call. This one just collects the
			// values into two points, minimum and maximum.
			try
			{
                //automation call to get value
                ComRadDimension.Range(out rangeMin.x, out rangeMin.y, out rangeMax.x, out rangeMax.y);
            }
            catch (Exception exc)
			{
				HandleRADError(exc);
			}

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", rangeMin.GetType().ToString(), rangeMin.ToString());
                m_log.LogParameter("Out", rangeMin.GetType().ToString(), rangeMax.ToString());
                m_log.LogFunctionEnd("Dimension.Range");
            }
            #endregion

        }

        /// <summary>
        /// Gets the coordinates of the box that encloses the Dimension object
        /// </summary>
        /// <param name="xMinimum">The x-coordinate point of the minimum range of the object</param>
        /// <param name="yMinimum">The y-coordinate point of the minimum range of the object</param>
        /// <param name="xMaximum">The x-coordinate point of the maximum range of the object</param>
        /// <param name="yMaximum">The y-coordinate point of the maximum range of the object</param>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // Overrides the base four-double Range. All four outputs are preset to 0 for the
            // failure path.
            xMinimum = 0;
            yMinimum = 0;
            xMaximum = 0;
            yMaximum = 0;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.Range", this, 4);                
            }
            #endregion

            // COM writes the minimum corner into the first two arguments and the maximum corner
            // into the last two.
            try
            {
                //automation call to get value
                ComRadDimension.Range(out xMinimum, out yMinimum, out xMaximum, out yMaximum);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Dimension.Range");
            }
            #endregion
        }

        /// <summary>
        /// Gets or sets the SecondaryLowerTolerance property of the Dimension object
        /// </summary>
        public string SecondaryLowerTolerance
        {
            // Reads the secondary lower tolerance text from COM. The secondary tolerance
            // properties mirror the primary ones, each backed by its own COM property.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String pSecondaryLowerTolerance = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SecondaryLowerTolerance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSecondaryLowerTolerance = ComRadDimension.SecondaryLowerTolerance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSecondaryLowerTolerance);
                    m_log.LogFunctionEnd("Dimension.SecondaryLowerTolerance");
                }
                #endregion
                return pSecondaryLowerTolerance;
            }
            // On a ReadOnly dimension, the text is dropped with no log entry.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.SecondaryLowerTolerance", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.SecondaryLowerTolerance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.SecondaryLowerTolerance");
                    }
                    #endregion 
                }
            }
        }

        /// <summary>
        /// Gets or sets the SecondaryToleranceSymbol property of the Dimension object
        /// </summary>
        public string SecondaryToleranceSymbol
        {
            // Reads the secondary tolerance symbol text from COM on each access.
            get
            {
                // null is returned when the read fails and HandleRADError returns.
                String pSecondaryToleranceSymbol = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SecondaryToleranceSymbol", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSecondaryToleranceSymbol = ComRadDimension.SecondaryToleranceSymbol;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSecondaryToleranceSymbol);
                    m_log.LogFunctionEnd("Dimension.SecondaryToleranceSymbol");
                }
                #endregion
                return pSecondaryToleranceSymbol;
            }
            // Writes the symbol to COM only when the dimension is not ReadOnly.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.SecondaryToleranceSymbol", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.SecondaryToleranceSymbol = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.SecondaryToleranceSymbol");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the SecondaryUpperTolerance property of the Dimension object
        /// </summary>
        public string SecondaryUpperTolerance
        {
            // Reads the secondary upper tolerance text from COM on each access.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String pSecondaryUpperTolerance = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SecondaryUpperTolerance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSecondaryUpperTolerance = ComRadDimension.SecondaryUpperTolerance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSecondaryUpperTolerance);
                    m_log.LogFunctionEnd("Dimension.SecondaryUpperTolerance");
                }
                #endregion
                return pSecondaryUpperTolerance;
            }
            // Skipped entirely, logging included, when ReadOnly is set.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.SecondaryUpperTolerance", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.SecondaryUpperTolerance = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.SecondaryUpperTolerance");
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// Sets the text offsets for the Dimension object
        /// </summary>
        /// <param name="x">The x-coordinate value of the text offset specification</param>
        /// <param name="y">The y-coordinate value of the text offset specification</param>
        public void SetTextOffsets(double x, double y)
        {
            // When ReadOnly is set, the method returns without logging or calling COM.
            // GetTextOffsets reads the values that this method writes.
            if (!ReadOnly)
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SetTextOffsets", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                #endregion

                // Both offsets go to COM in one call, so x and y are set together.
                try
                {
                    //automation call to set value
                    ComRadDimension.SetTextOffsets(x, y);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.SetTextOffsets");
                }
                #endregion
            }
        }

        /// <summary>
        /// Gets or sets the dimension subfix string of the Dimension object
        /// </summary>
        public string SubfixString
        {
            // Reads the subfix text from COM on each access.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String pSubfixString = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SubfixString", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSubfixString = ComRadDimension.SubfixString;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSubfixString);
                    m_log.LogFunctionEnd("Dimension.SubfixString");
                }
                #endregion
                return pSubfixString;
            }
            // Only a writable dimension sends the subfix text to COM.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.SubfixString", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.SubfixString = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.SubfixString");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the dimension suffix string of the Dimension object
        /// </summary>
        public string SuffixString
        {
            // Reads the suffix text from COM on each access.
            get
            {
                // null is returned when the read fails and HandleRADError returns.
                String pSuffixString = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SuffixString", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSuffixString = ComRadDimension.SuffixString;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSuffixString);
                    m_log.LogFunctionEnd("Dimension.SuffixString");
                }
                #endregion
                return pSuffixString;
            }
            // A ReadOnly dimension keeps its suffix, and nothing is logged for the blocked write.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.SuffixString", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.SuffixString = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.SuffixString");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the Dimension Superfix string of the Dimension object
        /// </summary>
        public string SuperfixString
        {
            // Reads the superfix text from COM on each access.
            get
            {
                // Stays null if the read fails and HandleRADError returns.
                String pSuperfixString = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SuperfixString", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    pSuperfixString = ComRadDimension.SuperfixString;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pSuperfixString);
                    m_log.LogFunctionEnd("Dimension.SuperfixString");
                }
                #endregion
                return pSuperfixString;
            }
            // Forwards the superfix text to COM, logging it first.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.SuperfixString", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                #endregion

                try
                {
                    //automation call to set value
                    ComRadDimension.SuperfixString = value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.SuperfixString");
                }
                #endregion
            }
        }

        /// <summary>
        /// Gets or sets the TerminatorPosition property of the Dimension object
        /// </summary>
        public bool TerminatorPosition
        {
            // Reads the COM TerminatorPosition flag on each access.
            get
            {
                // The preset true is returned on a failed read that HandleRADError lets through.
                bool bTerminationPosition = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.TerminatorPosition", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bTerminationPosition = ComRadDimension.TerminatorPosition;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bTerminationPosition.ToString());
                    m_log.LogFunctionEnd("Dimension.TerminatorPosition");
                }
                #endregion
                return bTerminationPosition;
            }
            // Forwards the flag to COM after logging it.
            set
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.TerminatorPosition", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                #endregion

                try
                {
                    //automation call to set value
                    ComRadDimension.TerminatorPosition = value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.TerminatorPosition");
                }
                #endregion
            }
        }
        


        /// <summary>
        /// Gets the TrackAngle associated with the Dimension object
        /// </summary>
        public double TrackAngle
        {
            // Read-only. Reports the COM TrackAngle value without unit conversion.
            get
            {
                // 0 is returned if the read fails and HandleRADError returns.
                double dTrackAngle = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.TrackAngle", this, 1);
                }
                #endregion

                try
                {
                    //automation call to track angle
                    dTrackAngle = ComRadDimension.TrackAngle;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dTrackAngle.ToString());
                    m_log.LogFunctionEnd("Dimension.TrackAngle");
                }
                #endregion
                return dTrackAngle;
            }
        }

        /// <summary>
        /// Gets or sets the TrackDistance associated with the Dimension object
        /// </summary>
        public double TrackDistance
        {
            // Reads the track distance from COM on each access.
            get
            {
                // 0 is what a failed read yields when HandleRADError returns.
                double dTrackDistance = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.TrackDistance", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dTrackDistance = ComRadDimension.TrackDistance;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dTrackDistance.ToString());
                    m_log.LogFunctionEnd("Dimension.TrackDistance");
                }
                #endregion
                return dTrackDistance;
            }
            // With ReadOnly set, the new distance is dropped without logging.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.TrackDistance", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension.TrackDistance = value;

                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.TrackDistance");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the Value property of the Dimension object
        /// </summary>
        public double Value
        {
            // Reads the dimension's value from COM on each access. OverrideValue and
            // OverrideString are separate COM properties.
            get
            {
                // 0 is returned if the read fails and HandleRADError returns.
                Double dValue = 0;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Value", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    dValue = ComRadDimension.Value;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dValue.ToString());
                    m_log.LogFunctionEnd("Dimension.Value");
                }
                #endregion
                return dValue;
            }
            // Only a writable dimension passes the new value to COM.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.Value", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    #endregion 

                    // The number is sent unchanged. How COM applies it to the dimension is decided
                    // there.
                    try
                    {
                        //automation call to set value
                        ComRadDimension.Value = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.Value");
                    }
                    #endregion 
                }
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Gets a managed wrapper for the Com ValnovexDim.DimensionGroup object of this Dimension object
        /// </summary>
        public DimensionGroup Group()
        {
            // Stays null if the COM read or the wrapper constructor fails.
            DimensionGroup oDimGroup = null;
            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.Group", this, 1);
            }
            #endregion

            try
            {
                // Each call wraps the dimension's current COM group in a new DimensionGroup, so
                // separate calls return separate wrapper instances.
                Interop.RAD2D.DimensionGroup comDimensionGroup = ComRadDimension.Group;
                oDimGroup = new DimensionGroup(comDimensionGroup);
                if (oDimGroup == null)
                {
                    throw new RAD2dNullReturned("null oDimGroup returned.", m_log);
                }
                else
                {
                    return oDimGroup;
            }
            }
            catch (Exception exc)
            {
                // A stale pointer or a COM failure while reading Group ends up here.
                HandleRADError(exc);
            }

            #region Logging_On
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oDimGroup);
                m_log.LogFunctionEnd("Dimension.Group");
            }
            #endregion
            return oDimGroup;
        }


        /// <summary>
        /// Drops the Dimension object
        /// </summary>
        /// <param name="bDeleteDimension">Indicates whether the dimension object is to be deleted after dropping it</param>
		public void DropDimension(bool bDeleteDimension)
		{

            #region Logging_On
            // The delete flag is logged as input because it decides whether this wrapper is
            // disposed afterwards.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Dimension.DropDimension", this, 1);
                m_log.LogParameter("In", "System.Boolean", bDeleteDimension.ToString());
            }
            #endregion
            // DropDimension receives the delete flag unchanged.
            try
			{
                //automation call to drop dim
                ComRadDimension.DropDimension(bDeleteDimension);
			}
			catch(Exception exc)
			{
				HandleRADError(exc);
			}
            #region Logging_On
            // Disposal depends only on the flag, not on whether the COM call succeeded. It is
            // reached whenever HandleRADError returns. After Dispose, m_bDisposed is set and
            // further Dispose calls do nothing.
            if (true == bDeleteDimension)
			{
                // Invalidate this object since it has been deleted...
                Dispose();
			}

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Dimension.DropDimension");
            }
            #endregion
        }


        /// <summary>
        /// Gets or sets the Hide property of the Dimension object
        /// </summary>
        public bool Hide
        {
            // Maps to the COM _Hide property. The log entries use the COM name _Hide rather than
            // Hide.
            get
            {
                // The preset true is returned if the read fails and HandleRADError returns.
                bool bHide = true;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension._Hide", this, 1);
                }
                #endregion

                try
                {
                    //automation call to get value
                    bHide = ComRadDimension._Hide;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bHide.ToString());
                    m_log.LogFunctionEnd("Dimension._Hide");
                }
                #endregion
                return bHide;
            }
            // On a ReadOnly dimension, the visibility change is dropped with no log entry.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension._Hide", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        ComRadDimension._Hide = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension._Hide");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the References property of the Dimension object
        /// </summary>
        public DimReferences References
        {
            // A null COM references object gives null without an error. Otherwise each read builds
            // a new DimReferences around the COM object, so there is no shared wrapper instance.
            get
            {
                DimReferences oReferences = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.References", this, 1);
                }
                #endregion

                try
                {
                    // Preset to null so that the null check below also covers a COM result that
                    // was never assigned.
                    Interop.RAD2D.DimReferences comDimRef = null;
                    //automation call to get value
                    comDimRef = ComRadDimension.References;
                    // Only a non-null COM object gets a managed wrapper.
                    if (comDimRef != null)
                    {
                        // Use the DimReferences Com object to create the new .NET DimReferences Wrapper
                        oReferences = new DimReferences(comDimRef);
                        if (oReferences == null)
                        {
                            throw new RAD2dNullReturned("Failed to get DimReferences", m_log);
                        }
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                // The return value is logged only when it is not null. The end entry is written
                // either way.
                if (m_bIsLogging)
                {
                    // Valid oReferences return
                    if (null != oReferences)
                        m_log.LogParameter<DimReference>("Return", oReferences);
                    m_log.LogFunctionEnd("Dimension.References");
                }
                #endregion
                return oReferences;
            }
            // The managed DimReferences is unwrapped to its ComRadObject and handed to COM. A null
            // value throws NullReferenceException inside the try and goes to HandleRADError.
            set
            {
                if (!ReadOnly)
                {
                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Dimension.References", this, 1);
                        // Only the type name is logged, not the references themselves.
                        m_log.LogParameter("In", "DimReferences");
                    }
                    #endregion

                    try
                    {
                        //automation call to set value
                        // Pass the New .NET (Managed)DimReferences' Com Object
                        ComRadDimension.References = value.ComRadObject;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    #region Logging_On
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Dimension.References");
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Gets or sets the DimensionStyle property of the Dimension object
        /// </summary>
        public DimStyle Style
        {
            // Like AttributeSets, the style is not read from COM here. A new DimStyle proxy is
            // built on every read from the roadmap OID, the persist key, the document and a
            // combined object type.
            get
            {
                DimStyle oDimStyle = null;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Style", this, 1);
                }
                #endregion

                // The object type passed to DimStyle is the bitwise OR of the igDimension and
                // igDimensionStyle flags, not either flag on its own.
                try
                {
                    // New Code
                    // need ComPersistKey and Document to create the proxy wrapper
                    Interop.RAD2D.ObjectType eObjType = (Interop.RAD2D.ObjectType)(Interop.RAD2D.ObjectType.igDimension |
                                                                      Interop.RAD2D.ObjectType.igDimensionStyle);
                    // ComPersistKey may throw on its first read. That exception is caught below
                    // and the getter returns null if HandleRADError returns.
                    oDimStyle = new DimStyle(OIDRoadmap, ComPersistKey, this.Document, eObjType);
                    if (oDimStyle == null)
                    {
                        throw new RAD2dNullReturned("Null oDimStyle returned.", m_log);
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDimStyle);
                    m_log.LogFunctionEnd("Dimension.Style");
                }
                #endregion
                return oDimStyle;
            }
        }

        /// <summary>
        /// Gets the dimension Type.
        /// </summary>
        public override ObjectType Type
        {
            // Overrides the base Type by asking COM on every read.
            get
            {
                // igUnknownType is the fallback returned when the read fails and HandleRADError
                // returns.
                ObjectType eType = ObjectType.igUnknownType;
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.Type", this, 1);
                }
                #endregion

                try
                {
                    // The COM enum is read into its own type first and converted on the next line.
                    Interop.RAD2D.ObjectType rad_type = ComRadDimension.Type;
                    // Cast the com Tpye enum to the managed Type enum
                    eType = (ObjectType)(int)rad_type;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    // Logs the managed enum's full type name and its member name, or the number if
                    // it has no named member.
                    m_log.LogParameter("Return", eType.GetType().ToString(), eType.ToString());
                    m_log.LogFunctionEnd("Dimension.Type");
                }
                #endregion
                return eType;
            }
        }

        /// <summary>
        /// Scales the Dimension object
        /// </summary>
        /// <param name="Factor">The scaling divisor by which to divide all object spatial parameters</param>
        public void ScaleObject(double Factor)
        {
            // Nothing happens, not even logging, when ReadOnly is set.
            if (!ReadOnly)
            {
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Dimension.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", Factor.ToString());
                }
                #endregion

                try
                {
                    // The factor goes to COM unchanged. No check is made here for zero or negative
                    // factors, so any rejection comes from COM through HandleRADError.
                    ComRadDimension.ScaleObject(Factor);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }
                #region Logging_On
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Dimension.ScaleObject");
                }
                #endregion
            }
        }
        #endregion


        #region Disposal members
        /// <summary>
        /// Explicit release path. It runs Dispose(true) and then tells the garbage collector not to
        /// run the finalizer, which would otherwise call Dispose(false) later.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true), so the finalizer is suppressed only if the cleanup above
            // returned without throwing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object wrapper
        /// </summary>
        /// <param name="bDisposing">Indicates whether Dispose is being called explicitly</param>
        protected override void Dispose(bool bDisposing)
        {
            // has this already been disposed?
            if (!m_bDisposed)
            {
                // The disposing branch is empty. For either value of bDisposing, the work done
                // here is the base class's cleanup.
                if (bDisposing)
                {
                    // get rid of managed resources
                }
                // get rid of unmanaged resources
                base.Dispose(bDisposing);
                // Set only after base.Dispose returns, so if the base throws, a later call tries
                // again. Once it is set, repeated Dispose calls and the finalizer do nothing here.
                m_bDisposed = true;
            }
        }
        #endregion
	}
}
