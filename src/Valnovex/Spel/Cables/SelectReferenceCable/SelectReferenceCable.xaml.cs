/*
 * Code-behind for the reference-cable picker, which fills its combo box on demand.
 */
using System.Windows.Controls;

namespace Valnovex.Spel.Cables.SelectReferenceCable
{
    /// <summary>
    /// Interaction logic for SelectReferenceCable.xaml
    /// </summary>
    public partial class SelectReferenceCable : UserControl
    {
        public SelectReferenceCable()
        {
            InitializeComponent();
            // The list is refilled every time the drop-down opens. DataContext must be a
            // SelectReferenceCableViewModel, or the cast throws.
            cmbReferenceCables.DropDownOpened += (sender, e) => ((SelectReferenceCableViewModel)DataContext).FillRefernceCablesCommand.Execute(null);
        }
    }
}
