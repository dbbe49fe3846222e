/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the drawing document item (CgfEntity.CompositeDocument).
 */
using System.Runtime.InteropServices;
using Valnovex.Spel.DocumentStatus;

namespace SpelCgfInterfaces
{
    [ComVisible(true)]
    [Guid("A563A5CB-960E-42A1-9957-1E80952E44E4")]
    public interface ICompositeDocument : ICompositeItem
    {
        string TemplateFileName { get; set; }
        string LockedBy { get; set; }
        DocumentStatusTypes DocumentStatus { get; set; }
    }
}
