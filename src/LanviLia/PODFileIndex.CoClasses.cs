using System;
using System.Runtime.InteropServices;

namespace LanviLia
{
    // Coclass interfaces: each carries its default interface's IID, so new on it creates the coclass
    [ComImport, Guid("AD716C35-F86B-4C49-A7EC-27B31AECA47D"), CoClass(typeof(PODFileIndexClass))]
    public interface PODFileIndex : IPODFileIndex, _IPODFileIndexEvents_Event
    {
    }

    [ComImport, Guid("BA0B27D0-5F04-4F55-BEBA-8667D3B2DC26"), CoClass(typeof(PODIndexNodeClass))]
    public interface PODIndexNode : IPODIndexNode, _IPODIndexNodeEvents_Event
    {
    }

    // Event sources, with the IIDs the event providers ask for; the given files name none of their events
    [ComImport, Guid("A3EE3062-F5D1-4576-AE35-6C9CF62B16E8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPODFileIndexEvents
    {
    }

    [ComImport, Guid("1C74B2B7-896C-4129-8BAD-B682DCDAA903"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPODIndexNodeEvents
    {
    }

    [ComEventInterface(typeof(_IPODFileIndexEvents), typeof(_IPODFileIndexEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPODFileIndexEvents_Event
    {
    }

    [ComEventInterface(typeof(_IPODIndexNodeEvents), typeof(_IPODIndexNodeEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IPODIndexNodeEvents_Event
    {
    }

    internal sealed partial class _IPODFileIndexEvents_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IPODFileIndexEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _IPODIndexNodeEvents_EventProvider
    {
        /// <summary>
        /// The same cleanup as _IPODFileIndexEvents_EventProvider's.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IPODIndexNodeEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
