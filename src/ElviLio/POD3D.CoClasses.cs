/*
 * Declares the .NET side of a COM library of 3D pipeline objects. It has coclass interfaces that
 * let code create those objects with new, dispatch source interfaces the objects raise events
 * through, and event interfaces that map those sources onto .NET events. Adding a handler to an
 * event on a coclass reference is routed, through ComEventInterface, to the matching event
 * provider class. That provider keeps a connection point plus sink helpers with their advise
 * cookies. Each provider's Finalize tears this state down under a lock on the provider, and a
 * repeat call returns at once.
 */
namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    // Coclass interfaces of the POD3D library: "new X()" on one creates XClass. Each Guid is that
    // of the class's default interface, as for DragActionTable, GroupColScheme and ModelNode.
    [ComImport, Guid("15264AA6-DDD2-419D-A621-03D297BDB1F1"), CoClass(typeof(Pipeline3DViewCtrlClass))]
    public interface Pipeline3DViewCtrl : IPipeline3DViewCtrl, _IPipeline3DViewCtrlEvents_Event
    {
    }

    /// <summary>
    /// Like every coclass interface in this list, it adds no members of its own; all callable
    /// members come from the base interface, and the attributes only tie creation and casting to
    /// the class type.
    /// </summary>
    [ComImport, Guid("BCA76E7A-6D77-4A9D-B361-BC6DFEAD38C1"), CoClass(typeof(ModelNodesClass))]
    public interface ModelNodes : IModelNodes
    {
    }

    /// <summary>
    /// Options also inherits _IOptionsEvents_Event, which declares no events, so there is nothing
    /// to subscribe to on it.
    /// </summary>
    [ComImport, Guid("9AC6EACF-6A53-42AB-BFED-56CDDBC935CB"), CoClass(typeof(OptionsClass))]
    public interface Options : IOptions, _IOptionsEvents_Event
    {
    }

    [ComImport, Guid("A8C086C1-C067-4C66-9FFB-2B3CFD3E1BC2"), CoClass(typeof(PickActionTableClass))]
    public interface PickActionTable : IPickActionTable
    {
    }

    [ComImport, Guid("DCAFA20C-505D-4030-ABE7-6F0F86380009"), CoClass(typeof(PipeItemsClass))]
    public interface PipeItems : IPipeItems
    {
    }

    [ComImport, Guid("B34DE776-68B6-4B43-A35B-2E1BEA847B5B"), CoClass(typeof(PrimitivesClass))]
    public interface Primitives : IPrimitives
    {
    }

    [ComImport, Guid("7132569F-9FDD-409B-92FC-703C8F93D933"), CoClass(typeof(LineClass))]
    public interface Line : ILine
    {
    }

    [ComImport, Guid("A50F549E-4479-4583-96C0-B087E7D3D03D"), CoClass(typeof(ConeClass))]
    public interface Cone : ICone
    {
    }

    [ComImport, Guid("24CEDAF7-4D1B-4289-93D0-5455B3536C3A"), CoClass(typeof(CircleClass))]
    public interface Circle : ICircle
    {
    }

    [ComImport, Guid("3DB26DE1-0521-4393-AF0F-B8A7C8A0E2A8"), CoClass(typeof(CurvedConeClass))]
    public interface CurvedCone : ICurvedCone
    {
    }

    [ComImport, Guid("EC1D573B-8AAD-4328-9733-FCDB6A689BA3"), CoClass(typeof(SnoutClass))]
    public interface Snout : ISnout
    {
    }

    /// <summary>
    /// Both model builders carry an event interface that, as declared below, has no events, so only
    /// their base interfaces offer members.
    /// </summary>
    [ComImport, Guid("5513750C-6389-4260-9AE6-9BEC9E22C366"), CoClass(typeof(SolidModelBuilderClass))]
    public interface SolidModelBuilder : ISolidModelBuilder, _ISolidModelBuilderEvents_Event
    {
    }

    [ComImport, Guid("35A255B8-1464-4BF7-BE49-9703A8C548C3"), CoClass(typeof(SymbolicModelBuilderClass))]
    public interface SymbolicModelBuilder : ISymbolicModelBuilder, _ISymbolicModelBuilderEvents_Event
    {
    }

    [ComImport, Guid("7F489E27-A01A-421B-9A66-403FA10ED889"), CoClass(typeof(TagEngineClass))]
    public interface TagEngine : ITagEngine
    {
    }

    [ComImport, Guid("E192AD35-87C5-465F-9CEB-051E0682A9F6"), CoClass(typeof(TagSetClass))]
    public interface TagSet : ITagSet
    {
    }

    [ComImport, Guid("0AEB38B0-25A0-4A7F-A92A-F9BB6E8BE2EA"), CoClass(typeof(UserColSchemeClass))]
    public interface UserColScheme : IUserColScheme
    {
    }

    [ComImport, Guid("56B05199-1158-4968-9EBF-483D1FF66F79"), CoClass(typeof(WheelActionTableClass))]
    public interface WheelActionTable : IWheelActionTable
    {
    }

    // Source interfaces with no events yet; the Guids are the IIDs their event providers look up.
    [ComImport, Guid("03D6AA2F-B3AE-433C-9772-211E0DED4DA6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IModelNodeEvents
    {
    }

    /// <summary>
    /// InterfaceIsIDispatch means calls on this source arrive through IDispatch.Invoke by dispatch
    /// ID, not through a vtable, and FHidden keeps it out of type-library browsers.
    /// </summary>
    [ComImport, Guid("4087F633-E7AD-40A1-893D-BCB0C3354E1F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IOptionsEvents
    {
    }

    [ComImport, Guid("D6AD43BD-0D38-4803-91EE-42BF906C2BB9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISolidModelBuilderEvents
    {
    }

    // The source interfaces as .NET events: a handler added on a coclass goes to the event
    // provider, which advises a sink on the object's connection point.
    [ComEventInterface(typeof(_IModelNodeEvents), typeof(_IModelNodeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IModelNodeEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps this .NET-only event interface out of what COM sees; the second type
    /// in ComEventInterface names the provider whose add and remove methods carry out its events.
    /// </summary>
    [ComEventInterface(typeof(_IOptionsEvents), typeof(_IOptionsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IOptionsEvents_Event
    {
    }

    [ComEventInterface(typeof(_ISolidModelBuilderEvents), typeof(_ISolidModelBuilderEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISolidModelBuilderEvents_Event
    {
    }

    [ComEventInterface(typeof(_ISymbolicModelBuilderEvents), typeof(_ISymbolicModelBuilderEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISymbolicModelBuilderEvents_Event
    {
    }

    [ComEventInterface(typeof(_IPipeline3DViewCtrlEvents), typeof(_IPipeline3DViewCtrlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPipeline3DViewCtrlEvents_Event
    {
        /// <summary>
        /// Each add or remove on these four events goes to
        /// _IPipeline3DViewCtrlEvents_EventProvider, which advises or unadvises a sink on the
        /// control's connection point; each delegate type fixes the handler's parameters.
        /// </summary>
        event _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler SelectionChanged;
        event _IPipeline3DViewCtrlEvents_DropFileEventHandler DropFile;
        event _IPipeline3DViewCtrlEvents_PopupMenuEventHandler PopupMenu;
        event _IPipeline3DViewCtrlEvents_ViewChangedEventHandler ViewChanged;
    }

    // The cleanup that each provider's Dispose runs: every sink still advised is unadvised and the
    // connection point released, so a later add starts over with Init.
    internal sealed partial class _IModelNodeEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink this provider holds and releases its connection point, all under a
        /// lock on the provider, so the teardown cannot interleave with other code that locks the
        /// same object.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                // A null connection point means either no subscription was set up or the cleanup
                // already ran, so the method does nothing; when the connection point is set, the
                // loop below expects a non-null sink list.
                if (m_ConnectionPoint == null) return;
                // Each Unadvise uses the cookie that sink got when it was advised, and it must run
                // before the release below, while the connection point is still held; if one call
                // throws, the release and the resets after it are skipped.
                foreach (_IModelNodeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // Drops this wrapper's hold on the connection point's COM object, after which the
                // reference must not be used; the next line clears it.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Clearing both fields puts the provider back in its starting state, so the null
                // check above turns a repeat call into a no-op.
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IOptionsEvents_EventProvider
    {
        /// <summary>
        /// Same teardown as the ModelNode provider, here for the Options source.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (_IOptionsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _ISolidModelBuilderEvents_EventProvider
    {
        /// <summary>
        /// Same teardown, for the solid model builder's source.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (_ISolidModelBuilderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _IPipeline3DViewCtrlEvents_EventProvider
    {
        /// <summary>
        /// Same teardown, for the view control provider behind the four events declared above.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (_IPipeline3DViewCtrlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _ISymbolicModelBuilderEvents_EventProvider
    {
        /// <summary>
        /// Same teardown, for the symbolic model builder's source.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (_ISymbolicModelBuilderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
