/*
 * Declares the report component's types that its interfaces name beside the ones given: the report
 * object, a requested item id, the kinds of report a name list is asked for, and the XML output
 * mode of a run. The given code calls no member of them and holds none of their interface ids, so
 * they are declared by name alone, with the one enum member it uses.
 */
namespace InteropigrReport700
{
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Report
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RequestedItemID
    {
    }

    public enum ReportRequestTypes
    {
    }

    /// <summary>
    /// WithoutXML is the default of RunReport's XMLOutputMode, so it is the enum's zero value.
    /// </summary>
    public enum e_XMLDataMode
    {
        WithoutXML = 0
    }
}
