/*
 * Model for the selection dialog; it exposes the root of the drawing-item tree.
 */
using System.ComponentModel;

namespace Valnovex.Schematics.Common.UI
{
    public interface IHierarchyModel : IModel, INotifyPropertyChanged
    {
        IDrawingEntity Root { get; }
    }
}
