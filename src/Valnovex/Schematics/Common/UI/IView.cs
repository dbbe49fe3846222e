/*
 * Window contract used by view managers: attach a view model, show, close, and observe closing.
 */
using System;

namespace Valnovex.Schematics.Common.UI
{
    public interface IView
    {
        IViewModel ViewModel { get; set; }

        void Show();

        void Close();

        event EventHandler Closed;
    }
}
