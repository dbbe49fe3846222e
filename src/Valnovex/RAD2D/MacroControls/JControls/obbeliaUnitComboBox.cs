/*
 * Puts a unit-aware combo box in the forms toolbox by deriving from AxigrUnitComboBox and
 * forwarding each property and method to the base. The base holds the entered value, the list
 * entries and every formatting option, and the wrapper keeps no state. Properties are declared
 * again to attach COM dispatch ids and to keep them out of designer-generated code. Appearance,
 * Mode and the three unit properties cast between this namespace's enumerations and the interop
 * ones by numeric value. The list is filled through AddValue, AddValueInDBUnits, AddCommand,
 * LoadAngleDefaults, LoadDistanceDefaults or LoadScalarDefaults, and read back with GetCount and
 * GetValueFromCB.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.JControls;
using Valnovex.RAD2D.Interop;
namespace Valnovex.RAD2D.MacroControls.JControls
{
    /// <summary>
    /// The toolbox image comes from the embedded resource of this name, found relative to the type.
    /// </summary>
    [ToolboxBitmap(typeof(igrUnitComboBox), "obbeliaUnitComboBox.ICO"), ToolboxItem(true)]
    public class igrUnitComboBox : AxigrUnitComboBox
    {
        public override void AboutBox()
        {
            base.AboutBox();
        }

        public override void AddCommand(string lpText)
        {
            base.AddCommand(lpText);
        }

        /// <summary>
        /// AddValue and AddValueInDBUnits both take a double and return the base's int result
        /// unchanged. Which units each one expects is decided by the base, not here.
        /// </summary>
        public override int AddValue(double dValue)
        {
            return base.AddValue(dValue);
        }

        public override int AddValueInDBUnits(double dValue)
        {
            return base.AddValueInDBUnits(dValue);
        }

        /// <summary>
        /// Declared new because its type differs from the base's, so only references typed as this
        /// class see AppearanceConstants. The casts keep the number and check nothing.
        /// </summary>
        [DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AppearanceConstants Appearance
        {

            get
            {
                return (AppearanceConstants)(base.Appearance);
            }

            set
            {
                base.Appearance = (Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)value;
            }
        }

        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool CaseSensitive
        {

            get
            {
                return base.CaseSensitive;
            }

            set
            {
                base.CaseSensitive = value;
            }
        }

        public override void ClearEditField()
        {
            base.ClearEditField();
        }

        /// <summary>
        /// The index is forwarded without being compared to GetCount, so whatever happens with an
        /// index outside the list is up to the base.
        /// </summary>
        public override int DeleteValue(int nIndex)
        {
            return base.DeleteValue(nIndex);
        }

        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {

            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Browsable(true) keeps Font visible in the property grid, but Hidden means the designer
        /// never writes it into generated code. A font picked there is therefore not saved with the
        /// form and must be set in code. ComAliasName marks the COM font type that this Font maps
        /// to.
        /// </summary>
        [Browsable(true), DispId(-512), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.StdFont")]
        public override System.Drawing.Font Font
        {

            get
            {
                return base.Font;
            }

            set
            {
                base.Font = value;
            }
        }

        public override int GetCount()
        {
            return base.GetCount();
        }

        /// <summary>
        /// Reads the double at nIndex from the base. No bounds check is done here, and GetCount
        /// gives the number of entries.
        /// </summary>
        public override double GetValueFromCB(int nIndex)
        {
            return base.GetValueFromCB(nIndex);
        }

        /// <summary>
        /// Sort only switches the base's setting; this class does no ordering of its own.
        /// </summary>
        [DispId(35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Sort
        {

            get
            {
                return base.Sort;
            }

            set
            {
                base.Sort = value;
            }
        }

        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Each of the three Load methods returns the base's bool, which the wrapper does not
        /// check. The wrapper also does not clear the list first, so any clearing before loading is
        /// up to the caller or the base.
        /// </summary>
        public override bool LoadAngleDefaults()
        {
            return base.LoadAngleDefaults();
        }

        public override bool LoadDistanceDefaults()
        {
            return base.LoadDistanceDefaults();
        }

        public override bool LoadScalarDefaults()
        {
            return base.LoadScalarDefaults();
        }

        /// <summary>
        /// Mode converts by numeric value in both directions, as the unit properties below do.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// This only forwards the flag; neither AddValue nor Value in this class rejects a negative
        /// number.
        /// </summary>
        [DispId(36), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool NoNegativeValues
        {

            get
            {
                return base.NoNegativeValues;
            }

            set
            {
                base.NoNegativeValues = value;
            }
        }

        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// PrimaryUnit, SecondaryUnit and TertiaryUnit share this enumeration and its unchecked
        /// casts, so the two enumerations must keep matching numbers for every unit.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Refresh is forwarded to the base's override, so repainting behaves however the base
        /// provides.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }

        public override void ResetContent()
        {
            base.ResetContent();
        }

        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// SelLength and SelStart are ints forwarded as is, and nothing here ties them to the
        /// length of the current text.
        /// </summary>
        [DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int SelLength
        {

            get
            {
                return base.SelLength;
            }

            set
            {
                base.SelLength = value;
            }
        }

        public override int SelStart
        {

            get
            {
                return base.SelStart;
            }

            set
            {
                base.SelStart = value;
            }
        }

        [DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ShowUnitsOnRightMouseButton
        {

            get
            {
                return base.ShowUnitsOnRightMouseButton;
            }

            set
            {
                base.ShowUnitsOnRightMouseButton = value;
            }
        }

        /// <summary>
        /// Str and CtlText are separate properties with their own dispatch ids. Both strings, null
        /// included, pass to the base unchanged.
        /// </summary>
        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Str
        {

            get
            {
                return base.Str;
            }

            set
            {
                base.Str = value;
            }
        }

        /// <summary>
        /// Style is a plain int with no enumeration wrapper, unlike Appearance and Mode.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int Style
        {

            get
            {
                return base.Style;
            }

            set
            {
                base.Style = value;
            }
        }

        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CtlText
        {

            get
            {
                return base.CtlText;
            }

            set
            {
                base.CtlText = value;
            }
        }

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// UnitType stays a plain int here, unlike on the unit button, which wraps it in
        /// JControlsUnitTypeConstants, so callers pass the numeric unit type themselves.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int UnitType
        {

            get
            {
                return base.UnitType;
            }

            set
            {
                base.UnitType = value;
            }
        }

        /// <summary>
        /// The double passes both ways with no rounding or clamping here; whatever Precision,
        /// Denominator or Reduce change is applied by the base.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double Value
        {

            get
            {
                return base.Value;
            }

            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// ApplicationName, AppProgID and CustomType are strings forwarded unchanged, empty or null
        /// values included, with no validation here.
        /// </summary>
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string ApplicationName
        {

            get
            {
                return base.ApplicationName;
            }

            set
            {
                base.ApplicationName = value;
            }
        }

        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string AppProgID
        {

            get
            {
                return base.AppProgID;
            }

            set
            {
                base.AppProgID = value;
            }
        }

        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CustomType
        {

            get
            {
                return base.CustomType;
            }

            set
            {
                base.CustomType = value;
            }
        }
    }
}
