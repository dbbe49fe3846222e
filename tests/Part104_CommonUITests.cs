/*
 * Exercises ViewManagerFactory and the progress view model without any window. It uses two
 * hand-written models, one implementing the progress interface and one only the plain model
 * interface. The factory must give a progress manager only for a progress model whose config has
 * ShowsView set, and a null manager otherwise. The progress view model, reached by reflection,
 * builds its current-operation text from the model's description and counts, and switches to a
 * cancel text once its cancel command has run.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Valnovex.Schematics.Common.UI;
using Xunit;

namespace Spel.Tests
{
    // The progress and smart-selection windows are WPF, which doesn't run here: these tests follow
    // the manager choice and the progress view model, which the window binds to.
    public class Part104_CommonUITests
    {
        private class ProgressModel : IProgressInfoModel
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public HandleRef ApplicationHWnd { get { return new HandleRef(); } }
            public IModelServices ModelServices { get { return null; } }
            public string ActionName { get; set; }
            public int PrimaryOperationProgressCount { get; set; }
            public int PrimaryOperationProgressIndex { get; set; }
            public string PrimaryOperationDescription { get; set; }
            public int PrimaryOperationDescriptionIndex { get; set; }
            public int PrimaryOperationDescriptionCount { get; set; }
            public bool IsCancellable { get; set; }
            public bool IsCancelRequested { get; set; }

            public void Changed(string propertyName)
            {
                // Changed lets the test push a property change to the view model that subscribed
                // when Model was set.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private class OtherModel : IModel
        {
            /// <summary>
            /// Empty add/remove accessors satisfy the interface without keeping any handlers.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public HandleRef ApplicationHWnd { get { return new HandleRef(); } }
            public IModelServices ModelServices { get { return null; } }
        }

        private static object Get(object viewModel, string property)
        {
            // Properties are read by reflection because the view model's type isn't referenced at
            // compile time.
            return viewModel.GetType().GetProperty(property).GetValue(viewModel);
        }

        [Fact]
        public void FactoryChoosesTheManagerByModelAndConfig()
        {
            using (IViewManager manager = ViewManagerFactory.Create(new ProgressModel(), new ViewConfig { ShowsView = true }))
                Assert.Equal("ProgressViewManager", manager.GetType().Name);
            using (IViewManager manager = ViewManagerFactory.Create(new ProgressModel(), new ViewConfig { ShowsView = false }))
                Assert.Equal("NullViewManager", manager.GetType().Name);
            // Create without a config, for a model that isn't a progress model, also gives the
            // null manager.
            using (IViewManager manager = ViewManagerFactory.Create(new OtherModel()))
                Assert.Equal("NullViewManager", manager.GetType().Name);
        }

        [Fact]
        public void ProgressTextFollowsTheModelUntilCancelIsPressed()
        {
            var model = new ProgressModel { ActionName = "Save", PrimaryOperationDescription = "Drawing", PrimaryOperationDescriptionIndex = 2, PrimaryOperationDescriptionCount = 5, IsCancellable = true };
            var viewModel = (BaseViewModel)typeof(ViewManagerFactory).Assembly
                .GetType("Valnovex.Schematics.Common.UI.ProgressInfoViewModel").GetConstructor(new System.Type[0]).Invoke(null);
            viewModel.Model = model;

            // Resource texts fall back to their ids here (018): 1001 is the progress text.
            Assert.Equal("Drawing (2/5). 1001.", Get(viewModel, "CurrentOperation"));
            // With PrimaryOperationProgressCount left at 0, the view model reports the progress as
            // indeterminate.
            Assert.True((bool)Get(viewModel, "IsIndeterminate"));

            var cancel = (ICommand)Get(viewModel, "CancelCommand");
            Assert.True(cancel.CanExecute(null));
            cancel.Execute(null);
            // A description changed after cancelling no longer shows: the text stays the cancel
            // text, 1003.
            model.PrimaryOperationDescription = "Sheet";
            model.Changed("PrimaryOperationDescription");

            Assert.True(model.IsCancelRequested);
            Assert.Equal("1003", Get(viewModel, "CurrentOperation"));
        }
    }
}
