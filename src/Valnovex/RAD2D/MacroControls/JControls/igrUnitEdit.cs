/*
 * Puts the unit edit box in the forms toolbox by deriving from AxigrUnitEdit, as igrUnitComboBox
 * does for the combo box. Everything is the base's; Mode and the three units are declared again in this
 * namespace's enumerations, cast by numeric value to and from the interop ones.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.MacroControls.JControls
{
    [ToolboxBitmap(typeof(igrUnitEdit), "igrUnitEdit.ICO"), ToolboxItem(true)]
    public class igrUnitEdit : AxigrUnitEdit
    {
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new JControls_ReadoutUnitModeConstants Mode
        {
            get { return (JControls_ReadoutUnitModeConstants)(base.Mode); }
            set { base.Mode = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants)value; }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new JControls_ReadoutUnitConstants PrimaryUnit
        {
            get { return (JControls_ReadoutUnitConstants)(base.PrimaryUnit); }
            set { base.PrimaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value; }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new JControls_ReadoutUnitConstants SecondaryUnit
        {
            get { return (JControls_ReadoutUnitConstants)(base.SecondaryUnit); }
            set { base.SecondaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value; }
        }

        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new JControls_ReadoutUnitConstants TertiaryUnit
        {
            get { return (JControls_ReadoutUnitConstants)(base.TertiaryUnit); }
            set { base.TertiaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value; }
        }
    }
}
