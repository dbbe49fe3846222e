/*
 * Stand-in for the ISPPropertyInf type library: the propertied-item interfaces that the data layer's
 * items and attributes implement, with the members the given code implements and calls.
 */
namespace InteropISPPropertyInf
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;

    [ComImport, Guid("3C53DE42-5552-51D9-B7B7-D9F21CE796E2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPPropertiedItem
    {
        void Dispose();
    }

    [ComImport, Guid("63D7C064-F722-5918-A4D2-070DA3C02690"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPPropertiedItems
    {
        ISPPropertiedItem Add([In] [MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);
        ISPPropertiedItem this[[In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("4B3D23BE-264C-5393-A151-EBE038B9495B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPProperties
    {
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("6CD77738-FAF0-5E54-A441-A2140E7FD13A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPProperty
    {
        object Value { get;set;}
    }

    [ComImport, Guid("B2DEF859-AE6E-58A4-9547-6BA348526125"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPPropertyListItems
    {
    }
}
