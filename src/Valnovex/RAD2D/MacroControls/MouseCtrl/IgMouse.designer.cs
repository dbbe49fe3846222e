using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using I2DMsCtl = Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl;

namespace Valnovex.RAD2D.MacroControls.MouseCtrl
{
    [ToolboxItem(true), ToolboxBitmap(typeof(IgMouse), "IgMouse.ICO")]
    public class IgMouse : AxigMouse
    {
        [DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DynamicsModeConstants DynamicsMode
        {
            get
            {
                return (DynamicsModeConstants)base.DynamicsMode;
            }
            set
            {
                base.DynamicsMode = (I2DMsCtl.DynamicsModeConstants)value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineStyleConstants DynamicsLineStyle
        {
            get
            {
                return (DynamicsLineStyleConstants)base.DynamicsLineStyle;
            }
            set
            {
                base.DynamicsLineStyle = (I2DMsCtl.DynamicsLineStyleConstants)value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineStyleConstants DynamicsSecondaryLineStyle
        {
            get
            {
                return (DynamicsLineStyleConstants)base.DynamicsSecondaryLineStyle;
            }
            set
            {
                base.DynamicsSecondaryLineStyle = (I2DMsCtl.DynamicsLineStyleConstants)value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineWeightConstants DynamicsSecondaryLineWeight
        {
            get
            {
                return (DynamicsLineWeightConstants)base.DynamicsSecondaryLineWeight;
            }
            set
            {
                base.DynamicsSecondaryLineWeight = (I2DMsCtl.DynamicsLineWeightConstants)value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineWeightConstants DynamicsLineWeight
        {
            get
            {
                return (DynamicsLineWeightConstants)base.DynamicsLineWeight;
            }
            set
            {
                base.DynamicsLineWeight = (I2DMsCtl.DynamicsLineWeightConstants)value;
            }
        }
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateFenceModeConstants FenceLocateMode
        {
            get
            {
                return (LocateFenceModeConstants)base.FenceLocateMode;
            }
            set
            {
                base.FenceLocateMode = (I2DMsCtl.LocateFenceModeConstants)value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastDownEventButton
        {
            get
            {
                return GetMouseKey(base.LastDownEventButton);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastDownEventShift
        {
            get
            {
                return GetModifierKey(base.LastDownEventShift);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public EventTypeConstants LastEventType
        {
            get
            {
                return (EventTypeConstants)base.LastEventType;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastMoveEventButton
        {
            get
            {
                return GetMouseKey(base.LastMoveEventButton);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastUpEventButton
        {
            get
            {
                return GetMouseKey(base.LastUpEventButton);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastUpEventShift
        {
            get
            {
                return GetModifierKey(base.LastUpEventShift);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public System.Windows.Forms.Keys LastMoveEventShift
        {
            get
            {
                return GetModifierKey(base.LastMoveEventShift);
            }
        }
        [DispId(52), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants LocateGraphicOnMouseMove
        {
            get
            {
                return (EnableDisableConstants)base.LocateGraphicOnMouseMove;
            }
            set
            {
                base.LocateGraphicOnMouseMove = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateMethodConstants LocateMethod
        {
            get
            {
                return (LocateMethodConstants)base.LocateMethod;
            }
            set
            {
                base.LocateMethod = (I2DMsCtl.LocateMethodConstants)value;
            }
        }
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateModeConstants LocateMode
        {
            get
            {
                return (LocateModeConstants)base.LocateMode;
            }
            set
            {
                base.LocateMode = (I2DMsCtl.LocateModeConstants)value;
            }
        }
        [DispId(51), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants ModifyCommandEvents
        {
            get
            {
                return (EnableDisableConstants)base.ModifyCommandEvents;
            }
            set
            {
                base.ModifyCommandEvents = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(53), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MousePan
        {
            get
            {
                return (EnableDisableConstants)base.MousePan;
            }
            set
            {
                base.MousePan = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MousePointerConstants MousePointer
        {
            get
            {
                return (MousePointerConstants)base.MousePointer;
            }
            set
            {
                base.MousePointer = (I2DMsCtl.MousePointerConstants)value;
            }
        }
        [DispId(50), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MouseWheelEvents
        {
            get
            {
                return (EnableDisableConstants)base.MouseWheelEvents;
            }
            set
            {
                base.MouseWheelEvents = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MoveLocateValidationEvents
        {
            get
            {
                return (EnableDisableConstants)base.MoveLocateValidationEvents;
            }
            set
            {
                base.MoveLocateValidationEvents = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(49), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants PauseLocateValidationEvents
        {
            get
            {
                return (EnableDisableConstants)base.PauseLocateValidationEvents;
            }
            set
            {
                base.PauseLocateValidationEvents = (I2DMsCtl.EnableDisableConstants)value;
            }
        }
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScaleModeConstants ScaleMode
        {
            get
            {
                return (ScaleModeConstants)base.ScaleMode;
            }
            set
            {
                base.ScaleMode = (I2DMsCtl.ScaleModeConstants)value;
            }
        }
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WindowTypesConstants WindowTypes
        {
            get
            {
                return (WindowTypesConstants)base.WindowTypes;
            }
            set
            {
                base.WindowTypes = (I2DMsCtl.WindowTypesConstants)value;
            }
        }
        public void AddToLocateFilter(LocateFilterConstants filter)
        {
            base.AddToLocateFilter(filter);
        }
        public void AddToLocateFilter(string filterCLSID)
        {
            base.AddToLocateFilter(filterCLSID);
        }
        internal static Keys GetMouseKey(int mb)
        {
            var retKeys = (Keys)mb;
            return retKeys;
        }
        internal static Keys GetModifierKey(int modifierkey)
        {
            var retKeys = (Keys.None);
            if ((modifierkey & 1) == 1)
            {
                retKeys |= (Keys.Shift);
            }
            if ((modifierkey & 2) == 2)
            {
                retKeys |= (Keys.Control);
            }
            if ((modifierkey & 4) == 4)
            {
                retKeys |= (Keys.Alt);
            }
            return retKeys;
        }
    }
}
