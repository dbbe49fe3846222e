/*
 * Wraps one COM dimension group object so .NET callers can read its dimension count and group
 * type, fetch member dimensions by zero-based position or by name, and get or set the group's
 * reference set. Every public member reaches the COM object through ComRadObject, which throws a
 * stale-pointer exception once the held reference is gone, and passes any failure to
 * HandleRADError. When m_bIsLogging is set, each call logs its start, its inputs and its return
 * value. Dispose or the finalizer releases the COM object and clears the reference, after which
 * every member that touches COM throws.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// Represents a grouping of Linear Dimensions. The primary use is to constrain a set of linear Dimensions
	/// (Dimension Group) to the same placement value.
	/// COM - DimensionGroup
	/// </summary>
    public class DimensionGroup : RADObject, IDisposable
    {
        #region CTOR (Internal) / DTOR

        /// <summary>
        /// D'Tor
        /// </summary>
        ~DimensionGroup()
        {
            // The finalizer passes false, yet the COM reference is still released, because it is
            // held in m_oComRadDimGroup rather than in a managed disposable.
            Dispose(false);
        }

        /// <summary>
        /// Constructor for our dimension group class A.K.A. the C# equivalent
        /// of a COM object.  It takes an ValnovexRAD::IDimensionGroup.
        /// </summary>
        internal DimensionGroup(Valnovex.RAD2D.Interop.RAD2D.DimensionGroup dimGroup)
        {
            // A null COM object is rejected at construction, so a new wrapper always starts with a
            // live reference that only becomes null through Dispose.
            if (dimGroup == null)
                throw new ArgumentNullException("DimDataTraits");

            m_oComRadDimGroup = dimGroup;
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// ComRadObject
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DimensionGroup ComRadObject
        {
            get
            {
                // Reading the field once into a local means the null check and the returned value
                // refer to the same reference.
                Valnovex.RAD2D.Interop.RAD2D.DimensionGroup o = m_oComRadDimGroup;
                if (o == null)
                {
                    // Reached after Dispose has released and cleared the COM reference.
                    throw new Rad2dStalePointerException("DimensionGroup is invalid/stale.", m_log);
                }

                return o;
            }
        }
        #endregion

        #region Internal methods        

        /// <summary>
        /// Hands the base class the raw COM object through ComRadObject, so a disposed wrapper
        /// throws instead of giving out null.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Returns  reference to the underlying COM DimensionGroup object.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.DimensionGroup GetDimensionGroup()
        {
            //Check whether the DimensionGroup object is already been released (when underlying object was deleted from
            //model server.
            if (m_oComRadDimGroup == null)
            {
                throw new Rad2dStalePointerException("The underlying COM DimensionGroup object is invalid/stale.", m_log);
            }

            // Returns the same reference that ComRadObject would. Being internal, it gives only
            // code in this assembly the raw COM group.
            return m_oComRadDimGroup;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Return the Number of Dimensions contained within the DimensionGroup.
        /// </summary>
        public int Count
        {
            get
            {
                // If HandleRADError returns rather than throwing, the caller gets this default of
                // 0.
                int iReturn = 0;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DimensionGroup.Count", this, 1);

                try
                {
                    iReturn = ComRadObject.Count;
                }
                catch (Exception oError)
                {
                    HandleRADError(oError);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                    m_log.LogFunctionEnd("DimensionGroup.Count");
                }
                return iReturn;
            }
        }

        public int GroupType
        {
            get
            {
                // Same pattern as Count: the value is read straight from COM and returned as a
                // plain int with no mapping, or 0 when an error is handled without being rethrown.
                int iReturn = 0;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DimensionGroup.GroupType", this, 1);

                try
                {
                    iReturn = ComRadObject.GroupType;
                }
                catch (Exception oError)
                {
                    HandleRADError(oError);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                    m_log.LogFunctionEnd("DimensionGroup.GroupType");
                }
                return iReturn;
            }
        }

        /// <summary>
        /// Returns the Dimension at the given 0-based index in the group.
        /// </summary>
        public Dimension this[int index]
        {
            get
            {
                Dimension oGet = null;
                Valnovex.RAD2D.Interop.RAD2D.Dimension oDim;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionGroup.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Only the lower bound is checked here. An index past the end is left for the COM
                // collection to reject, and that error goes through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("DimensionGroup.this, Index should be >= 0", m_log);
                }

                // The COM collection is 1-based, so position 0 asks COM for item 1 and position 2
                // asks for item 3.
                try
                {
                    // index is 0 based. Adjust it to 1 based.
                    oDim = (Valnovex.RAD2D.Interop.RAD2D.Dimension)ComRadObject[index + 1];
                    // Both null checks throw inside the try, so they also reach HandleRADError
                    // with the "Error in DimensionGroup.this" context.
                    if (oDim == null)
                    {
                        throw new RAD2dNullReturned("DimensionGroup.this[" + index.ToString() + "] failed to return a Dimension Object.", m_log);
                    }

                    // Get Wrapper if we have already wrapped this object, else create a new Wrapper. 
                    oGet = (Dimension)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oDim);
                    // A null result from the cache is treated the same way as a missing COM item.
                    if (oGet == null)
                    {
                        throw new RAD2dNullReturned("DimensionGroup.this[" + index.ToString() + "] failed to return a Dimension Object.", m_log);
                    }
                }
                catch (Exception oError)
                {
                    HandleRADError(oError, "Error in DimensionGroup.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oGet);
                    m_log.LogFunctionEnd("DimensionGroup.this");
                }
                // oGet is still null here if an exception was handled without being rethrown.
                return oGet;
            }
        }

        /// <summary>
        /// Returns the Dimension with the given name in the group.
        /// </summary>
        public Dimension this[string strName]
        {
            get
            {
                Dimension oGet = null;
                Valnovex.RAD2D.Interop.RAD2D.Dimension oDim;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimensionGroup.this", this, 1);
                    m_log.LogParameter("In", "System.String", strName);
                }

                // Null and empty names are both rejected before any COM call. Any other name goes
                // to COM unchanged, so case and duplicate matching are whatever the COM collection
                // applies.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("DimensionGroup.this, Dimension Name provided is NULL or Empty.", m_log);
                }

                try
                {
                    // Unlike the positional indexer, the key is passed with no adjustment.
                    oDim = (Valnovex.RAD2D.Interop.RAD2D.Dimension)ComRadObject[strName];
                    if (oDim == null)
                    {
                        throw new RAD2dNullReturned("DimensionGroup.this[" + strName + "] failed to return a Dimension Object.", m_log);
                    }

                    // Get Wrapper if we have already wrapped this object, else create a new Wrapper. 
                    oGet = (Dimension)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oDim);
                    if (oGet == null)
                    {
                        throw new RAD2dNullReturned("DimensionGroup.this[" + strName + "] failed to return a Dimension Object.", m_log);
                    }
                }
                catch (Exception oError)
                {
                    HandleRADError(oError, "Error in DimensionGroup.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oGet);
                    m_log.LogFunctionEnd("DimensionGroup.this");
                }
                return oGet;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the references set for the group.  For dimensiongroups referenced to points
        /// this will be the set of points referenced. For gravitational, it is the aligned
        /// view counts, etc.  The return is structured as follows: - In the return
        /// RefSet array of DimReferences structures, pairs of entries are matched
        /// up for the from and to point values.  The "count2" value of the structure contains
        /// additional data.  Generally, if this is a measurement column, this
        /// value will be a value 0 - 5 overriding the function of "count," which also stands for
        /// columns.column.count.  This overridden value will contain the column number from
        /// which these measurements are associated.  So, for example, if a group were a set of
        /// measurements to different points on columns - 3 columns - the first column will be 1
        /// in the array, the second will be 2, and the final 3 in this example, will be number
        /// 3 in this value of the DIMREFERENCES structure.
        /// </summary>
        /// <param name="RefSet">set of references for this DimensionGroup.</param>
        public void GetReferences(out DimReferencesSet RefSet)
        {
            Valnovex.RAD2D.Interop.RAD2D.DimReferencesSet dimReferenceSet = null;
            // RefSet is assigned up front because an out parameter must be set on every path,
            // including when HandleRADError returns without throwing.
            RefSet = null;
            if (m_bIsLogging)
                m_log.LogFunctionStart("DimensionGroup.GetReferences", this, 1);

            try
            {
                // GetReferencesSet is read as a property of the COM group and cast to the interop
                // set type.
                dimReferenceSet = (Valnovex.RAD2D.Interop.RAD2D.DimReferencesSet)ComRadObject.GetReferencesSet;
                if (dimReferenceSet != null)
                {
                    // The COM set is wrapped in a new managed DimReferencesSet without going
                    // through the wrapper cache, so each call yields a fresh wrapper.
                    RefSet = new DimReferencesSet(dimReferenceSet);
                    if (RefSet == null)
                        throw new RAD2dNullReturned("Null RefSet returned.", m_log);
                }
                else
                {
                    // A null set from COM is reported as a creation failure, and RefSet stays
                    // null.
                    RefSet = null;
                    throw new RAD2dCreationFailed("DimensionGroup:GetReferences: Failed to create DimReferencesSet", m_log);
                }
            }
            catch (Exception oError)
            {
                HandleRADError(oError);
            }
            if (m_bIsLogging)
            {
                // Logged after the try, so a null RefSet from a handled error is logged as well.
                m_log.LogParameter<DimReferences>("Out", RefSet);
                m_log.LogFunctionEnd("DimensionGroup.GetReferences");
            }
        }

        /// <summary>
        /// Sets the reference used for the group.  This is useful for group linear-to-point
        /// dimensions (ie, group of measurments to points), but can also be used where the
        /// same reference set is desired for the entire group.  The reference set should
        /// be created using function RAD2DCreateDimReferencesSet.  When adding
        /// references, the user should first create the RefSet that contains the information
        /// about the references and then use RAD2DAddDimReferenceToSet to add the actual
        /// objects.  These objects can be on one of five different columns for dimensions to
        /// columns or can be other types of objects in the database.  To add column references
        /// for the RefSet structure, the user should set the "count2" value of the
        /// DimReferences structure to 0, and then fill in the rd_column and rd_index values
        /// of the structure.  These set the column pointer from which the reference should
        /// be taken and the index of the measurement on the column, such as the option index
        /// of measurements based on a highlight plane column.  If this structure is not added
        /// to the RefSet, it should be released by the programmer to avoid a memory leak.
        /// When the data has been set properly, use SetReferences to set the reference
        /// set to the DimensionGroup.  If doing this for more than one DimensionGroup, all
        /// dimensions should be the same type, otherwise, an error can occur.
        /// </summary>
        /// <param name="RefSet">set of references to set for this DimensioNGroup.</param>
        public void SetReferences(ref DimReferencesSet RefSet)
        {
            Valnovex.RAD2D.Interop.RAD2D.DimReferencesSet DimRefSet;
            if (m_bIsLogging)
                m_log.LogFunctionStart("DimensionGroup.SetReferences", this, 1);

            if (m_bIsLogging)
                m_log.LogParameter<DimReferences>("In", RefSet);
            try
            {
                // The managed wrapper supplies its underlying COM set, which is passed by ref as
                // the COM SetReferences signature requires.
                DimRefSet = RefSet.GetComDimReferencesSet();
                ComRadObject.SetReferences(ref DimRefSet);
            }
            catch (Exception oError)
            {
                HandleRADError(oError);
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("DimensionGroup.SetReferences");
        }

        #endregion
            
        #region DimensionGroup class overrides for ObjectComparerHashcode

        /// <summary>
        /// Returns an enum representation of the drawing object's type.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // Starts as igUnknownType, so a handled error returns the unknown type rather than
                // some other value.
                Valnovex.RAD2D.ObjectType enumType = Valnovex.RAD2D.ObjectType.igUnknownType;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("DimensionGroup.Type", this, 1);
                try
                {
                    var dimGroup = ComRadObject;
                    var comType = dimGroup.Type;
                    // The COM type value is cast straight to ObjectType, so the two enumerations
                    // must share numeric values. A value with no matching member still casts and
                    // prints as its number.
                    enumType = (ObjectType)comType;
                    
                }
                catch (Exception oError)
                {
                    HandleRADError(oError);
                }
                if (m_bIsLogging)
                    m_log.LogParameter("Return", enumType.GetType().ToString(), enumType.ToString());
                return enumType;
            }
        }
        #endregion

        #region InterOp IDisposable Members

        public void Dispose()
        {
            // Clean up our resources
            Dispose(true);
            // Suppressing finalization after explicit disposal stops the finalizer from calling
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool bDisposing)
        {
            int iRetVal;
            // m_bDisposed makes repeated Dispose calls, and a finalizer that runs after an
            // explicit Dispose, do nothing.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // We have no managed resources to clean up
                    // ... so nothing to do
                }
                // We do have unmanaged resources ...
                if (m_oComRadDimGroup != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // straight to zero instead of lowering it by one.
                    iRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDimGroup);
                    // Clearing the field is what makes ComRadObject and GetDimensionGroup throw
                    // the stale-pointer exception from now on.
                    m_oComRadDimGroup = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Wrapped COM variable of COM object.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DimensionGroup m_oComRadDimGroup = null;
        /// <summary>
        /// boolean for IDisposable interface.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

    }
}
