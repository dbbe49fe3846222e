/*
 * Declares the managed side of a COM 3D library: an enum of drag actions, three creatable
 * primitive classes, and event sink and provider classes for its connection points. The primitive
 * classes hold no managed state; every member is an extern call the runtime forwards to the COM
 * object, so a point can be read or written as one XYZValue or as three doubles. Events flow from
 * the COM server into a sink helper, which calls whichever managed delegate it holds. Each event
 * provider wraps a connection point container, finds its connection point the first time a handler
 * is added, and gives each added handler its own sink and Advise cookie. It releases the
 * connection point again when the last registered sink is removed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ElviLio
{
    #region POD3D Library Import

    #region POD3D Library DragAction Enum

    /// <summary>
    /// The enum carries its own GUID so COM sees it as the same type as the library's. Its values
    /// are fixed integers that cross the COM boundary as plain ints.
    /// </summary>
    [GuidAttribute("685730F0-B3DC-4D37-98B0-4DC05BEB8A50")]
    public enum DragAction
    {
        /// <summary>
        /// Zero means no drag behaviour. It is also the value a default-initialised DragAction has.
        /// </summary>
        daNone = 0,
        daZoom = 1,
        daRotateUDLR = 2,
        daRotateUDCA = 3,
        daPan = 4,
    }
    #endregion // POD3D Library DragAction Enum

    #region POD3D Library Primitives : Cone Class Wrapper

    /// <summary>
    /// With ComImport and a Guid, constructing ConeClass creates the COM object registered under
    /// that CLSID. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// members through the listed interfaces or the extern members below.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B1BD0EB-86DF-4849-9450-EB4B474A61A1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ConeClass : ICone, Cone, IPrimitive
    {
        /// <summary>
        /// Start and End share DispIds 10 and 11 with CurvedConeClass, so late-bound calls by
        /// DispId reach the same slot on either class.
        /// </summary>
        public virtual extern XYZValue Start
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In]
            set;
        }

        /// <summary>
        /// The component-wise getter uses the property's DispId plus 1000 and the setter uses plus
        /// 2000. For Start that gives 10, 1010 and 2010, letting callers pass three doubles instead
        /// of an XYZValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1010)]
        public virtual extern void GetStart(out double pX, out double pY, out double pZ);

        /// <summary>
        /// X, Y and Z are marshalled in only, so nothing written to them on the COM side returns to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2010)]
        public virtual extern void SetStart([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// End follows the same DispId scheme as Start: 11 for the property, 1011 for GetEnd and
        /// 2011 for SetEnd.
        /// </summary>
        public virtual extern XYZValue End
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1011)]
        public virtual extern void GetEnd(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)]
        public virtual extern void SetEnd([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// These explicit ICone members are the raw accessor forms of the interface, reached only
        /// through an ICone reference; the public properties above are what class-typed callers
        /// use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICone.get_Start();
        /// <summary>
        /// The setter takes the XYZValue by ref but marks it [In], so the struct is sent to COM
        /// without being copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICone.set_Start([In] ref XYZValue pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICone.get_End();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICone.set_End([In] ref XYZValue pVal);

        /// <summary>
        /// Type is read-only through IPrimitive, which lets code holding any primitive ask which
        /// kind it is without casting to the concrete class.
        /// </summary>
        extern PrimitiveType IPrimitive.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Colour is an int that is read and written only through an IPrimitive reference, because
        /// it is implemented explicitly.
        /// </summary>
        extern int IPrimitive.Colour
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
    #endregion // POD3D Library Primitives : Cone Class Wrapper

    #region POD3D Library Primitives : Circle Class Wrapper

    /// <summary>
    /// Like ConeClass, this is a creatable COM class identified by its Guid. It exposes a centre
    /// point and a direction, each settable as an XYZValue or as three doubles.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B597D460-0167-4509-8608-54D2D5782D70")]
    public class CircleClass : ICircle, Circle, IPrimitive
    {
        /// <summary>
        /// Centre uses DispId 15, the same as CurvedConeClass.Centre, with 1015 and 2015 for its
        /// component-wise accessors.
        /// </summary>
        public virtual extern XYZValue Centre
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            [param: In]
            set;
        }

        /// <summary>
        /// This writes the centre's three coordinates to out parameters, so callers need no
        /// XYZValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1015)]
        public virtual extern void GetCentre(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2015)]
        public virtual extern void SetCentre([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// Direction uses DispId 16, with 1016 and 2016 for the component-wise getter and setter.
        /// </summary>
        public virtual extern XYZValue Direction
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1016)]
        public virtual extern void GetDirection(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2016)]
        public virtual extern void SetDirection([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// These explicit ICircle members mirror the public Centre and Direction properties for
        /// callers holding an ICircle reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICircle.get_Centre();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICircle.set_Centre([In] ref XYZValue pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICircle.get_Direction();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICircle.set_Direction([In] ref XYZValue pVal);

        /// <summary>
        /// This is the same read-only primitive kind query every primitive class here implements.
        /// </summary>
        extern PrimitiveType IPrimitive.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IPrimitive.Colour
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    #endregion // POD3D Library Primitives : Circle Class Wrapper

    #region POD3D Library Primitives : Curved Cone Class Wrapper

    /// <summary>
    /// The curved cone combines the cone's Start and End with the circle's Centre. It reuses
    /// DispIds 10, 11 and 15 and their 1000 and 2000 offsets.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EB3D3F66-0E75-4186-AF5C-4C5B5F12D268")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CurvedConeClass : ICurvedCone, CurvedCone, IPrimitive
    {
        /// <summary>
        /// Start here has the same DispIds as ConeClass.Start, so DispId-based callers treat the
        /// two alike.
        /// </summary>
        public virtual extern XYZValue Start
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1010)]
        public virtual extern void GetStart(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2010)]
        public virtual extern void SetStart([In] double X, [In] double Y, [In] double Z);

        public virtual extern XYZValue End
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1011)]
        public virtual extern void GetEnd(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2011)]
        public virtual extern void SetEnd([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// Centre adds a third point to the cone's two, with DispIds 15, 1015 and 2015 as on
        /// CircleClass.
        /// </summary>
        public virtual extern XYZValue Centre
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1015)]
        public virtual extern void GetCentre(out double pX, out double pY, out double pZ);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2015)]
        public virtual extern void SetCentre([In] double X, [In] double Y, [In] double Z);

        /// <summary>
        /// ICurvedCone's accessors are exposed in raw get_/set_ form in three pairs, one each for
        /// Start, End and Centre.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICurvedCone.get_Start();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICurvedCone.set_Start([In] ref XYZValue pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICurvedCone.get_End();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICurvedCone.set_End([In] ref XYZValue pVal);
        /// <summary>
        /// set_Centre passes the XYZValue by ref with [In], matching the other setters, so no value
        /// flows back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern XYZValue ICurvedCone.get_Centre();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void ICurvedCone.set_Centre([In] ref XYZValue pVal);

        extern PrimitiveType IPrimitive.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IPrimitive.Colour
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    #endregion // POD3D Library Primitives : Curved Cone Class Wrapper

    #region POD3D Library _IModelNodeEvents_SinkHelper Class

    /// <summary>
    /// The sink is hidden from type library browsers. It holds only the Advise cookie, since this
    /// interface declares no event methods here.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IModelNodeEvents_SinkHelper : _IModelNodeEvents
    {
        /// <summary>
        /// The cookie is the one Advise returns. It is the only handle Unadvise accepts to
        /// disconnect this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks. The cookie starts at
        /// zero until Advise fills it in.
        /// </summary>
        internal _IModelNodeEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion // POD3D Library _IModelNodeEvents_SinkHelper Class

    #region POD3D Library  _IModelNodeEvents_EventProvider Class
    internal sealed partial class _IModelNodeEvents_EventProvider : _IModelNodeEvents_Event, System.IDisposable
    {
        /// <summary>
        /// This is the COM object the provider was built from. It is the sole source of the
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper is stored per registered handler. Init replaces the list with a fresh
        /// empty one.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point stays null until Init runs. A non-null value means the events
        /// interface has been found.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init builds the events interface IID from sixteen bytes and asks the container for the
        /// matching connection point. It also starts an empty sink list, so Init resets any sinks
        /// recorded before.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            // The IID bytes are passed to the Guid(byte[]) constructor, which reads them in that
            // constructor's field layout rather than as printed GUID text.
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 0x2f;
            iidBytes[1] = 0xaa;
            iidBytes[2] = 0xd6;
            iidBytes[3] = 0x03;
            iidBytes[4] = 0xae;
            iidBytes[5] = 0xb3;
            iidBytes[6] = 0x3c;
            iidBytes[7] = 0x43;
            iidBytes[8] = 0x97;
            iidBytes[9] = 0x72;
            iidBytes[10] = 0x21;
            iidBytes[11] = 0x1e;
            iidBytes[12] = 0x0d;
            iidBytes[13] = 0xed;
            iidBytes[14] = 0x4d;
            iidBytes[15] = 0xa6;
            eventsIid = new System.Guid(iidBytes);
            // FindConnectionPoint returns the point for that IID through the out parameter. The
            // local is assigned to the field only after the call returns.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The constructor only casts and stores the container. A container that is not an
        /// IConnectionPointContainer throws InvalidCastException here, and no connection point is
        /// looked up until Init.
        /// </summary>
        public _IModelNodeEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose runs the finalizer logic directly, then tells the GC not to finalize this object
        /// again, so that cleanup runs once.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

    }

    #endregion // POD3D Library  _IModelNodeEvents_EventProvider Class

    #region POD3D Library _IOptionsEvents_SinkHelper Class

    /// <summary>
    /// This is a hidden sink for the options events. Like the model node sink, it keeps only its
    /// Advise cookie.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IOptionsEvents_SinkHelper : _IOptionsEvents
    {
        /// <summary>
        /// This field stores the Advise cookie used later to disconnect this sink.
        /// </summary>
        public int m_dwCookie;

        internal _IOptionsEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion // POD3D Library _IOptionsEvents_SinkHelper Class

    #region POD3D Library _IOptionsEvents_EventProvider Class
    internal sealed partial class _IOptionsEvents_EventProvider : _IOptionsEvents_Event, System.IDisposable
    {
        /// <summary>
        /// This provider keeps the same three fields as the model node provider: the container, the
        /// sink list and the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// This Init follows the same steps as the other providers but uses its own sixteen IID
        /// bytes, so it finds the options events connection point.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 0x33;
            iidBytes[1] = 0xf6;
            iidBytes[2] = 0x87;
            iidBytes[3] = 0x40;
            iidBytes[4] = 0xad;
            iidBytes[5] = 0xe7;
            iidBytes[6] = 0xa1;
            iidBytes[7] = 0x40;
            iidBytes[8] = 0x89;
            iidBytes[9] = 0x3d;
            iidBytes[10] = 0xbc;
            iidBytes[11] = 0xb0;
            iidBytes[12] = 0xc3;
            iidBytes[13] = 0x35;
            iidBytes[14] = 0x4e;
            iidBytes[15] = 0x1f;
            eventsIid = new System.Guid(iidBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The container is cast and stored without contacting COM, so construction cannot fail on
        /// the connection point.
        /// </summary>
        public _IOptionsEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose calls Finalize first, then suppresses finalization so cleanup is not repeated.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    #endregion // POD3D Library _IOptionsEvents_EventProvider Class

    #region POD3D Library _ISolidModelBuilderEvents_SinkHelper Class

    /// <summary>
    /// This sink serves the solid model builder events interface. It carries only its Advise
    /// cookie.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISolidModelBuilderEvents_SinkHelper : _ISolidModelBuilderEvents
    {
        public int m_dwCookie;

        internal _ISolidModelBuilderEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion // POD3D Library _ISolidModelBuilderEvents_SinkHelper Class

    #region POD3D Library  _ISolidModelBuilderEvents_EventProvider Class

    internal sealed partial class _ISolidModelBuilderEvents_EventProvider : _ISolidModelBuilderEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Init finds the solid model builder events connection point from this provider's own IID
        /// bytes and resets the sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 0xbd;
            iidBytes[1] = 0x43;
            iidBytes[2] = 0xad;
            iidBytes[3] = 0xd6;
            iidBytes[4] = 0x38;
            iidBytes[5] = 0x0d;
            iidBytes[6] = 0x03;
            iidBytes[7] = 0x48;
            iidBytes[8] = 0x91;
            iidBytes[9] = 0xee;
            iidBytes[10] = 0x42;
            iidBytes[11] = 0xbf;
            iidBytes[12] = 0x90;
            iidBytes[13] = 0x6c;
            iidBytes[14] = 0x2b;
            iidBytes[15] = 0xb9;
            eventsIid = new System.Guid(iidBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The constructor casts the argument to IConnectionPointContainer and keeps it for Init.
        /// </summary>
        public _ISolidModelBuilderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose runs Finalize and then removes the object from the finalization queue.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

    }

    #endregion // POD3D Library  _ISolidModelBuilderEvents_EventProvider Class

    #region POD3D Library _IPipeline3DViewCtrlEvents_SinkHelper Class

    /// <summary>
    /// The COM server calls every event method on every advised sink. Each sink holds at most one
    /// non-null delegate, so only the sink for that event forwards the call and the rest return
    /// without effect.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPipeline3DViewCtrlEvents_SinkHelper : _IPipeline3DViewCtrlEvents
    {
        /// <summary>
        /// Each add accessor on the provider sets exactly one of these four delegates on a new
        /// sink. The other three stay null from the constructor.
        /// </summary>
        public _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public _IPipeline3DViewCtrlEvents_DropFileEventHandler m_DropFileDelegate;
        public _IPipeline3DViewCtrlEvents_PopupMenuEventHandler m_PopupMenuDelegate;
        public _IPipeline3DViewCtrlEvents_ViewChangedEventHandler m_ViewChangedDelegate;
        /// <summary>
        /// This cookie comes from Advise and is passed back to Unadvise when the handler is
        /// removed.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The control and the item collection from COM are passed through unchanged as objects.
        /// </summary>
        public void SelectionChanged(object theControl, object theItems)
        {

            if (m_SelectionChangedDelegate != null) m_SelectionChangedDelegate(theControl, theItems);
            return;
        }

        /// <summary>
        /// The dropped file's name is forwarded as the string COM supplied.
        /// </summary>
        public void DropFile(string Filename)
        {

            if (m_DropFileDelegate != null) m_DropFileDelegate(Filename);
            return;
        }

        /// <summary>
        /// The X and Y integers and the menu object are forwarded in the same order they arrive.
        /// </summary>
        public void PopupMenu(int X, int Y, object Menu)
        {

            if (m_PopupMenuDelegate != null) m_PopupMenuDelegate(X, Y, Menu);
            return;
        }

        /// <summary>
        /// This event carries no arguments, so the sink only checks that a delegate is set before
        /// calling it.
        /// </summary>
        public void ViewChanged()
        {

            if (m_ViewChangedDelegate != null) m_ViewChangedDelegate();
            return;
        }

        /// <summary>
        /// Starting with every delegate null means a sink forwards nothing until the provider
        /// assigns the one delegate it serves.
        /// </summary>
        internal _IPipeline3DViewCtrlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SelectionChangedDelegate = null;
            m_DropFileDelegate = null;
            m_PopupMenuDelegate = null;
            m_ViewChangedDelegate = null;
        }
    }

    #endregion // POD3D Library _IPipeline3DViewCtrlEvents_SinkHelper Class

    #region POD3D Library   _IPipeline3DViewCtrlEvents_EventProvider Class  

    internal sealed partial class _IPipeline3DViewCtrlEvents_EventProvider : _IPipeline3DViewCtrlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// These fields match the other providers' fields, but this class is the one whose events
        /// actually add and remove sinks.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init is called lazily from each add accessor while the connection point is null. That
        /// covers the first handler and every add after the last handler was removed.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 0xaf;
            iidBytes[1] = 0x1d;
            iidBytes[2] = 0x8e;
            iidBytes[3] = 0x03;
            iidBytes[4] = 0xb2;
            iidBytes[5] = 0x30;
            iidBytes[6] = 0xd8;
            iidBytes[7] = 0x49;
            iidBytes[8] = 0xa5;
            iidBytes[9] = 0x95;
            iidBytes[10] = 0x8f;
            iidBytes[11] = 0x1e;
            iidBytes[12] = 0x1c;
            iidBytes[13] = 0x29;
            iidBytes[14] = 0xc5;
            iidBytes[15] = 0x37;
            eventsIid = new System.Guid(iidBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // Init makes a new list, which is why the remove accessors can set the list to null
            // once the last sink is gone.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each add creates one sink and one COM connection. Adding the same delegate twice makes
        /// two sinks and two cookies, and a single remove undoes only one of them.
        /// </summary>
        public event _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler SelectionChanged
        {

            add
            {
                // Locking on the provider serialises add and remove across all four events, since
                // they share one connection point and one sink list.
                lock (this)
                {
                    // A null connection point means either first use or that the last sink was
                    // removed, and in both cases Init finds it again and starts a fresh list.
                    if (null == m_ConnectionPoint) Init();
                    _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = new _IPipeline3DViewCtrlEvents_SinkHelper();
                    int dwCookie = 0;
                    // Advise registers the sink with the COM server and returns the cookie. If
                    // Advise throws, the sink is never added to the list.
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    // The delegate is set after Advise, so an event that arrives in between
                    // reaches a sink whose delegate is still null and does nothing.
                    sinkHelper.m_dwCookie = dwCookie;
                    sinkHelper.m_SelectionChangedDelegate = value;
                    // The sink is recorded so remove can find it by delegate and Unadvise it by
                    // cookie.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }

            remove
            {
                lock (this)
                {
                    // A null list means no sinks are registered, so removing a handler that was
                    // never added, or was already removed, does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The count is taken before any removal. A count of 1 therefore means the
                        // list held only this sink, and it will be empty after the removal.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = ((_IPipeline3DViewCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate.Equals matches on target and method, so a different
                            // delegate instance for the same method on the same object is found
                            // too.
                            if (sinkHelper.m_SelectionChangedDelegate != null && sinkHelper.m_SelectionChangedDelegate.Equals(value))
                            {
                                // The entry is removed before Unadvise. The loop breaks right
                                // after, so the index shift from RemoveAt never affects a later
                                // iteration.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise with the stored cookie tells the COM server to stop
                                // calling this sink.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // When this was the only sink, the connection point is released
                                // and both fields are nulled. The next add then runs Init again.
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed per call. With two
                                // entries for the same delegate, the second stays advised.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DropFile's add and remove follow the same steps as SelectionChanged but store and match
        /// m_DropFileDelegate.
        /// </summary>
        public event _IPipeline3DViewCtrlEvents_DropFileEventHandler DropFile
        {

            add
            {
                lock (this)
                {
                    // This add shares the connection point with the other three events, so Init
                    // runs here only if none of them has a live sink.
                    if (null == m_ConnectionPoint) Init();
                    _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = new _IPipeline3DViewCtrlEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    sinkHelper.m_dwCookie = dwCookie;
                    sinkHelper.m_DropFileDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }

            remove
            {
                lock (this)
                {
                    // If the list is null, removing a DropFile handler does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = ((_IPipeline3DViewCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Only sinks created for DropFile hold a non-null m_DropFileDelegate,
                            // so sinks of the other events are skipped.
                            if (sinkHelper.m_DropFileDelegate != null && sinkHelper.m_DropFileDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PopupMenu's add and remove follow the SelectionChanged pattern and use
        /// m_PopupMenuDelegate to tell its sinks apart.
        /// </summary>
        public event _IPipeline3DViewCtrlEvents_PopupMenuEventHandler PopupMenu
        {

            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint) Init();
                    _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = new _IPipeline3DViewCtrlEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    sinkHelper.m_dwCookie = dwCookie;
                    sinkHelper.m_PopupMenuDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }

            // Removing the last sink of any of the four events releases the connection point for
            // all of them, because the count covers the whole shared list.
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = ((_IPipeline3DViewCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (sinkHelper.m_PopupMenuDelegate != null && sinkHelper.m_PopupMenuDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ViewChanged follows the same add and remove pattern, keyed on m_ViewChangedDelegate.
        /// </summary>
        public event _IPipeline3DViewCtrlEvents_ViewChangedEventHandler ViewChanged
        {

            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint) Init();
                    _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = new _IPipeline3DViewCtrlEvents_SinkHelper();
                    int dwCookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                    sinkHelper.m_dwCookie = dwCookie;
                    sinkHelper.m_ViewChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }

            // With several matching sinks, this remove disconnects only the first one found in
            // list order.
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IPipeline3DViewCtrlEvents_SinkHelper sinkHelper = ((_IPipeline3DViewCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (sinkHelper.m_ViewChangedDelegate != null && sinkHelper.m_ViewChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The container is cast and stored. The connection point is found only on the first add.
        /// </summary>
        public _IPipeline3DViewCtrlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose runs Finalize directly and then suppresses it, so the finalizer does not run a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

    }

    #endregion // POD3D Library   _IPipeline3DViewCtrlEvents_EventProvider Class  

    #region POD3D Library _ISymbolicModelBuilderEvents_SinkHelper Class

    /// <summary>
    /// This hidden sink serves the symbolic model builder events interface and stores only its
    /// cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISymbolicModelBuilderEvents_SinkHelper : _ISymbolicModelBuilderEvents
    {
        public int m_dwCookie;

        internal _ISymbolicModelBuilderEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion // POD3D Library _ISymbolicModelBuilderEvents_SinkHelper Class

    #region POD3D Library _ISymbolicModelBuilderEvents_EventProvider Class    
    internal sealed partial class _ISymbolicModelBuilderEvents_EventProvider : _ISymbolicModelBuilderEvents_Event, System.IDisposable
    {
        /// <summary>
        /// This provider has the same container, sink list and connection point fields as the
        /// others.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Init finds the symbolic model builder events connection point from this provider's own
        /// sixteen IID bytes and starts an empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 0x7f;
            iidBytes[1] = 0x2d;
            iidBytes[2] = 0x4f;
            iidBytes[3] = 0x70;
            iidBytes[4] = 0xae;
            iidBytes[5] = 0xee;
            iidBytes[6] = 0xd8;
            iidBytes[7] = 0x41;
            iidBytes[8] = 0xbd;
            iidBytes[9] = 0x74;
            iidBytes[10] = 0x04;
            iidBytes[11] = 0x07;
            iidBytes[12] = 0x6c;
            iidBytes[13] = 0x70;
            iidBytes[14] = 0xab;
            iidBytes[15] = 0xc4;
            eventsIid = new System.Guid(iidBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The constructor casts the container and defers every COM lookup to Init.
        /// </summary>
        public _ISymbolicModelBuilderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose runs the finalizer logic and then removes the object from finalization.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    #endregion // POD3D Library _ISymbolicModelBuilderEvents_EventProvider Class
    #endregion // POD3D Library Import
}
