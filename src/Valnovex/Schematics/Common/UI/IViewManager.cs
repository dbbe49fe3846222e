/*
 * Shows and closes one view for a model, and is disposable so it can release what it holds.
 */
using System;

namespace Valnovex.Schematics.Common.UI
{
    public interface IViewManager : IDisposable
    {
        void ShowView();

        void CloseView();
    }
}
