/*
 * Embeds a COM unit-button control in a Windows Forms host and maps its typed interface onto .NET
 * properties, methods and events. AxHost creates the control from the class id given to the base
 * constructor. AttachInterfaces then stores the control's interface in ocx, and CreateSink
 * connects an AxigrUnitButtonEventMulticaster to the control's event interface. Every property and
 * method reads or writes through ocx and throws InvalidActiveXStateException while ocx is null, so
 * callers must wait until the control has been created. Events flow the other way: the control
 * calls the sink, the sink builds an arguments object and calls the wrapper's internal Raise
 * methods, and those invoke the delegates the form added. For CClick the sink also copies the
 * cancel flag back to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{

    /// <summary>
    ///Wrapper class for the ActiveX control _AlraraUnitButton.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignTimeVisible(true)]
    [DefaultEvent("ValueChanged")]
    [ClsidAttribute("{0f3d1d56-b8e9-11d6-814a-0050dac52f62}")]
    public abstract class AxigrUnitButton : AxHost
    {
        
        /// <summary>
        /// Typed interface of the embedded control, set only by AttachInterfaces. Every member
        /// below tests it first, so a call made before the control exists fails with
        /// InvalidActiveXStateException rather than a null reference.
        /// </summary>
        private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButton ocx = null;
        
        /// <summary>
        /// Sink object the control calls back into, created in CreateSink; holding it in this field
        /// keeps a reference to it for as long as the wrapper lives.
        /// </summary>
        private AxigrUnitButtonEventMulticaster eventMulticaster = null;
        
        /// <summary>
        /// Connection between the sink and the control's event interface, made in CreateSink and
        /// broken through Disconnect in DetachSink; it stays null if CreateSink fails.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// Handlers added through ClickEvent, combined into one delegate; it is null while no
        /// handler is attached, which is why RaiseOnClickEvent tests it before calling.
        /// </summary>
        EventHandler onClickEventDelegate = null;

        /// <summary>
        /// Handlers for CClick here and for ValueChanged below, kept the same way as the click
        /// handlers and equally null when empty.
        /// </summary>
        _AlraraUnitButtonEvents_CClickEventHandler onCClickEventDelegate = null;

        _AlraraUnitButtonEvents_ValueChangedEventHandler onValueChangedEventDelegate = null;
        
        /// <summary>
        /// Passes the control's class id to AxHost, which creates the control from it later rather
        /// than in this constructor, so ocx is still null when construction ends. Registering
        /// AboutBox lets AxHost show the control's about box on request, and the class is abstract,
        /// so only a derived type can be created.
        /// </summary>
        public AxigrUnitButton() :
                base("0f3d1d56-b8e9-11d6-814a-0050dac52f62")
        {
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Converts between the control's OLE picture and a .NET Image in both directions with
        /// AxHost helpers. DesignerSerializationVisibility.Hidden, used on every property here,
        /// keeps the form designer from writing code for it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        [ComAliasName("stdole.StdPicture")]
        public virtual System.Drawing.Image Bitmap
        {
            get
            {
                // This null guard repeats in every getter, setter and method below. The exception
                // names the member and whether it was a get, set or call, which shows a caller
                // exactly which access came too early.
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Bitmap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(ocx.Bitmap);
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Bitmap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetIPictureFromPicture yields an OLE picture object, which is cast to StdPicture
                // because that is the type the control's Bitmap property takes.
                ocx.Bitmap = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// A property of the inner control, distinct from the inherited Control.Enabled of the
        /// host; nothing in this wrapper links the two.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool IsEnabled
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsEnabled;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsEnabled = value;
            }
        }
        
        /// <summary>
        /// Text passes through with no conversion in this wrapper, so any parsing or formatting is
        /// the control's own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual string DisplayString
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DisplayString;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayString", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DisplayString = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual bool CustomAllowed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CustomAllowed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CustomAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CustomAllowed = value;
            }
        }
        
        /// <summary>
        /// Plain int pass-through; this wrapper checks no range, so any validation is left to the
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual int UnitType
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UnitType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UnitType;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UnitType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UnitType = value;
            }
        }
        
        /// <summary>
        /// Reading and writing go straight to the control; whether a write raises ValueChanged is
        /// up to the control, since nothing here raises it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual double CurrentValue
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentValue;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentValue = value;
            }
        }
        
        /// <summary>
        /// Short values sent to the control can only lie between -32768 and 32767; no further check
        /// is made here, and the same holds for the other short properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual short ButtonType
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ButtonType;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ButtonType = value;
            }
        }
        
        /// <summary>
        /// Passed unchanged; this wrapper does no arithmetic with it, so a zero or negative value
        /// reaches the control as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual short Denominator
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Denominator", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Denominator;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Denominator", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Denominator = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool DisplayUnits
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayUnits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DisplayUnits;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayUnits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DisplayUnits = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual bool LeadingZero
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LeadingZero", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LeadingZero;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LeadingZero", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LeadingZero = value;
            }
        }
        
        /// <summary>
        /// Enum-typed properties pass the interop enumeration through without checking it, so any
        /// integer cast to the enum reaches the control as is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants Mode
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants)(ocx.Mode));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Mode = ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants)(value));
            }
        }
        
        /// <summary>
        /// Forwarded as given; how the control uses it when formatting the value is outside this
        /// wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual short Precision
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Precision", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Precision;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Precision", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Precision = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual bool Reduce
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Reduce", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Reduce;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Reduce", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Reduce = value;
            }
        }
        
        /// <summary>
        /// The primary, secondary and tertiary unit slots each take a ReadoutUnitConstants value on
        /// their own; this wrapper keeps no link or ordering between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants PrimaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(ocx.PrimaryUnit));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PrimaryUnit = ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(value));
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants SecondaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(ocx.SecondaryUnit));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SecondaryUnit = ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(value));
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants TertiaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(ocx.TertiaryUnit));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TertiaryUnit = ((Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants)(value));
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual bool TrailingZeros
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrailingZeros", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TrailingZeros;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrailingZeros", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TrailingZeros = value;
            }
        }
        
        /// <summary>
        /// Forwarded unchanged, like the other short-valued settings, with no check against the
        /// number of values held in the list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual short NumberOfRows
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NumberOfRows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberOfRows;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NumberOfRows", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberOfRows = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual bool Automatic
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Automatic", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Automatic;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Automatic", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Automatic = value;
            }
        }
        
        /// <summary>
        /// Exposes the control's Size member under another name; a property named Size here would
        /// hide the inherited Control.Size that the form uses for layout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual short CtlSize
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Size;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Size = value;
            }
        }
        
        /// <summary>
        /// Short pass-through to the control's Type member; no mapping between values is done here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual short Type
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Type", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Type;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Type", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Type = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual bool IsMouseActive
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsMouseActive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsMouseActive;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsMouseActive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsMouseActive = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual bool ClassicIcons
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ClassicIcons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ClassicIcons;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ClassicIcons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ClassicIcons = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual bool ColorIcons
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorIcons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ColorIcons;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorIcons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ColorIcons = value;
            }
        }
        
        /// <summary>
        /// Unlike the others this property has a negative DispId. The DispId values tie each
        /// wrapper property to the matching member of the control's dispatch interface, so they
        /// should be left unchanged when this code is edited.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-520)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)(ocx.Appearance));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = ((Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants)(value));
            }
        }

        /// <summary>
        /// Occurs when button is activate
        /// </summary>            
        public event EventHandler ClickEvent
        {
            // Custom accessors store handlers in onClickEventDelegate, which the sink reaches
            // through RaiseOnClickEvent. The event is named ClickEvent because a member named
            // Click would hide the inherited Control.Click.
            add {
                onClickEventDelegate += value;
            }
            remove {
                onClickEventDelegate -= value;
            }
        }

        /// <summary>
        /// Occurs on a click that can be cancelled
        /// </summary>            
        public event _AlraraUnitButtonEvents_CClickEventHandler CClick
        {
            // Handlers may set e.bCancel; after they all run, the sink copies the final value back
            // to the control.
            add {
                onCClickEventDelegate += value;
            }
            remove {
                onCClickEventDelegate -= value;
            }
        }

        /// <summary>
        /// Occurs when the value is changed
        /// </summary>            
        public event _AlraraUnitButtonEvents_ValueChangedEventHandler ValueChanged
        {
            // Handlers read the control's reported value from e.newValue. Subscribing before the
            // control exists is allowed, because these accessors never touch ocx.
            add {
                onValueChangedEventDelegate += value;
            }
            remove {
                onValueChangedEventDelegate -= value;
            }
        }
        
        /// <summary>
        /// Allows the user to access AboutBox.
        /// </summary>
        public virtual void AboutBox()
        {
            // Also reached through the delegate registered in the constructor, so that path hits
            // the same guard when no control exists yet.
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Sizes the control to its content
        /// </summary>
        public virtual void SizeToContent()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SizeToContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Asks the control to resize itself; the host's own Size is not changed by this
            // wrapper.
            ocx.SizeToContent();
        }
        
        /// <summary>
        /// Removes all items from the list.
        /// </summary>
        public virtual void ResetContent()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Empties the control's list; GetCount afterwards reports whatever the control then
            // holds.
            ocx.ResetContent();
        }
        
        /// <summary>
        /// Add a new value to the list.
        /// </summary>
        public virtual int AddValue(double dValue)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the int the control reports for the addition unchanged; its meaning is
            // defined by the control.
            return ocx.AddValue(dValue);
        }
        
        /// <summary>
        /// Delete an existing value from the list
        /// </summary>
        public virtual int DeleteValue(int nIndex)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The index is passed unchecked, so handling of an out-of-range index and the meaning
            // of the returned int are left to the control.
            return ocx.DeleteValue(nIndex);
        }
        
        /// <summary>
        /// Get the number of values in the list.
        /// </summary>
        public virtual int GetCount()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // GetCount together with GetValueFromLB lets a caller read the whole list back one
            // value at a time.
            return ocx.GetCount();
        }
        
        /// <summary>
        /// Get the value at the index ‘nIndex’
        /// </summary>
        public virtual double GetValueFromLB(int nIndex)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetValueFromLB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's result is converted to double before it is returned.
            double returnValue = ((double)(ocx.GetValueFromLB(nIndex)));
            return returnValue;
        }
        
        /// <summary>
        /// Runs once the control exists and relies on ocx having been set by AttachInterfaces. The
        /// ConnectionPointCookie subscribes the multicaster to the control's _AlraraUnitButtonEvents
        /// interface. Any exception is absorbed, which leaves cookie null, and then no control
        /// event ever reaches the form's handlers.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the Listener (to handle events) object
            try
            {
                this.eventMulticaster = new AxigrUnitButtonEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButtonEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Breaks the connection made in CreateSink so the control stops calling into the sink.
        /// Exceptions are absorbed, including the null reference when no cookie was made, so
        /// teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// GetOcx returns the created control's object, and the cast asks it for the
        /// _AlraraUnitButton interface. If the cast fails, the exception is absorbed and ocx stays
        /// null, so every property and method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Retrieving the CCW (interface) pointer from inner ActiveX Control
            try
            {
                this.ocx = ((Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButton)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        ///Raises the OnClickEvent event.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            // Called only by the multicaster; the null test skips the call when no form handler is
            // attached, which is the normal state before any subscription.
            if ((this.onClickEventDelegate != null))
            {
                this.onClickEventDelegate(sender, e);
            }
        }

        /// <summary>
        ///Raises the OnCClickEvent event.
        /// </summary>
        internal void RaiseOnCClick(object sender, _AlraraUnitButtonEvents_CClickEvent e)
        {
            // All handlers get the same arguments object, so a handler sees, and may overwrite, a
            // bCancel set by one attached before it.
            if ((this.onCClickEventDelegate != null))
            {
                this.onCClickEventDelegate(sender, e);
            }
        }

        /// <summary>
        ///Raises the OnValueChangedEvent event.
        /// </summary>
        internal void RaiseOnValueChanged(object sender, _AlraraUnitButtonEvents_ValueChangedEvent e)
        {
            // The sender passed in is the wrapper itself, so handlers can cast it to
            // AxigrUnitButton to read other properties.
            if ((this.onValueChangedEventDelegate != null))
            {
                this.onValueChangedEventDelegate(sender, e);
            }
        }
    }

    /// <summary>
    ///Handler for CClick events.
    /// </summary>
    public delegate void _AlraraUnitButtonEvents_CClickEventHandler(object sender, _AlraraUnitButtonEvents_CClickEvent e);

    /// <summary>
    ///Handler for ValueChanged events.
    /// </summary>
    public delegate void _AlraraUnitButtonEvents_ValueChangedEventHandler(object sender, _AlraraUnitButtonEvents_ValueChangedEvent e);

    /// <summary>
    /// Event arguments class for _AlraraUnitButtonEventHandler events.
    /// </summary>
    public class _AlraraUnitButtonEvents_CClickEvent
    {

        /// <summary>
        /// The incoming flag is stored in a public field; handlers write that field and the sink
        /// reads it back after raising.
        /// </summary>
        public _AlraraUnitButtonEvents_CClickEvent(bool bCancel)
        {
            this.bCancel = bCancel;
        }

        /// <summary>
        ///Indicates whether to cancel the event
        /// </summary>
        public bool bCancel;
    }

    /// <summary>
    /// Event arguments class for _AlraraUnitButtonEventHandler events.
    /// </summary>
    public class _AlraraUnitButtonEvents_ValueChangedEvent
    {

        /// <summary>
        /// Carries the value the control passed to ValueChanged; changing newValue in a handler has
        /// no effect on the control, because the sink never reads it back.
        /// </summary>
        public _AlraraUnitButtonEvents_ValueChangedEvent(double newValue)
        {
            this.newValue = newValue;
        }

        /// <summary>
        ///newValue
        /// </summary>
        public double newValue;
    }

    /// <summary>
    ///Event sink that forwards the control's events to the wrapper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    class AxigrUnitButtonEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButtonEvents
    {
        
        /// <summary>
        /// Wrapper that receives the forwarded events, set once by the constructor; every callback
        /// below passes it on as the sender.
        /// </summary>
        private AxigrUnitButton parent;
        
        public AxigrUnitButtonEventMulticaster(AxigrUnitButton parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// The control calls this with no arguments, so a fresh empty EventArgs is made for the
        /// handlers.
        /// </summary>
        public virtual void Click()
        {
            System.EventArgs eClick = new System.EventArgs();
            this.parent.RaiseOnClickEvent(parent, eClick);
        }
        
        /// <summary>
        /// Example: the control passes false, a handler sets e.bCancel to true, and the assignment
        /// below returns true through the ref parameter, so the control sees a cancel. With no
        /// handlers the incoming value goes back unchanged.
        /// </summary>
        public virtual void CClick(ref bool bCancel)
        {
            _AlraraUnitButtonEvents_CClickEvent eCClick = new _AlraraUnitButtonEvents_CClickEvent(bCancel);
            this.parent.RaiseOnCClick(parent, eCClick);
            // Without this copy back, a handler's cancel would stay in the arguments object and
            // never reach the control.
            bCancel= eCClick.bCancel;
        }
        
        /// <summary>
        /// Wraps the reported value in an arguments object and forwards it; nothing is returned to
        /// the control from this callback.
        /// </summary>
        public virtual void ValueChanged(double newValue)
        {
            _AlraraUnitButtonEvents_ValueChangedEvent eValueChanged = new _AlraraUnitButtonEvents_ValueChangedEvent(newValue);
            this.parent.RaiseOnValueChanged(parent, eValueChanged);
        }
    }
}
