/*
 * Hosts a COM unit-of-measure button inside a Windows Forms control and exposes its properties,
 * methods and events to .NET code. Every property and method first checks the cached `ocx`
 * interface and then forwards the call to it, converting types only where COM and .NET differ,
 * such as pictures and enums. AxHost fills `ocx` in `AttachInterfaces`, and `CreateSink` then
 * connects a multicaster to the control's event connection point. The COM control calls the
 * multicaster, which builds .NET event-argument objects and calls the parent's internal Raise
 * methods, and those invoke the public events. For the cancellable click, the handler's decision
 * is copied back to COM through a ref parameter, and `DetachSink` later breaks the connection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    /// <summary>
    /// `ClsidAttribute` names the COM class that AxHost instantiates, and `DefaultEvent` makes
    /// `ValueChanged` the event the forms designer wires up on double-click.
    /// </summary>
    [AxHost.ClsidAttribute("{0696318e-7980-49cb-b3bf-75b9f23cbbc5}")]
    [DefaultEvent("ValueChanged")]
    [DesignTimeVisible(true)]
    public class Axsp3dUnitButton : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Stays null until `AttachInterfaces` casts the hosted object successfully. Every member
        /// tests it and throws `InvalidActiveXStateException`, naming itself and the access kind,
        /// so any use before the COM object exists fails with that exception and not a
        /// `NullReferenceException`.
        /// </summary>
        private S2DControlsLib._Dsp3dUnitButton ocx;
        /// <summary>
        /// Created in `CreateSink` and kept for the life of the connection, so the COM control
        /// always has a live sink object to call.
        /// </summary>
        private Axsp3dUnitButtonEventMulticaster eventMulticaster;
        /// <summary>
        /// Holds the event connection made in `CreateSink` so that `DetachSink` can disconnect that
        /// same connection. If `CreateSink` failed, this is still null, and the exception from
        /// `Disconnect` is absorbed by the empty catch.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor only records the CLSID (given here without braces), and AxHost
        /// creates the COM object later. Registering `AboutBox` as the about-box delegate lets the
        /// designer's About command reach the COM control's own dialog.
        /// </summary>
        public Axsp3dUnitButton() : base("0696318e-7980-49cb-b3bf-75b9f23cbbc5")
        {
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Converts between the COM `IPicture` and `System.Drawing.Image` with AxHost's helpers in
        /// both directions. The `DispId` ties the property to the COM dispatch member, and `Hidden`
        /// serialization keeps the designer from writing this value into form initialization code,
        /// as on every property below.
        /// </summary>
        [DispIdAttribute(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("stdole.StdPicture")]
        public virtual System.Drawing.Image Bitmap
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Bitmap",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (System.Drawing.Image)AxHost.GetPictureFromIPicture((object)ocx.Bitmap);
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Bitmap",AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter converts the .NET image to an `IPicture` and casts it to
                // `stdole.StdPicture`, the type the COM interface's setter takes.
                ocx.Bitmap = (stdole.StdPicture)AxHost.GetIPictureFromPicture(value);
            }
        }


        /// <summary>
        /// Same guard-then-forward pattern as `Bitmap`, but no conversion is needed because the COM
        /// member already has a matching .NET type.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsEnabled
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsEnabled;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsEnabled = value;
            }
        }

        [DispIdAttribute(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayString
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayString",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DisplayString;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayString",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DisplayString = value;
            }
        }

        [DispIdAttribute(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CustomAllowed
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CustomAllowed",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CustomAllowed;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CustomAllowed",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CustomAllowed = value;
            }
        }

        /// <summary>
        /// An integer unit category passed straight through. The three unit properties further down
        /// use the `ReadoutUnitConstants` enum and not this int.
        /// </summary>
        [DispIdAttribute(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UnitType
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UnitType",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UnitType;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UnitType",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UnitType = value;
            }
        }

        /// <summary>
        /// The numeric value, as a double, that the button currently holds, read and written
        /// directly on the COM control.
        /// </summary>
        [DispIdAttribute(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double CurrentValue
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentValue",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentValue;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentValue",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentValue = value;
            }
        }

        [DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ButtonType
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonType",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ButtonType;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonType",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ButtonType = value;
            }
        }

        /// <summary>
        /// A short passed unchanged to the COM control. No range check is made here, so any
        /// validation belongs to the COM side.
        /// </summary>
        [DispIdAttribute(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Denominator
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Denominator",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Denominator;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Denominator",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Denominator = value;
            }
        }

        [DispIdAttribute(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DisplayUnits
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayUnits",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DisplayUnits;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisplayUnits",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DisplayUnits = value;
            }
        }

        [DispIdAttribute(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool LeadingZero
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LeadingZero",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LeadingZero;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LeadingZero",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LeadingZero = value;
            }
        }

        /// <summary>
        /// Takes and returns the COM library's `ReadoutUnitModeConstants` enum, so callers pick
        /// from its named values, not raw integers.
        /// </summary>
        [DispIdAttribute(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual S2DControlsLib.ReadoutUnitModeConstants Mode
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (S2DControlsLib.ReadoutUnitModeConstants)ocx.Mode;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Mode = value;
            }
        }

        /// <summary>
        /// Passed through as a short with no clamping in this wrapper. Values the COM control
        /// rejects surface as COM exceptions from the setter.
        /// </summary>
        [DispIdAttribute(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Precision
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Precision",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Precision;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Precision",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Precision = value;
            }
        }

        [DispIdAttribute(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Reduce
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reduce",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Reduce;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reduce",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Reduce = value;
            }
        }

        /// <summary>
        /// `PrimaryUnit`, `SecondaryUnit` and `TertiaryUnit` each map to their own dispatch id but
        /// share the `ReadoutUnitConstants` enum. Each is set independently, with no ordering
        /// between them enforced here.
        /// </summary>
        [DispIdAttribute(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual S2DControlsLib.ReadoutUnitConstants PrimaryUnit
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (S2DControlsLib.ReadoutUnitConstants)ocx.PrimaryUnit;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PrimaryUnit = value;
            }
        }

        [DispIdAttribute(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual S2DControlsLib.ReadoutUnitConstants SecondaryUnit
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (S2DControlsLib.ReadoutUnitConstants)ocx.SecondaryUnit;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SecondaryUnit = value;
            }
        }

        [DispIdAttribute(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual S2DControlsLib.ReadoutUnitConstants TertiaryUnit
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (S2DControlsLib.ReadoutUnitConstants)ocx.TertiaryUnit;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TertiaryUnit = value;
            }
        }

        [DispIdAttribute(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TrailingZeros
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrailingZeros",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TrailingZeros;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TrailingZeros",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TrailingZeros = value;
            }
        }

        /// <summary>
        /// A short row count forwarded to the COM control without adjustment.
        /// </summary>
        [DispIdAttribute(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short NumberOfRows
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NumberOfRows",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberOfRows;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NumberOfRows",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberOfRows = value;
            }
        }

        [DispIdAttribute(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Automatic
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Automatic",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Automatic;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Automatic",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Automatic = value;
            }
        }

        /// <summary>
        /// Forwards to the COM member `Size`. The wrapper uses a different name because `Control`
        /// already has a `Size` property of type `System.Drawing.Size`, and reusing that name here
        /// would hide it.
        /// </summary>
        [DispIdAttribute(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CtlSize
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlSize",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Size;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlSize",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Size = value;
            }
        }

        /// <summary>
        /// A short forwarded to the COM member `Type`. This property is independent of `ButtonType`
        /// and `UnitType`, each of which has its own dispatch id.
        /// </summary>
        [DispIdAttribute(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Type
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Type",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Type;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Type",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Type = value;
            }
        }

        [DispIdAttribute(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsMouseActive
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsMouseActive",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsMouseActive;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsMouseActive",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsMouseActive = value;
            }
        }

        /// <summary>
        /// -520 is the standard OLE dispatch id for the stock Appearance property. The value is
        /// exchanged as the COM library's `AppearanceConstants` enum.
        /// </summary>
        [DispIdAttribute(-520)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual S2DControlsLib.AppearanceConstants Appearance
        {
            get
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance",AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (S2DControlsLib.AppearanceConstants)ocx.Appearance;
            }
            set
            {
                if(ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance",AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = value;
            }
        }

        /// <summary>
        /// Named `ClickEvent` because `Control` already declares a `Click` event. The multicaster
        /// raises this event when the COM control fires its own `Click`.
        /// </summary>
        public event System.EventHandler ClickEvent;
        /// <summary>
        /// A cancellable click. A handler can set `bCancel` on the argument object to true, and the
        /// multicaster then passes that value back to the COM control.
        /// </summary>
        public event _Dsp3dUnitButtonEvents_CClickEventHandler CClick;
        /// <summary>
        /// Raised when the COM control reports a new value. The argument carries the value as a
        /// double.
        /// </summary>
        public event _Dsp3dUnitButtonEvents_ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Forwards directly, with the same null guard as the properties, and returns nothing.
        /// </summary>
        public virtual void SizeToContent()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SizeToContent",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SizeToContent();
        }

        public virtual void ResetContent()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResetContent",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResetContent();
        }

        /// <summary>
        /// `AddValue`, `DeleteValue`, `GetCount` and `GetValueFromLB` work on the control's list of
        /// values and return the COM results unchanged. Neither the meaning of the returned ints
        /// nor the base of the index is interpreted or checked here.
        /// </summary>
        public virtual int AddValue(double dValue)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddValue",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AddValue(dValue);
        }

        /// <summary>
        /// Passes `nIndex` through without a bounds check, so the COM control alone decides what
        /// happens for an index that is out of range.
        /// </summary>
        public virtual int DeleteValue(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteValue",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteValue(nIndex);
        }

        public virtual int GetCount()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCount",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCount();
        }

        /// <summary>
        /// Reads the double stored at `nIndex` in the COM control's list, with no index check in
        /// this wrapper.
        /// </summary>
        public virtual double GetValueFromLB(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetValueFromLB",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetValueFromLB(nIndex);
        }

        /// <summary>
        /// Reached both from code and from the designer through the delegate registered in the
        /// constructor. Both paths need `ocx` to be set.
        /// </summary>
        public virtual void AboutBox()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox",AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. It creates the multicaster and advises it
        /// on the `_Dsp3dUnitButtonEvents` connection point of `ocx`. If `ocx` is null or the
        /// connection fails, the empty catch leaves the control usable but with no events raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new Axsp3dUnitButtonEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster,typeof(S2DControlsLib._Dsp3dUnitButtonEvents));
            }
            catch
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control is torn down, and disconnecting stops COM from
        /// calling the multicaster. Any failure, including a null cookie, is absorbed by the empty
        /// catch.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// `GetOcx` returns the underlying COM object, which is cast to the dispatch interface that
        /// all members use. If the cast throws, the catch leaves `ocx` null, and later member calls
        /// raise `InvalidActiveXStateException`.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (S2DControlsLib._Dsp3dUnitButton)GetOcx();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Internal so that only code in this assembly, in practice the multicaster, can raise the
        /// event. The null check skips the call when no handler is attached.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            if(ClickEvent != null) ClickEvent(sender,e);
        }

        /// <summary>
        /// Passes the same argument object to every handler in the chain, so each handler sees any
        /// change an earlier one made to `bCancel`.
        /// </summary>
        internal void RaiseOnCClick(object sender, _Dsp3dUnitButtonEvents_CClickEvent e)
        {
            if(CClick != null) CClick(sender,e);
        }

        internal void RaiseOnValueChanged(object sender, _Dsp3dUnitButtonEvents_ValueChangedEvent e)
        {
            if(ValueChanged != null) ValueChanged(sender,e);
        }
    }

    /// <summary>
    /// Event data for `CClick`. `bCancel` is a public writable field because handlers change it and
    /// the multicaster reads it back afterward.
    /// </summary>
    public class _Dsp3dUnitButtonEvents_CClickEvent
    {
        public  bool bCancel;
        
        public _Dsp3dUnitButtonEvents_CClickEvent(bool bCancel)
        {
                    this.bCancel=bCancel;
        }
    }

    /// <summary>
    /// Event data for `ValueChanged`. It carries the value the COM control reported, and nothing
    /// reads it back after the handlers run.
    /// </summary>
    public class _Dsp3dUnitButtonEvents_ValueChangedEvent
    {
        public  double  newValue;
        
        public _Dsp3dUnitButtonEvents_ValueChangedEvent(double  newValue)
        {
                    this.newValue=newValue;
        }
    }

    /// <summary>
    /// `ClassInterfaceType.None` stops COM interop from generating a class interface, so COM sees
    /// this object only through the `_Dsp3dUnitButtonEvents` interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Axsp3dUnitButtonEventMulticaster: S2DControlsLib._Dsp3dUnitButtonEvents
    {
        /// <summary>
        /// The wrapper whose Raise methods receive every callback. It is also passed as the sender,
        /// so handlers see the wrapper and not this object.
        /// </summary>
        Axsp3dUnitButton parent;

        public Axsp3dUnitButtonEventMulticaster(Axsp3dUnitButton parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// COM calls this with no arguments, so an empty `EventArgs` is built for the .NET
        /// handlers.
        /// </summary>
        public virtual void Click()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClickEvent(parent,e);
        }

        /// <summary>
        /// Wraps the by-reference flag in a mutable object, runs the handlers, then writes the
        /// result back. Suppose COM passes false and a handler sets `e.bCancel` to true: the
        /// assignment after the raise stores true in `bCancel`, and COM sees the click cancelled.
        /// Without that write-back, the handler's choice would be lost.
        /// </summary>
        public virtual void CClick(ref bool bCancel)
        {
            _Dsp3dUnitButtonEvents_CClickEvent e = new _Dsp3dUnitButtonEvents_CClickEvent(bCancel);
            parent.RaiseOnCClick(parent,e);
            bCancel = e.bCancel;

        }

        /// <summary>
        /// One-way notification: the new value is copied into the argument object, and any change a
        /// handler makes to `e.newValue` never reaches the COM control.
        /// </summary>
        public virtual void ValueChanged(double newValue)
        {
            _Dsp3dUnitButtonEvents_ValueChangedEvent e = new _Dsp3dUnitButtonEvents_ValueChangedEvent(newValue);
            parent.RaiseOnValueChanged(parent,e);
        }
    }
}
