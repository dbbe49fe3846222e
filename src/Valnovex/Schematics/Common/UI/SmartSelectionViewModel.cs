/*
 * Adapts an IHierarchyModel for the selection window: the tree starts at the model's root; the
 * entity the user points at is highlighted through the model's highlight service, and the one the
 * user picks is selected in the drawing through its selection service.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Valnovex.Schematics.Common.UI
{
    internal class SmartSelectionViewModel
        : BaseViewModel
    {
        private IDrawingEntity _highlighted;
        private IEnumerable<IDrawingEntity> _entities;

        public IEnumerable<IDrawingEntity> Entities
        {
            get
            {
                return _entities;
            }
            private set
            {
                _entities = value;
                NotifyPropertyChanged("Entities");
            }
        }

        public void Highlight(IDrawingEntity drawingEntity)
        {
            IHighlightService highlightService = (Model as IHierarchyModel).ModelServices.HighlightService;
            if (_highlighted != null)
            {
                highlightService.DeHighlight(_highlighted);
            }
            _highlighted = drawingEntity;
            if (_highlighted != null)
            {
                highlightService.Highlight(_highlighted);
            }
        }

        public void Select(IDrawingEntity drawingEntity)
        {
            Highlight(null);
            (Model as IHierarchyModel).ModelServices.SelectionService.Select(drawingEntity);
        }

        protected override void Init()
        {
            UpdateEntities(Model as IHierarchyModel);
        }

        protected override void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e != null && e.PropertyName == HierarchyModelPropertyNames.Root)
            {
                UpdateEntities(Model as IHierarchyModel);
            }
        }

        private void UpdateEntities(IHierarchyModel hierarchyModel)
        {
            Entities = hierarchyModel.Root == null ? new IDrawingEntity[0] : new[] { hierarchyModel.Root };
        }
    }
}
