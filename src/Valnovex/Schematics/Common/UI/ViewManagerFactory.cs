/*
 * Picks a view manager from the model's runtime interface. Progress models get the threaded
 * progress window, hierarchy models get the selection dialog, and any other model, null included,
 * gets a NullViewManager. A model that implements both interfaces gets the progress window,
 * because that test comes first.
 */
namespace Valnovex.Schematics.Common.UI
{
    public static class ViewManagerFactory
    {
        public static IViewManager Create(IModel model)
        {
            IProgressInfoModel progressInfoModel = model as IProgressInfoModel;
            if (progressInfoModel != null)
            {
                return new ProgressViewManager(progressInfoModel);
            }

            IHierarchyModel hierarchyModel = model as IHierarchyModel;
            if (hierarchyModel != null)
            {
                return new SmartSelectionViewManager(hierarchyModel);
            }

            return new NullViewManager();
        }

        public static IViewManager Create(IModel model, IViewConfig viewConfig)
        {
            // A null config counts as showing the view; only an explicit ShowsView of false
            // suppresses it.
            if (viewConfig == null || viewConfig.ShowsView)
            {
                return Create(model);
            }
            else
            {
                return new NullViewManager();
            }
        }
    }
}
