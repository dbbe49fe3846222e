/*
 * Base of the view managers: holds the model and the view, and builds a view with its view model
 * for a model (the view model gets the model before the view gets the view model).
 */
using System;

namespace Valnovex.Schematics.Common.UI
{
    internal abstract class BaseViewManager : IViewManager
    {
        protected BaseViewManager(IModel model)
        {
            Model = model;
        }

        protected IModel Model { get; private set; }

        protected IView View { get; set; }

        public abstract void ShowView();

        public abstract void CloseView();

        protected TView Create<TView, TViewModel, TModel>(TModel model)
            where TView : IView, new()
            where TViewModel : IViewModel, new()
            where TModel : IModel
        {
            TViewModel viewModel = new TViewModel();
            viewModel.Model = model;
            TView view = new TView();
            view.ViewModel = viewModel;
            return view;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
