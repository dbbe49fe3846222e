/*
 * The coclass interfaces of the as-built type library that the classes in InteropSPELAsBuilt.cs
 * implement: each class's default interface carries the IID of the 035 interface whose members it
 * has, and the coclass interface names its class, so `new AsBuilt()` creates AsBuiltClass. The
 * event interface __AsBuilt_Event gives TestMergeWarning as a .NET event, which
 * __AsBuilt_EventProvider advises on the component's connection point.
 */
using System;
using System.Runtime.InteropServices;
using InteropSPELAsBuiltInf;

namespace InteropSPELAsBuilt
{
    [ComImport, Guid("04B7C4AE-68A8-4433-B509-1E022D7C31CD")]
    public interface _AsBuilt : _IAsBuilt
    {
    }

    [ComImport, Guid("04B7C4AE-68A8-4433-B509-1E022D7C31CD"), CoClass(typeof(AsBuiltClass))]
    public interface AsBuilt : _AsBuilt, __AsBuilt_Event
    {
    }

    [ComImport, Guid("33C696DD-786E-4E86-ADFF-A6AB319D4615")]
    public interface _OperatingCaseValidator : IOperatingCaseValidator
    {
    }

    [ComImport, Guid("33C696DD-786E-4E86-ADFF-A6AB319D4615"), CoClass(typeof(OperatingCaseValidatorClass))]
    public interface OperatingCaseValidator : _OperatingCaseValidator
    {
    }

    [ComEventInterface(typeof(__AsBuilt), typeof(__AsBuilt_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __AsBuilt_Event
    {
        event __AsBuilt_TestMergeWarningEventHandler TestMergeWarning;
    }

    internal sealed partial class __AsBuilt_EventProvider
    {
        event __AsBuilt_TestMergeWarningEventHandler __AsBuilt_Event.TestMergeWarning { add { add_TestMergeWarning(value); } remove { remove_TestMergeWarning(value); } }

        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (__AsBuilt_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
