using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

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
                return base.DynamicsMode;
            }
            set
            {
                base.DynamicsMode = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineStyleConstants DynamicsLineStyle
        {
            get
            {
                return base.DynamicsLineStyle;
            }
            set
            {
                base.DynamicsLineStyle = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineStyleConstants DynamicsSecondaryLineStyle
        {
            get
            {
                return base.DynamicsSecondaryLineStyle;
            }
            set
            {
                base.DynamicsSecondaryLineStyle = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineWeightConstants DynamicsSecondaryLineWeight
        {
            get
            {
                return base.DynamicsSecondaryLineWeight;
            }
            set
            {
                base.DynamicsSecondaryLineWeight = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public DynamicsLineWeightConstants DynamicsLineWeight
        {
            get
            {
                return base.DynamicsLineWeight;
            }
            set
            {
                base.DynamicsLineWeight = value;
            }
        }
        [DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateFenceModeConstants FenceLocateMode
        {
            get
            {
                return base.FenceLocateMode;
            }
            set
            {
                base.FenceLocateMode = value;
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
                return base.LastEventType;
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
                return base.LocateGraphicOnMouseMove;
            }
            set
            {
                base.LocateGraphicOnMouseMove = value;
            }
        }
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateMethodConstants LocateMethod
        {
            get
            {
                return base.LocateMethod;
            }
            set
            {
                base.LocateMethod = value;
            }
        }
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocateModeConstants LocateMode
        {
            get
            {
                return base.LocateMode;
            }
            set
            {
                base.LocateMode = value;
            }
        }
        [DispId(51), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants ModifyCommandEvents
        {
            get
            {
                return base.ModifyCommandEvents;
            }
            set
            {
                base.ModifyCommandEvents = value;
            }
        }
        [DispId(53), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MousePan
        {
            get
            {
                return base.MousePan;
            }
            set
            {
                base.MousePan = value;
            }
        }
        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MousePointerConstants MousePointer
        {
            get
            {
                return base.MousePointer;
            }
            set
            {
                base.MousePointer = value;
            }
        }
        [DispId(50), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MouseWheelEvents
        {
            get
            {
                return base.MouseWheelEvents;
            }
            set
            {
                base.MouseWheelEvents = value;
            }
        }
        [DispId(48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants MoveLocateValidationEvents
        {
            get
            {
                return base.MoveLocateValidationEvents;
            }
            set
            {
                base.MoveLocateValidationEvents = value;
            }
        }
        [DispId(49), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnableDisableConstants PauseLocateValidationEvents
        {
            get
            {
                return base.PauseLocateValidationEvents;
            }
            set
            {
                base.PauseLocateValidationEvents = value;
            }
        }
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScaleModeConstants ScaleMode
        {
            get
            {
                return base.ScaleMode;
            }
            set
            {
                base.ScaleMode = value;
            }
        }
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WindowTypesConstants WindowTypes
        {
            get
            {
                return base.WindowTypes;
            }
            set
            {
                base.WindowTypes = value;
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
