using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    /// <summary>
    /// The coclass interfaces and event interfaces of the pisogen type library that the classes
    /// above implement: each coclass interface carries its default interface's IID, so new on it
    /// creates the coclass named in CoClass.
    /// </summary>
    [ComImport]
    [Guid("6723CBF7-F6F1-4103-BA97-2E53090E4354")]
    [CoClass(typeof(PersonalIsogenClass))]
    public interface PersonalIsogen : IPersonalIsogen
    {
    }

    [ComImport]
    [Guid("A1874D06-1FB4-4351-BFB5-FCD29C662D2A")]
    [CoClass(typeof(PersonalIsogen2Class))]
    public interface PersonalIsogen2 : IPersonalIsogen2, _IPersonalIsogen2Events_Event
    {
    }

    [ComImport]
    [Guid("4AB9CE13-721A-42B2-A435-F50D31D3D34F")]
    [CoClass(typeof(IsogenClass))]
    public interface Isogen : IIsogen
    {
    }

    [ComImport]
    [Guid("95CCB4E7-19C0-40F4-A2E1-A846115C1A0C")]
    [CoClass(typeof(IdfgenClass))]
    public interface Idfgen : IIdfgen
    {
    }

    [ComImport]
    [Guid("AD00B355-DE60-48F0-AD5E-C9DBBB8C561A")]
    [CoClass(typeof(IDFTransClass))]
    public interface IDFTrans : IIDFTrans, _IIDFTransEvents_Event
    {
    }

    [ComImport]
    [Guid("80D76FC4-8698-41A2-800D-23E6BA1E53DD")]
    [CoClass(typeof(UtilityClass))]
    public interface Utility : IUtility
    {
    }

    [ComImport]
    [Guid("74427FE4-FAFE-4FD0-8BAD-E6358B9FC2D4")]
    [CoClass(typeof(OutputFilesClass))]
    public interface OutputFiles : IOutputFiles
    {
    }

    [ComImport]
    [Guid("0F2CF43C-92D5-448D-B19E-5E447968D01C")]
    [CoClass(typeof(CountingDongleClass))]
    public interface CountingDongle : ICountingDongle
    {
    }

    /// <summary>
    /// The item that OutputFiles.Add takes; the given files name none of its members or its IID.
    /// </summary>
    public interface OutputFile
    {
    }

    [ComEventInterface(typeof(_IIDFTransEvents), typeof(_IIDFTransEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IIDFTransEvents_Event
    {
        event _IIDFTransEvents_HeaderEventHandler Header;

        event _IIDFTransEvents_ComponentEventHandler Component;

        event _IIDFTransEvents_TrailerEventHandler Trailer;
    }

    [ComEventInterface(typeof(_IPersonalIsogen2Events), typeof(_IPersonalIsogen2Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IPersonalIsogen2Events_Event
    {
        event _IPersonalIsogen2Events_PostIDFGENEventHandler PostIDFGEN;

        event _IPersonalIsogen2Events_PostISOGENEventHandler PostISOGEN;
    }

    internal sealed partial class _IIDFTransEvents_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IIDFTransEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _IPersonalIsogen2Events_EventProvider
    {
        /// <summary>
        /// The same cleanup as _IIDFTransEvents_EventProvider's.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IPersonalIsogen2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
