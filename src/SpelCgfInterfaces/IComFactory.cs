/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the COM factory (SpelComFactory.ComFactory) that hands the manager out.
 */
using System.Runtime.InteropServices;

namespace SpelCgfInterfaces
{
    [ComVisible(true)]
    [Guid("9FCBA05D-FAA7-440D-9A37-ABEA586D37D9")]
    public interface IComFactory
    {
        ICgfManager GetCgfManager();
    }
}
