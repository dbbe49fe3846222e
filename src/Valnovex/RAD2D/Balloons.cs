/*
 * Wraps a sheet's COM balloon collection. Every public member reaches the COM object through
 * ComRadObject. Returned COM balloons, sheets and applications are turned into wrappers through
 * the shared wrapper cache. When logging is on, each member logs its entry, parameters and result,
 * and any failure is passed to HandleRADError. The COM reference is held from construction until
 * Dispose or the finalizer releases it, after which every member raises the stale-pointer
 * exception. Enumeration uses a nested remotable enumerator that reads Count and the indexer on
 * each step, so items come from the COM collection one at a time.
 */
using System;
using System.Runtime.Remoting;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;   // for Marshal class
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Stubs;

using SystemNullReferenceException = System.NullReferenceException;


namespace Valnovex.RAD2D
{
    public partial class Balloons : RADObject, IEnumerable<Balloon>
    {
        /// <summary>
        /// The COM collection this wrapper owns; it is null once released, which ComRadObject
        /// treats as stale.
        /// </summary>
        private Interop.RAD2D.Balloons m_oComRadBalloons = null;
        private bool m_bDisposed = false;     // To detect redundant calls

        /// <summary>
        /// The wrapper takes over this COM reference and later releases it with
        /// FinalReleaseComObject.
        /// </summary>
        internal Balloons(Interop.RAD2D.Balloons oComRadBalloons) : base()
        {
            this.m_oComRadBalloons = oComRadBalloons;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
        /// releases the COM object.
        /// </summary>
        ~Balloons()
        {
            Dispose(false);
        }

        #region Supporting Functions
        /// <summary>
        /// Every COM access goes through here, so a null reference, as after Dispose, raises
        /// Rad2dStalePointerException rather than a NullReferenceException from the COM call.
        /// </summary>
        private Interop.RAD2D.Balloons ComRadObject
        {
            get
            {
                if (m_oComRadBalloons == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Balloons object is invalid/stale.", m_log);
                }

                return this.m_oComRadBalloons;
            }
        }

        internal override Object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Gets the Balloon wrapper for a COM balloon from the shared cache; the direct cast raises
        /// InvalidCastException if the cache hands back another wrapper type, while a null from the
        /// cache passes through unchanged.
        /// </summary>
        internal Balloon GetBalloon(Interop.RAD2D.Balloon oComRadBalloon)
        {
            Balloon oBalloon = (Balloon)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadBalloon);
            return oBalloon;
        }

        #endregion

        #region Interface Implementation

        #region Methods
        /// <summary>
        /// Creates a balloon at the point (x1, y1, z1) and returns its wrapper; if the COM call or
        /// the wrapping fails, the exception goes to HandleRADError and the result stays null
        /// unless that handler throws.
        /// </summary>
        public Balloon Add(Double x1, Double y1, Double z1)
        {
            if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.Add", this, 7); m_log.LogParameter("In", "System.Double", x1.ToString()); m_log.LogParameter("In", "System.Double", y1.ToString()); m_log.LogParameter("In", "System.Double", z1.ToString()); }

            Balloon oBalloon = null;
            try
            {
                Interop.RAD2D.Balloon oNewInteropBalloon = ComRadObject.Add(x1, y1, z1);
                oBalloon = GetBalloon(oNewInteropBalloon);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }

            if (m_bIsLogging == true) { m_log.LogParameter("Return", oBalloon); m_log.LogFunctionEnd("Balloons.Add"); }
            return oBalloon;
        }

        public Balloon AddByTerminator(DrawingObjectBase terminatorObject, Double x1, Double y1, Double z1, Boolean keyPoint)
        {
            if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.AddByTerminator", this, 3); m_log.LogParameter("In", terminatorObject); m_log.LogParameter("In", "System.Double", x1.ToString()); m_log.LogParameter("In", "System.Double", y1.ToString()); m_log.LogParameter("In", "System.Double", z1.ToString()); m_log.LogParameter("In", "System.Boolean", keyPoint.ToString()); }

            Balloon oBalloon = null;
            try
            {
                // A null terminatorObject fails here with NullReferenceException, which the catch
                // below handles like any COM failure.
                Object oComRadTerminatorObject = terminatorObject.ComRadObject;
                // The COM side receives the terminator's raw COM object, not its wrapper.
                Interop.RAD2D.Balloon oNewInteropBalloon = ComRadObject.AddByTerminator(oComRadTerminatorObject, x1, y1, z1, keyPoint);
                oBalloon = GetBalloon(oNewInteropBalloon);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }

            if (m_bIsLogging == true) { m_log.LogParameter("Return", oBalloon); m_log.LogFunctionEnd("Balloons.AddByTerminator"); }
            return oBalloon;
        }


        #endregion

        #region Properties
        public WrapperApplication Application
        {
            get
            {
                Object oRADAppObj = null;
                WrapperApplication oWrapperApplication = null;

                if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.Application", this, 1); }
                try
                {
                    oRADAppObj = ComRadObject.Application;
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADAppObj);
                    // A cache miss becomes RAD2dNullReturned, so the catch passes it to
                    // HandleRADError like a COM failure.
                    if (oWrapperApplication == null) 
                    {
                        throw new RAD2dNullReturned("Null oWrapperApplication returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging == true) { m_log.LogParameter("Return", oWrapperApplication); m_log.LogFunctionEnd("Balloons.Application"); }
                return oWrapperApplication;
            }
        }

        public int Count
        {
            get
            {
                int intcount = 0;

                if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.Count", this, 1); }
                try
                {
                    // Read from COM on every access and never cached; it stays 0 if the call fails
                    // and HandleRADError returns.
                    intcount = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging == true) { m_log.LogParameter("Return", "System.Int32", intcount.ToString()); m_log.LogFunctionEnd("Balloons.Count"); }
                return intcount;
            }
        }

        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                Sheet oParentSheet = null;
                if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.Parent", this, 1); }
                try
                {
                    Interop.RAD2D.Sheet oComRadSheet = ComRadObject.Parent;
                    oParentSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSheet);
                    if (oParentSheet == null)
                    {
                        throw new RAD2dNullReturned("Null oSheet returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging == true) { m_log.LogParameter("Return", oParentSheet); m_log.LogFunctionEnd("Balloons.Parent"); }
                return oParentSheet;
            }
        }
        #endregion

        #region Indexers
        public Balloon this[int index]
        {
            get
            {
                Balloon oBalloon = null;
                if (m_bIsLogging == true) { m_log.LogFunctionStart("Balloons.this", this, 2); m_log.LogParameter("In", "System.Int32", index.ToString()); }
                // This check sits outside the try, so a negative index throws RAD2dInvalidInput
                // directly instead of going through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Balloons.this, Index should be >= 0", m_log);
                }

                try
                {
                    // Example: index 0 asks COM for item 1 and index 2 for item 3; the upper bound
                    // is left to the COM collection to enforce.
                    Interop.RAD2D.Balloon oComBn = ComRadObject[index + 1];	// index is 0 based in DOT NET
                    if (oComBn == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Balloons.this[" + index.ToString() + "] failed to return a Balloon Object.", m_log);
                    }
                    oBalloon = GetBalloon(oComBn);
                    if (oBalloon == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Balloons.this[" + index.ToString() + "] failed to return a Balloon Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Balloons.this");
                }

                if (m_bIsLogging == true) { m_log.LogParameter("Return", oBalloon); m_log.LogFunctionEnd("Balloons.this"); }
                return oBalloon;
            }
        }

        #endregion

        #endregion

        public IEnumerator<Balloon> GetEnumerator()
        {
            // Passing false means null items are not skipped; because the enumerator is a
            // MarshalByRefObject, a caller in another application domain or process gets a proxy
            // that calls back into this collection.
            return new RemotableEnumerator<Balloon, Balloons>(this, false);
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region Internal
        internal void Dispose()
        {
            Dispose(true);

            // The COM object is already released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            // m_bDisposed makes repeated calls, or a finalizer run after Dispose, do nothing.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Do not Dispose where other objects reference
                }

                if (m_oComRadBalloons != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero, so any other .NET reference to the same COM object also becomes
                    // unusable; nulling the field makes later calls here throw the stale-pointer
                    // exception.
                    int i = Marshal.FinalReleaseComObject(m_oComRadBalloons);
                    m_oComRadBalloons = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion
    }
}
