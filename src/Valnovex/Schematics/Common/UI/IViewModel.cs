/*
 * View-model contract: the wrapped model and the host window handle used to own and center
 * windows.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Valnovex.Schematics.Common.UI
{
    public interface IViewModel : INotifyPropertyChanged
    {
        IModel Model { get; set; }

        HandleRef ApplicationHWnd { get; }
    }
}
