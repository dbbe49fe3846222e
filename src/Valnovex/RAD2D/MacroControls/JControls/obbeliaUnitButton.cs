/*
 * Exposes a unit-aware button in the forms toolbox by deriving from AxigrUnitButton and forwarding
 * every property and method straight to the base. All value, unit and display state lives in the
 * base control, and this class keeps none of its own. Each property is declared again only to
 * attach a COM dispatch id and to keep it out of designer-generated code. Appearance, Mode and the
 * three unit properties also change the value's type, casting between this namespace's
 * enumerations and the interop ones by numeric value, while UnitType becomes an enumeration over
 * the base's int. Methods such as AddValue, GetValueFromLB and ResetContent return the base result
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.JControls;
using Valnovex.RAD2D.Interop;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    /// <summary>
    /// The toolbox image is an embedded resource looked up by this name relative to the type, so
    /// renaming the resource or moving the class to another namespace changes which image is found.
    /// </summary>
    [ToolboxBitmap(typeof(igrUnitButton), "obbeliaUnitButton.ICO"), ToolboxItem(true)]
public class igrUnitButton : AxigrUnitButton
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        /// <summary>
        /// DispId fixes the identifier that COM callers use for this member. Hidden stops the
        /// designer from writing the value into generated form code, so a value chosen at design
        /// time must be set again in code. The property is declared new rather than override
        /// because its type differs from the base's, so code holding the control as its base type
        /// reaches the base property and the interop enumeration instead.
        /// </summary>
        [DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AppearanceConstants Appearance
        {

            get
            {
                // An enum-to-enum cast keeps the numeric value without checking it, so a value
                // with no name in AppearanceConstants still comes back, just unnamed.
                return (AppearanceConstants)(base.Appearance);
            }

            set
            {
                // The reverse cast is just as unchecked: the number goes to the control as is, so
                // both enumerations must keep the same numbering.
                base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value;
            }
        }

        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsEnabled
        {

            get
            {
                return base.IsEnabled;
            }

            set
            {
                base.IsEnabled = value;
            }
        }

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool CustomAllowed
        {

            get
            {
                return base.CustomAllowed;
            }

            set
            {
                base.CustomAllowed = value;
            }
        }

        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short ButtonType
        {

            get
            {
                return base.ButtonType;
            }

            set
            {
                base.ButtonType = value;
            }
        }

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool DisplayUnits
        {

            get
            {
                return base.DisplayUnits;
            }

            set
            {
                base.DisplayUnits = value;
            }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Automatic
        {

            get
            {
                return base.Automatic;
            }

            set
            {
                base.Automatic = value;
            }
        }

        [DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ClassicIcons
        {

            get
            {
                return base.ClassicIcons;
            }

            set
            {
                base.ClassicIcons = value;
            }
        }

        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ColorIcons
        {

            get
            {
                return base.ColorIcons;
            }

            set
            {
                base.ColorIcons = value;
            }
        }

        /// <summary>
        /// The double passes both ways untouched, with no clamping or rounding here, so the only
        /// limits are whatever the base accepts.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double CurrentValue
        {

            get
            {
                return base.CurrentValue;
            }

            set
            {
                base.CurrentValue = value;
            }
        }

        /// <summary>
        /// The index and the int result come straight from the base. Nothing here checks the index
        /// against GetCount, so out-of-range handling is left entirely to the base.
        /// </summary>
        public override int DeleteValue(int nIndex)
        {
            return base.DeleteValue(nIndex);
        }

        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short CtlSize
        {

            get
            {
                return base.CtlSize;
            }

            set
            {
                base.CtlSize = value;
            }
        }

        public override void SizeToContent()
        {
            base.SizeToContent();
        }

        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool LeadingZero
        {

            get
            {
                return base.LeadingZero;
            }

            set
            {
                base.LeadingZero = value;
            }
        }

        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Reduce
        {

            get
            {
                return base.Reduce;
            }

            set
            {
                base.Reduce = value;
            }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool TrailingZeros
        {

            get
            {
                return base.TrailingZeros;
            }

            set
            {
                base.TrailingZeros = value;
            }
        }

        /// <summary>
        /// ComAliasName records that this Image corresponds to the COM picture type. Unlike
        /// AddStyle on the style controls, no conversion is done here, because the base property
        /// already takes an Image.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.StdPicture")]
        public override Image Bitmap
        {

            get
            {
                return base.Bitmap;
            }

            set
            {
                base.Bitmap = value;
            }
        }

        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string DisplayString
        {

            get
            {
                return base.DisplayString;
            }

            set
            {
                base.DisplayString = value;
            }
        }

        /// <summary>
        /// The base's int is given an enumeration type here. The getter casts the stored number to
        /// JControlsUnitTypeConstants and the setter casts it back to int, with no check that the
        /// number names a member.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JControlsUnitTypeConstants UnitType
        {

            get
            {
                return (JControlsUnitTypeConstants)(base.UnitType);
            }

            set
            {
                base.UnitType = (int)value;
            }
        }

        /// <summary>
        /// Mode, like the unit properties below, converts between the JControls_ enumeration and
        /// the interop one by numeric value in both directions.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JControls_ReadoutUnitModeConstants Mode
        {

            get
            {
                return (JControls_ReadoutUnitModeConstants)(base.Mode);
            }

            set
            {
                base.Mode = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants)value;
            }
        }

        /// <summary>
        /// Precision is passed through as a short, and this wrapper enforces no range on it.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short Precision
        {

            get
            {
                return base.Precision;
            }

            set
            {
                base.Precision = value;
            }
        }

        /// <summary>
        /// PrimaryUnit, SecondaryUnit and TertiaryUnit share one enumeration and the same
        /// value-preserving casts. A unit added to one enumeration therefore has to be added at the
        /// same number in the other.
        /// </summary>
        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JControls_ReadoutUnitConstants PrimaryUnit
        {

            get
            {
                return (JControls_ReadoutUnitConstants)(base.PrimaryUnit);
            }

            set
            {
                base.PrimaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value;
            }
        }

        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JControls_ReadoutUnitConstants SecondaryUnit
        {

            get
            {
                return (JControls_ReadoutUnitConstants)(base.SecondaryUnit);
            }

            set
            {
                base.SecondaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value;
            }
        }

        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public JControls_ReadoutUnitConstants TertiaryUnit
        {

            get
            {
                return (JControls_ReadoutUnitConstants)(base.TertiaryUnit);
            }

            set
            {
                base.TertiaryUnit = (Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)value;
            }
        }

        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short NumberOfRows
        {

            get
            {
                return base.NumberOfRows;
            }

            set
            {
                base.NumberOfRows = value;
            }
        }

        /// <summary>
        /// AddValue, GetCount, GetValueFromLB and ResetContent all act on the values the base
        /// stores. The int that AddValue returns is the base's own result, not one computed here.
        /// </summary>
        public override int AddValue(double dValue)
        {
            return base.AddValue(dValue);
        }

        public override int GetCount()
        {
            return base.GetCount();
        }

        public override double GetValueFromLB(int nIndex)
        {
            return base.GetValueFromLB(nIndex);
        }

        public override void ResetContent()
        {
            base.ResetContent();
        }

        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short Type
        {

            get
            {
                return base.Type;
            }

            set
            {
                base.Type = value;
            }
        }

        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsMouseActive
        {

            get
            {
                return base.IsMouseActive;
            }

            set
            {
                base.IsMouseActive = value;
            }
        }

        /// <summary>
        /// Denominator is a short passed through unchanged, so a zero or negative value reaches the
        /// base with no check here.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override short Denominator
        {

            get
            {
                return base.Denominator;
            }

            set
            {
                base.Denominator = value;
            }
        }
    }
}
