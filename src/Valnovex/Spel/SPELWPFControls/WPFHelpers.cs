/*
 * Walks up the visual tree from an element to its nearest ancestor of a type (the list row of a
 * grid's check box), or null at the top.
 */
using System.Windows;
using System.Windows.Media;

namespace Valnovex.Spel.SPELWPFControls
{
    public static class WPFHelpers
    {
        public static T FindAncester<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
                parent = VisualTreeHelper.GetParent(parent);
            return (T)parent;
        }
    }
}
