/*
 * Stand-in for the Microsoft XML type library's IXMLDOMDocument2 (MSXML2), which 087's application
 * server events name as a parameter type: a declaration only, since no caller uses its members.
 */
namespace MSXML2
{
    public interface IXMLDOMDocument2
    {
    }
}
