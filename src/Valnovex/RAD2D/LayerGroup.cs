/*
 * Wraps a COM layer group so .NET code can add and remove layers, read and set the group's name,
 * description, display and locate flags, colour, line style and width, and reach its layers by
 * 0-based index or by name. Every member reaches COM through ComRadLayerGroup, which turns a null
 * base reference into Rad2dStalePointerException. Each call follows one pattern: log the start and
 * inputs when m_bIsLogging is set, make the COM call inside a try, pass any exception to
 * HandleRADError, then log the result and the end. COM layers become .NET wrappers through the
 * shared WrapperCacheManager. A foreach goes through a MarshalByRefObject enumerator that re-reads
 * Count and the int indexer on each step.
 */
#region Imports

using Valnovex.RAD2D.Interop.RAD2D;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections;
using myCS = global::System;

#endregion

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Exposes the group's layers as IEnumerable&lt;Layer&gt;, so a foreach reads them live from
    /// COM through GetEnumerator and the int indexer rather than from a stored list.
    /// </summary>
    public class LayerGroup:DrawingObjectBase,IEnumerable<Layer>
    {
        #region Private Variables
        /// <summary>
        /// Set at the end of the first Dispose(bool) run, so base.Dispose is reached at most once
        /// per instance.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion

        #region Constructor Destructor

        /// <summary>
        /// Passes the COM layer group, its object type, oidRoadmap and read-only flag to
        /// DrawingObjectBase, which keeps the COM reference that ComRadLayerGroup reads back on
        /// every call.
        /// </summary>
        internal LayerGroup(Interop.RAD2D.LayerGroup line2d,
                            ObjectType radObjectType,
                            string oidRoadmap,
                            bool readOnlyFlag)
            : base(line2d, radObjectType, oidRoadmap, readOnlyFlag)
        {
        }
        /// <summary>
        /// LayerGroup wrapper destructor.
        /// </summary>
        ~LayerGroup()
        {
            // Finalizer path: passes false, so only cleanup that needs no other managed objects
            // runs, here just the base class part.
            Dispose(false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Casts the base ComRadObject to the COM layer group interface on each access. A null
        /// reference becomes Rad2dStalePointerException, so callers see a stale-wrapper error
        /// rather than a NullReferenceException at the COM call.
        /// </summary>
        private Interop.RAD2D.LayerGroup ComRadLayerGroup
        {
            get
            {
                Interop.RAD2D.LayerGroup oComRadLayerGroup = (Interop.RAD2D.LayerGroup)ComRadObject;
                if (oComRadLayerGroup == null)
                {
                    throw new Rad2dStalePointerException("LayerGroup is invalid/stale.");
                }

                return oComRadLayerGroup;
            }
        }


        /// <summary>
        /// Asks the shared wrapper cache for the .NET wrapper of a COM layer and casts it to Layer.
        /// The result may be null, and both indexers treat that as an error.
        /// </summary>
        internal Layer GetLayer(Interop.RAD2D.Layer oComRadLayer)
        {
            Layer oLayer = (Layer)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLayer);
            return oLayer;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds an existing layer to this group by handing its underlying COM object to the COM
        /// Add.
        /// </summary>
        public void Add(Layer layer)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LayerGroup.Add", this, 1);
                m_log.LogParameter("In", layer);
            }

            try
            {
                // The cast expects the wrapper's ComRadObject to be a COM layer. A null layer or
                // another COM type fails here inside the try, so the failure goes to
                // HandleRADError.
                Interop.RAD2D.Layer oComRadLay = (Interop.RAD2D.Layer)layer.ComRadObject;
                ComRadLayerGroup.Add(oComRadLay);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in LayerGroup.Add method ");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("LayerGroup.Add");
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Reads the layer count from COM on every call, with no caching. If HandleRADError returns
        /// without throwing, the getter returns 0.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Count", this, 1);
                }

                int iCount = 0;

                try
                {
                    iCount = ComRadLayerGroup.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.Count value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("LayerGroup.Count");
                }

                return iCount;
            }
            // The internal setter only throws Rad2dReadOnlyObjectException, so Count can't be
            // assigned even from inside the assembly.
            internal set
            {
                throw new Rad2dReadOnlyObjectException("Count Read-only", m_log);
            }
        }
         /// <summary>
         /// Passes the description string to and from COM unchanged. If a failed read is handled
         /// without throwing, null is returned.
         /// </summary>
         public string Description
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Description", this, 1);
                }

                string strDescription = null;

                try
                {
                    strDescription = ComRadLayerGroup.Description;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.Description value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strDescription);
                    m_log.LogFunctionEnd("LayerGroup.Description");
                }

                return strDescription;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Description", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadLayerGroup.Description = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.Description value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.Description");
                }
            }
        }
        /// <summary>
        /// Reads or sets the group's COM Display flag. A failed read yields false if HandleRADError
        /// returns.
        /// </summary>
        public bool Display 
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Display", this, 1);
                }

                bool bDisplay = false;

                try
                {
                    bDisplay = ComRadLayerGroup.Display;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.Display value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bDisplay.ToString());
                    m_log.LogFunctionEnd("LayerGroup.Display");
                }

                return bDisplay;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                    m_log.LogFunctionStart("LayerGroup.Display", this, 1);
                }

                try
                {
                    ComRadLayerGroup.Display = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.Display value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.Display");
                }
            }
        }
         /// <summary>
         /// Converts between the COM colour value and System.Drawing.Color. The getter reads the
         /// value as a Win32 COLORREF, and the setter packs the colour back into that same byte
         /// layout.
         /// </summary>
         public myCS.Drawing.Color DisplayColor 
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayColor", this, 1);
                }
                int iDisplayColor = 0;
                // Starts as the default Color, which is all zero and equal to Color.Empty, so a
                // failed read handled without throwing returns that value.
                myCS.Drawing.Color objColor = new myCS.Drawing.Color();

                try 
                {
                    iDisplayColor = (int)ComRadLayerGroup.DisplayColor;
                    // FromWin32 reads the low byte as red, the next byte as green and the third as
                    // blue, always with full alpha. For example, 0x0080FF gives R=255, G=128, B=0.
                    objColor = System.Drawing.ColorTranslator.FromWin32(iDisplayColor);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.DisplayColor value ");
                }
                if (m_bIsLogging)
                {
                    // Logs the colour as its ToArgb integer, not as the raw COM value.
                    m_log.LogParameter("Return", objColor.GetType().ToString(), objColor.ToArgb().ToString());
                    m_log.LogFunctionEnd("LayerGroup.DisplayColor");
                }

                return objColor;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayColor", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }

                try
                {
                    // The local names don't match the channels they hold: value.R ends up in the
                    // low byte and value.B in bits 16-23. This is the 0x00BBGGRR layout the getter
                    // decodes.
                    byte Blue = value.R;
                    byte Green = value.G;
                    byte Red = value.B;

                    // Example: R=255, G=128, B=0 gives (0<<16)|(128<<8)|255 = 0x0080FF = 33023,
                    // which the getter turns back into the same RGB. Alpha is dropped, so a
                    // semi-transparent colour comes back fully opaque.
                    uint uiValue = (((((uint)Red) << 16) | (((uint)Green) << 8)) | Blue);

                    // Cast through int to ColorConstants because the COM property is typed as that
                    // enum. Only three bytes are packed, so the value never exceeds 0x00FFFFFF and
                    // the int cast can't go negative.
                    ComRadLayerGroup.DisplayColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)uiValue;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.DisplayColor value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.DisplayColor");
                }
            }
        }
         /// <summary>
         /// Line style is exchanged as a plain string passed unchanged to and from COM. A failed
         /// read returns null if HandleRADError returns.
         /// </summary>
         public string DisplayLineStyle 
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayLineStyle", this, 1);
                }

                String strDisplayLineStyle = null;
                try
                {
                    strDisplayLineStyle = ComRadLayerGroup.DisplayLineStyle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.DisplayLineStyle value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strDisplayLineStyle);
                    m_log.LogFunctionEnd("LayerGroup.DisplayLineStyle");
                }

                return strDisplayLineStyle;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayLineStyle", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadLayerGroup.DisplayLineStyle = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.DisplayLineStyle value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.DisplayLineStyle");
                }
            }
        }
        /// <summary>
        /// Width is a double passed unchanged to COM. No range check is made here, so a value the
        /// COM object rejects surfaces through HandleRADError.
        /// </summary>
        public double DisplayWidth 
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayWidth", this, 1);
                }

                double dDisplayWidth = 0;

                try
                {
                    dDisplayWidth = ComRadLayerGroup.DisplayWidth;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.DisplayWidth value ");
                }
                if (m_bIsLogging)
                {
                    // Uses double.ToString with the current culture, so the logged number format
                    // follows the thread culture.
                    m_log.LogParameter("Return", "System.Double", dDisplayWidth.ToString());
                    m_log.LogFunctionEnd("LayerGroup.DisplayWidth");
                }

                return dDisplayWidth;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.DisplayWidth", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    ComRadLayerGroup.DisplayWidth = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.DisplayWidth value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.DisplayWidth");
                }
            }
        }
         /// <summary>
         /// Reads or sets the group's COM Locate flag. A failed read yields false if HandleRADError
         /// returns.
         /// </summary>
         public bool Locate 
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Locate", this, 1);
                }

                bool bLocate = false;

                try
                {
                    bLocate = ComRadLayerGroup.Locate;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.Locate value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bLocate.ToString());
                    m_log.LogFunctionEnd("LayerGroup.Locate");
                }

                return bLocate;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                    m_log.LogFunctionStart("LayerGroup.Locate", this, 1);
                }

                try
                {
                    ComRadLayerGroup.Locate = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.Locate value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.Locate");
                }
            }
        }
         /// <summary>
         /// Passes the group name to and from COM unchanged. A failed read returns null if the
         /// error is handled without throwing.
         /// </summary>
         public string Name 
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Name", this, 1);
                }

                string strName = null;
                try
                {
                    strName = ComRadLayerGroup.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.Name value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strName);
                    m_log.LogFunctionEnd("LayerGroup.Name");
                }

                return strName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadLayerGroup.Name = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting LayerGroup.Name value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LayerGroup.Name");
                }
            }
        }

        /// <summary>
        /// Passes index to the COM Remove as given, without the 0-to-1 shift the indexers apply.
        /// What the value selects, and from which base, is decided by the COM collection.
        /// </summary>
        public void Remove(object index) 
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("LayerGroup.Remove", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                ComRadLayerGroup.Remove(index);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in LayerGroup.Remove ");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("LayerGroup.Remove");
            }
        }

        /// <summary>
        /// Layer Object accessed by index - Base 0 index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Layer this[int index]
        {
            // Index 0 maps to COM item 1. For a group of 3 layers the valid indexes are 0 to 2,
            // and 3 asks COM for a fourth item.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                Layer oLayer = null;

                // A negative index is rejected before any COM call and outside the try. The
                // exception therefore reaches the caller directly, not through HandleRADError. The
                // enumerator relies on this when Current is read at index -1.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("LayerGroup.this, Index should be >= 0", m_log);
                }

                try
                {
                    //Indices in RadNet APIs are 1 based instead of 0 based, so we adjust.
                    Interop.RAD2D.Layer oComRadLayer = (Interop.RAD2D.Layer)ComRadLayerGroup[index+1];

                    // A null COM item and a null cache result both throw inside the try, so they
                    // are reported through HandleRADError just like COM failures.
                    if (oComRadLayer == null)
                    {
                        throw new RAD2dNullReturned("LayerGroup.this[" + index.ToString() + "] failed to return a Laye Object.", m_log);
                    }


                    oLayer = GetLayer(oComRadLayer);

                    if (oLayer == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Layer object", m_log);
                    }
                }
               
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.this value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLayer);
                    m_log.LogFunctionEnd("LayerGroup.this");
                }

                // Null if HandleRADError returned instead of throwing.
                return oLayer;
            }


           
        }
        /// <summary>
        /// Layer Object of specified name
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public Layer this[string strName]
        {
            // Looks up a layer by name. Null or empty names are rejected before logging and
            // outside the try, so no log entry is written for them.
            get
            {
                Layer oLayer = null;

                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("LayerGroup.this, Layer Name provided is NULL or Empty.", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("LayerGroup.this", this, 2);
                    m_log.LogParameter("In", "System.String", strName);
                }
                try
                {
                    // The name goes to the COM indexer unchanged, so the COM object decides how
                    // names match.
                    Interop.RAD2D.Layer oComRadLayer = (Interop.RAD2D.Layer)ComRadLayerGroup[strName];

                    if (oComRadLayer == null)
                    {
                        throw new RAD2dNullReturned("LayerGroup.this[" + strName + "] failed to return a Laye Object.", m_log);
                    }


                    oLayer = GetLayer(oComRadLayer);

                    if (oLayer == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Layer object", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting LayerGroup.this value ");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLayer);
                    m_log.LogFunctionEnd("LayerGroup.this");
                }
                return oLayer;
            }
        }

        #endregion

        #region PureVirtual Implementation

        public override void BringForward()
        {
            throw new System.NotImplementedException();
        }

        public override void BringToFront()
        {
            throw new System.NotImplementedException();
        }

        public override DependencyObjects Dependencies
        {
            get { throw new System.NotImplementedException(); }
        }

        public override Document Document
        {
            get { throw new System.NotImplementedException(); }
        }

        public override void Select()
        {
            throw new System.NotImplementedException();
        }

        public override void SendBackward()
        {
            throw new System.NotImplementedException();
        }

        public override void SendToBack()
        {
            throw new System.NotImplementedException();
        }

        public override bool Visible
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        public override int ZOrder
        {
            get { throw new System.NotImplementedException(); }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose for the LayerGroup wrapper
        /// </summary>
        internal override void  Dispose()
        {
 
            // Runs the cleanup, then suppresses finalization, so ~LayerGroup won't call
            // Dispose(false) again later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose for the LayerGroup wrapper
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
        {
            // Guard so repeated Dispose calls, or a finalizer after an explicit Dispose, release
            // base resources only once.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    //No code specific to this child class instances dispose.
                    //Parent class disposes explicitly own objects.
                }

                //Dispose of parent class.
                base.Dispose(bDisposing);
                // Set only after base.Dispose returns, so if the base call throws, a later Dispose
                // tries again.
                m_bDisposed = true;
            }
        }
        #endregion

        #region PR4427 - Enumerator Implementation

        // Returns an enumerator that iterates through a collection.
        public IEnumerator<Layer> GetEnumerator()
        {
            // Each call makes a new enumerator over this group. Because it re-reads Count and the
            // indexer on every step, layers added or removed during a foreach change what is
            // visited.
            return new RemotableEnumerator<Layer, LayerGroup>((LayerGroup)this);
        }
        // Returns an enumerator that iterates through a collection.
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Derives from MarshalByRefObject, so a remoting client gets a proxy, and MoveNext and
        /// Current run in the process that created the enumerator and holds the COM objects.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
                                                    where TItemClass : Layer
                                                    where TItemCollectionClass: LayerGroup
        {
            bool m_bCheckForNullElement;
            /// <summary>
            /// 0-based position of the current layer; -1 means before the first element.
            /// </summary>
            int m_Index;
            TItemCollectionClass m_CollectionInstance;
            /// <summary>
            /// Returning null gives the remoting lease no expiry, so a slow foreach over a proxy
            /// isn't cut off by lease timeout.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            /// <summary>
            /// Fetches the layer again on each read through the int indexer, so every access costs
            /// a COM call and a cache lookup. Reading it before the first MoveNext passes -1, which
            /// the indexer rejects with RAD2dInvalidInput.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops the collection reference and rewinds the index. Any later MoveNext or Current
            /// then fails with a NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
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

            /// <summary>
            /// Advances one position and returns true while the new index is below Count, which is
            /// re-read from COM each time. Example with 2 layers: the calls return true (index 0),
            /// true (index 1), then false (index 2).
            /// </summary>
            public bool MoveNext()
            {
                bool bReturn = false;

                // An empty group returns false at once without advancing m_Index.
                if (!((LayerGroup)m_CollectionInstance).Count.Equals(0))
                {
                    if (m_bCheckForNullElement)
                    {
                        TItemClass oItem = null;
                        do
                        {
                            m_Index++;

                            oItem = (TItemClass)((LayerGroup)m_CollectionInstance)[m_Index];
                            if (oItem != null)
                                break;
                        }
                        while ((m_Index >= 0) && (m_Index < ((LayerGroup)m_CollectionInstance).Count));

                        if (oItem != null)
                            bReturn = true;
                    }
                    else
                    {
                        m_Index++;

                        // After the last layer m_Index stays past the end, so later calls keep
                        // returning false.
                        if ((m_Index >= 0) && (m_Index < ((LayerGroup)m_CollectionInstance).Count))
                        {
                            bReturn = true;
                        }
                    }
                }
                return bReturn;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// The explicit interface members forward to the public ones, so both paths share one
            /// m_Index and collection reference.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            #endregion

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
        }

        #endregion
    }
}
