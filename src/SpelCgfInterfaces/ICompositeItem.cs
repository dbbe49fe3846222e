/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the plant item behind a graphic (CgfEntity.CompositeItem).
 */
using System.Runtime.InteropServices;

namespace SpelCgfInterfaces
{
    [ComVisible(true)]
    [Guid("CA866310-03BA-4D93-95BA-45C169E0F7FA")]
    public interface ICompositeItem
    {
        string ID { get; set; }
        string ItemType { get; set; }
        string ItemTag { get; set; }
    }
}
