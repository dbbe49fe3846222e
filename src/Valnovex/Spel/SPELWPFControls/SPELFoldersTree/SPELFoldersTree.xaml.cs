/*
 * A tree of folders (RefDataFoldersObj) whose items its user binds and whose item template,
 * resource "treeViewTemplate", its user fills in; a change of the selected folder is raised as
 * SelectedItemChangedEvent with the tree as sender.
 */
using System.Windows;
using System.Windows.Controls;

namespace Valnovex.Spel.SPELWPFControls.SPELFoldersTree
{
    public partial class SPELFoldersTree : UserControl
    {
        public SPELFoldersTree()
        {
            InitializeComponent();
        }

        public event RoutedPropertyChangedEventHandler<object> SelectedItemChangedEvent;

        private void RefDataFoldersObj_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            SelectedItemChangedEvent?.Invoke(RefDataFoldersObj, e);
        }
    }
}
