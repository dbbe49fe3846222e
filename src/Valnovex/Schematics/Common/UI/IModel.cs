/*
 * Base model contract: the host application's window handle and the services the model offers.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Valnovex.Schematics.Common.UI
{
    public interface IModel : INotifyPropertyChanged
    {
        HandleRef ApplicationHWnd { get; }

        IModelServices ModelServices { get; }
    }
}
