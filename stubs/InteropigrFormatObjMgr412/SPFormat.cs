/*
 * Stands in for the product's native format object library (type library igrFormatObjMgr412): the
 * one type that part 131's _ExcelInterface names, SPFormat, the format a report looks up by view
 * and attribute name. No code here calls a member of it, so it is declared by name alone.
 */
namespace InteropigrFormatObjMgr412
{
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SPFormat
    {
    }
}
