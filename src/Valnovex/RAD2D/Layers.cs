/*
 * Wraps a COM layer collection so scripts get .NET Layer objects instead of raw COM ones. Every
 * member reaches the COM object through the ComRadObject guard and turns any returned COM object
 * into its cached .NET wrapper. Failures go to HandleRADError, and when logging is on each call is
 * bracketed with start and end log entries. Bulk colour, width, line style, display and locate
 * changes do not touch layers one by one; they go to the parent sheet's view filter set with layer
 * scope. Enumeration uses a remotable enumerator that walks the 0-based indexer, and after Dispose
 * releases the COM object every member throws a stale pointer exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary><para>Represents Layer Objects. Layers defines a Layers collection for
    ///a Sheet; each Layer in the collection represents a design layer that comprises
    ///part of the completed drawing.</para></summary>
    public class Layers : RADObject, IEnumerable<Layer>
    {
        // Private Declarations
        private bool m_bDisposed = false;
        /// <summary>
        /// Underlying COM collection, read by members only through ComRadObject; Dispose sets it to
        /// null, which is how ComRadObject detects a stale wrapper.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Layers m_oComRadLayers = null;

        /// <summary><para>Default Constructor.</para></summary>
        /// <param name="oComRadLayers">COM Layers object which is fully constructed and
        /// needs to be used as the underlying object for this .NET Layers object.</param>
        internal Layers(Valnovex.RAD2D.Interop.RAD2D.Layers oComRadLayers)
        {
            // The wrapper takes over this reference: Dispose and the finalizer call
            // Marshal.FinalReleaseComObject on it, which releases the runtime callable wrapper for
            // every holder in the AppDomain, not just this one.
            m_oComRadLayers = oComRadLayers;
        }

        /// <summary><para>Class destructor for Layers.</para></summary>
        ~Layers()
        {
            // Runs only if Dispose() was not called, since that suppresses finalization;
            // Dispose(bool) does not look at its argument, so the finalizer also releases the COM
            // object.
            this.Dispose(false);
        }

        /// <summary>
        /// Single entry point to the COM object for all members; it throws
        /// Rad2dStalePointerException rather than letting a null reference reach COM once Dispose
        /// has cleared the field.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Layers ComRadObject
        {
            get
            {
                if (null == m_oComRadLayers)
                {
                    throw new Rad2dStalePointerException("The underlying COM Layers object is invalid/stale.");
                }

                return m_oComRadLayers;
            }
        }

        /// <summary><para>Internal method to get the underlying COM object.</para></summary>
        /// <returns>Instance of Valnovex.RAD2D.Interop.RAD2D.Layers (COM Layers object).</returns>
        internal override object ComfromNet()
        {
            // Goes through the stale-pointer guard, so code converting back to COM gets the same
            // exception after Dispose.
            return ComRadObject;
        }

        /// <summary>
        /// Maps a COM layer to its .NET wrapper through the application's wrapper cache; the
        /// indexers use this, and they check the result for null themselves.
        /// </summary>
        internal Layer GetLayer(Interop.RAD2D.Layer oComRadLayer)
        {
            Layer oLayer = ((Layer)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLayer));

            return oLayer;
        }

        /// <summary><para>Returns a Layer object representing the active Layer in the Layers
        /// collection. Read-only Layer object.</para></summary>
        public Layer ActiveLayer
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.ActiveLayer", this, 1);
                }

                Valnovex.RAD2D.Interop.RAD2D.Layer oComRadLayer = null;
                Layer oActiveLayer = null;
                try
                {
                    // Each read fetches the active layer from COM again; nothing is cached in this
                    // class, so the result follows changes made in the application.
                    oComRadLayer = this.ComRadObject.ActiveLayer;
                    oActiveLayer = (Layer)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLayer);
                    // A null wrapper is turned into RAD2dNullReturned inside the try, so it goes
                    // through HandleRADError just like a COM failure.
                    if (oActiveLayer == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Layer object.", m_log);
                    }
                }
                catch (Exception eException)
                {
                    // If HandleRADError returns instead of throwing, execution continues and the
                    // null oActiveLayer is logged and returned.
                    HandleRADError(eException, "Error in getting Layers.ActiveLayer value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oActiveLayer);
                    m_log.LogFunctionEnd("Layers.ActiveLayer");
                }

                return oActiveLayer;
            }
            set
            {
                // Although the setter is public, it always throws, so the active layer cannot be
                // assigned through this wrapper.
                throw new Rad2dReadOnlyObjectException("ActiveLayer Read-only", m_log);
            }
        }

        /// <summary><para>Sets or returns a Boolean value. If this is True, set the active layer; if this is False, begin a new layer.
        /// Read-write Boolean.</para></summary>
        public bool ActiveLayerFlag
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.ActiveLayerFlag", this, 1);
                }

                bool bActiveLayerFlag = false;
                try
                {
                    // Passes straight through to COM; false is what the getter returns when the
                    // read fails and HandleRADError does not throw.
                    bActiveLayerFlag = this.ComRadObject.ActiveLayerFlag;
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.ActiveLayerFlag value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bActiveLayerFlag.ToString());
                    m_log.LogFunctionEnd("Layers.ActiveLayerFlag");
                }

                return bActiveLayerFlag;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.ActiveLayerFlag", this, 1);
                    // The incoming value is logged before the COM write, so the log shows the
                    // attempted value even when the write fails.
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    this.ComRadObject.ActiveLayerFlag = value;
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in Setting Layers.ActiveLayerFlag value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Layers.ActiveLayerFlag");
                }
            }
        }

        /// <summary><para>Returns an object representing the new layer.</para></summary>
        /// <param name="Name">[in] Represents the layer's name. Cannot be null or empty.</param>
        public Layer Add(string Name)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.Add", this, 1);
                m_log.LogParameter("In", "System.String", Name.ToString());
            }

            Valnovex.RAD2D.Interop.RAD2D.Layer oComRadLayer = null;
            Layer oLayer = null;
            try
            {
                // The name goes to COM unchanged; this wrapper does no check for empty or
                // duplicate names, so how those cases turn out depends on the COM Add.
                oComRadLayer = this.ComRadObject.Add(Name);
                // Wrapped through the same cache as ActiveLayer and the indexers; a null wrapper
                // is reported as RAD2dNullReturned inside the try.
                oLayer = (Layer)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLayer);

                if (oLayer == null)
                    throw new RAD2dNullReturned("Could not return a valid Layer object", m_log);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in  Layers.Add  ");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLayer);
                // Closes the log entry with LogFunctionEndToFile, whereas every other member here
                // uses LogFunctionEnd.
                m_log.LogFunctionEndToFile("Layers.Add");
            }

            return oLayer;
        }

        /// <summary><para>Returns the object identifier of Application.
        /// Read-only WrapperApplication.</para></summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.Application", this, 1);
                }

                object oApplication = null;
                WrapperApplication oApplication1 = null;
                try
                {
                    // COM returns the application as a plain object, so it is passed to the cache
                    // untyped and the result cast to WrapperApplication; a failed cast is caught
                    // and goes to HandleRADError.
                    oApplication = this.ComRadObject.Application;
                    oApplication1 = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);

                    if (oApplication1 == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Application object.", m_log);
                    }
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.Application object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication1);
                    m_log.LogFunctionEnd("Layers.Application");
                }

                return oApplication1;
            }
            internal set
            {
                // Even callers inside the assembly cannot assign Application; the internal setter
                // always throws.
                throw new Rad2dReadOnlyObjectException("Application Read-only", m_log);
            }
        }

        /// <summary><para>Returns the number of items in the collection.
        /// Read-only integer.</para></summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.Count", this, 1);
                }

                int iCount = 0;
                try
                {
                    // Read from COM on every call; the enumerator's MoveNext calls this once per
                    // step, so each step also costs a COM round trip and, with logging on, a log
                    // entry.
                    iCount = this.ComRadObject.Count;
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.Count value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Layers.Count");
                }

                return iCount;
            }
            internal set
            {
                // The internal setter always throws, so the count can only change through the COM
                // collection itself.
                throw new Rad2dReadOnlyObjectException("Count Read-only", m_log);
            }
        }

        /// <summary><para>Returns the parent object. Read-only Sheet Object.</para></summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.Parent", this, 1);
                }

                Sheet oSheet = null;
                Valnovex.RAD2D.Interop.RAD2D.Sheet oSheet1 = null;
                try
                {
                    // The COM parent is a Sheet; the bulk layer methods below depend on this
                    // getter to reach the sheet's view filter set.
                    oSheet1 = this.ComRadObject.Parent;
                    // The cache result is cast to Sheet; a wrong type raises InvalidCastException
                    // inside the try and goes to HandleRADError.
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oSheet1);

                    if (oSheet == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Sheet object", m_log);
                    }
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.Parent value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Layers.Parent");
                }

                return oSheet;
            }
        }

        /// <summary><para>Resets the view filter for all the layers.</para></summary>
        public void ResetAll()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.ResetAll", this, 1);
            }

            try
            {
                // Goes through the public Parent getter, so with logging on this call also writes
                // Parent's own log entries nested inside those of ResetAll.
                Sheet oSheet = (Sheet)this.Parent;           
                // Scope radLayer limits the reset to the layer entries of the sheet's view filter
                // set.
                oSheet.CreateViewFilterSet.ResetAll(ScopeCriterionConstants.igScopeCriterionLayer);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.ResetAll.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.ResetAll");
            }
        }

        /// <summary><para>Set a color for all layers.</para></summary>
        public void SetAllLayersColor(Color cColor, bool blnClear = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.SetAllLayersColor", this, 2);
                m_log.LogParameter("In", cColor.ToString());
                m_log.LogParameter("In", blnClear.ToString());
            }

            try
            {
                // blnClear swaps radMatchColor for radClearMatchColor; the colour is still packed
                // and sent either way.
                FlagsToSetConstants eFlag = FlagsToSetConstants.igStyleFlagUseColor;
                if (blnClear)
                {
                    eFlag = FlagsToSetConstants.igStyleFlagUseUseClearColor;
                }

                // Alpha is dropped; only the red, green and blue bytes are used.
                Byte Red = cColor.R;
                Byte Green = cColor.G;
                Byte Blue = cColor.B;

                // Packs blue into bits 16 to 23, green into 8 to 15 and red into 0 to 7. For R=10,
                // G=20, B=30: 30<<16 is 1966080, 20<<8 is 5120, and adding 10 gives 1971210
                // (0x1E140A).
                UInt32 Color = ((UInt32)Blue << 16 | (UInt32)Green << 8 | Red) & 0xffffffff;

                Sheet oSheet = (Sheet)this.Parent;
                // The SetAll methods share one call shape: scope, colour, width, line style,
                // display, locate, flag. Each fills only its own slot and passes zero, null or
                // false in the others, with a flag naming the property it sets.
                oSheet.CreateViewFilterSet.SetAll(
                    ScopeCriterionConstants.igScopeCriterionLayer,
                    (ColorConstants)Color,
                    0,
                    null,
                    false,
                    false,
                    eFlag);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.SetAllLayersColor.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.SetAllLayersColor");
            }
        }

        /// <summary><para>Set a width for all layers.</para></summary>
        public void SetAllLayersWidth( double dblWidth, bool blnClear = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.SetAllLayersWidth", this, 2);
                m_log.LogParameter("In", dblWidth.ToString());
                m_log.LogParameter("In", blnClear.ToString());
            }

            try
            {
                FlagsToSetConstants eFlag = FlagsToSetConstants.igStyleFlagUseWidth;
                if (blnClear)
                {
                    eFlag = FlagsToSetConstants.igStyleFlagUseClearWidth;
                }

                Sheet oSheet = (Sheet)this.Parent;
                // Width goes in the third slot with colour zero; dblWidth is passed unchecked, so
                // zero or negative values reach COM as given.
                oSheet.CreateViewFilterSet.SetAll(
                    ScopeCriterionConstants.igScopeCriterionLayer,
                    0,
                    dblWidth,
                    null,
                    false,
                    false,
                    eFlag);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.SetAllLayersWidth.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.SetAllLayersWidth");
            }
        }

        /// <summary><para>Set a line style for all layers.</para></summary>
        public void SetAllLayersLineStyle( string strLineStyle, bool blnClear = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.SetAllLayersLineStyle", this, 2);
                // A null line style is not logged, so the log then shows only the clear flag; null
                // is still passed on to SetAll.
                if (strLineStyle != null)
                {
                    m_log.LogParameter("In", strLineStyle);
                }
                m_log.LogParameter("In", blnClear.ToString());
            }

            try
            {
                FlagsToSetConstants eFlag = FlagsToSetConstants.igStyleFlagUseLineStyle;
                if (blnClear)
                {
                    eFlag = FlagsToSetConstants.igStyleFlagUseClearLineStyle;
                }

                Sheet oSheet = (Sheet)this.Parent;
                // Line style goes in the fourth slot, with zero in the colour and width slots.
                oSheet.CreateViewFilterSet.SetAll( 
                    ScopeCriterionConstants.igScopeCriterionLayer,
                    0,
                    0,
                    strLineStyle,
                    false,
                    false,
                    eFlag);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.SetAllLayersLineStyle.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.SetAllLayersLineStyle");
            }
        }

        /// <summary><para>Set a display property for all layers.</para></summary>
        public void SetAllLayersDisplay( bool blnDisplay)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.SetAllLayersDisplay", this, 1);
                m_log.LogParameter("In", blnDisplay.ToString());
            }

            try
            {
                Sheet oSheet = (Sheet)this.Parent;
                // Unlike colour, width and line style, this has no clear option: the flag is
                // always radMatchDisplay and blnDisplay fills the fifth slot.
                oSheet.CreateViewFilterSet.SetAll(
                    ScopeCriterionConstants.igScopeCriterionLayer,
                    0,
                    0,
                    null,
                    blnDisplay,
                    false,
                    FlagsToSetConstants.igStyleFlagUseDisplay);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.SetAllLayersDisplay.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.SetAllLayersDisplay");
            }
        }

        /// <summary><para>Set a locate property for all layers.</para></summary>
        public void SetAllLayersLocate( bool blnLocate)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Layers.SetAllLayersLocate", this, 1);
                m_log.LogParameter("In", blnLocate.ToString());
            }

            try
            {
                Sheet oSheet = (Sheet)this.Parent;
                // Mirrors SetAllLayersDisplay, with blnLocate in the sixth slot and flag
                // radMatchLocate.
                oSheet.CreateViewFilterSet.SetAll(
                    ScopeCriterionConstants.igScopeCriterionLayer,
                    0,
                    0,
                    null,
                    false,
                    blnLocate,
                    FlagsToSetConstants.igStyleFlagUseLocate);
            }
            catch (Exception eException)
            {
                HandleRADError(eException, "Error in Layers.SetAllLayersLocate.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Layers.SetAllLayersLocate");
            }
        }

        /// <summary><para>Method to retrieve the Layer object by its 0-based index.</para></summary>
        /// <param name="index">Index(0 based) for the requested item.</param>
        public Layer this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Negative indexes are rejected here, outside the try, so this RAD2dInvalidInput
                // reaches the caller directly and not through HandleRADError. Indexes at or above
                // Count are not checked here and are left to COM.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Layers.this, Index should be >= 0", m_log);
                }

                Layer oLayer = null;
                try
                {
                    // COM is 1 based so increment it here
                    Valnovex.RAD2D.Interop.RAD2D.Layer oComRadLayer = this.ComRadObject[index + 1];
                    // Example: index 0 asks COM for item 1, and index Count-1 asks for item Count.
                    // A null COM item and a null wrapper both become RAD2dNullReturned, and the
                    // message carries the caller's 0-based index.
                    if (null != oComRadLayer)
                    {
                        oLayer = GetLayer(oComRadLayer);
                        if (oLayer == null)
                        {
                            throw new RAD2dNullReturned("Layers.this[" + index.ToString() + "] failed to return a Layer Object.", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Layers.this[" + index.ToString() + "] failed to return a Layer Object.", m_log);
                    }
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.this object ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLayer);
                    m_log.LogFunctionEnd("Layers.this");
                }

                return oLayer;
            }
        }

        /// <summary><para>Method to retrieve the Layer object by its name.</para></summary>
        /// <param name="index">Name of the requested object.</param>
        public Layer this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Layers.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                // Only null is rejected up front; an empty or unknown name goes to COM, and a
                // failure or null result is handled in the try below.
                if (null == index)
                {
                    throw new RAD2dInvalidInput("Layers.this, Index should not be null", m_log);
                }

                Layer oLayer = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Layer oComRadLayer = this.ComRadObject[index];
                    // Same null handling as the integer indexer: a missing COM item and a missing
                    // wrapper both raise RAD2dNullReturned inside the try.
                    if (null != oComRadLayer)
                    {
                        oLayer = GetLayer(oComRadLayer);
                        if (oLayer == null)
                        {
                            throw new RAD2dNullReturned("Layers.this[" + index.ToString() + "] failed to return a Layer Object.", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Layers.this[" + index.ToString() + "] failed to return a Layer Object.", m_log);
                    }
                }
                catch (Exception eException)
                {
                    HandleRADError(eException, "Error in getting Layers.this object ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLayer);
                    m_log.LogFunctionEnd("Layers.this");
                }

                return oLayer;
            }
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>collection enumerator </returns>
        public IEnumerator<Layer> GetEnumerator()
        {
            // Passes false for bCheckForNullEntity, so enumeration counts through 0 to Count-1
            // without skipping null entries.
            return new RemotableEnumerator<Layer, Layers>(this, false);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration returns the same remotable enumerator.
            return GetEnumerator();
        }

        /// <summary>
        /// default dispose method to clean up unmanaged resources.
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM object, then suppresses finalization so the finalizer does not run
            // Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// default implementation of the dispose pattern.
        /// </summary>
        /// <param name="bDisposing">true - if clean up managed resources.</param>
        private void Dispose(bool bDisposing)
        {
            // m_bDisposed means the COM object is released at most once; any call after the first
            // does nothing.
            if (!m_bDisposed)
            {
                // Clean up unmanaged resources here
                if (null != m_oComRadLayers)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's count to zero.
                    // Setting the field to null on the next line is what makes ComRadObject throw
                    // Rad2dStalePointerException from then on.
                    int lRefCount = Marshal.FinalReleaseComObject(m_oComRadLayers);
                    m_oComRadLayers = null;
                }

                m_bDisposed = true;
            }
        }

        #region RemotableEnumerator
        /// <summary>
        /// The enumerator derives from MarshalByRefObject, so a remoting client holds a proxy and
        /// each MoveNext and Current call runs in this domain against the live collection. It is
        /// private and is created only by GetEnumerator.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Layer
            where TItemCollectionClass : Layers
        {
            public override object InitializeLifetimeService()
            {
                // A null lease means remoting never expires this object, so a long-held enumerator
                // proxy is not disconnected by lease timeout.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element, so MoveNext must be called once before Current
                // refers to a layer.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Reads through the integer indexer of Layers, so each access is a COM lookup with
                // the 0-based to 1-based shift applied there; nothing is cached between steps.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            public void Dispose()
            {
                // Only drops the collection reference and resets the position; it does not dispose
                // the Layers wrapper or its COM object.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only this non-generic Current turns IndexOutOfRangeException into
                        // InvalidOperationException; the generic Current lets the indexer's
                        // exceptions through as they are.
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
                bool fResult = false;

                // Count is read from COM again on every step, so layers added or removed during
                // enumeration change where the walk stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return fResult;
                }

                // This branch runs only when the constructor got true, which GetEnumerator never
                // passes.
                if (m_bCheckForNullElement)
                {
                    //Handle deleted design entites - get the "Next" entity to go to/return as valid
                    TItemClass ndItem = default(TItemClass);
                    do
                    {
                        m_Index++;

                        ndItem = (TItemClass)m_CollectionInstance[m_Index];
                        if ((object)ndItem != null)
                        {
                            //We have a valid entity, no need to loop further
                            break;
                        }

                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if ((object)ndItem != null)
                    {
                        fResult = true;
                    }
                }
                else
                {
                    //Handle items which are dependned to be undeleted/valid - Ex. Parts, Pars, ObjectState, etc.
                    m_Index++;

                    // Example with Count 3: calls return true at indexes 0, 1 and 2, then the
                    // fourth call moves to 3 and returns false. The index is not clamped, so later
                    // calls keep incrementing it and keep returning false.
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        fResult = true;
                    }
                }

                return fResult;
            }

            public void Reset()
            {
                // Reset is not supported; to enumerate again, call GetEnumerator for a new
                // enumerator.
                throw new NotSupportedException();
            }

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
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

            /// <summary>
            /// State for one walk: whether null entries are skipped, the current 0-based position,
            /// and the collection being walked.
            /// </summary>
            bool m_bCheckForNullElement = false;
            int m_Index = -1;
            TItemCollectionClass m_CollectionInstance = default(TItemCollectionClass);
        }
        #endregion

    }
}
