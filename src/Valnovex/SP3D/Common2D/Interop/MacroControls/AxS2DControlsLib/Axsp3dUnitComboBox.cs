/*
 * Hosts an ActiveX unit combo box inside Windows Forms and forwards its properties, methods and
 * events across COM. When AxHost creates the control, AttachInterfaces casts the underlying object
 * to its dispatch interface and stores it in ocx. CreateSink then connects a multicaster object to
 * the control's event connection point. Every property and method except Font reads ocx and throws
 * InvalidActiveXStateException while it is null, so none can be used before the control exists or
 * after that cast fails. Incoming COM events enter the multicaster, which wraps their arguments
 * and calls the wrapper's internal Raise methods; these invoke the delegates stored by the
 * lock-free event accessors.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Wraps one ActiveX instance. The attribute and the constructor carry the same class ID, and
    /// the base class creates the control from the constructor's copy. DefaultEvent makes the
    /// designer wire ValueChanged when the control is double-clicked.
    /// </summary>
    [AxHost.ClsidAttribute("{23a3ba9a-3e9e-496c-b733-b3872f0ace34}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("ValueChanged")]
    public class Axsp3dUnitComboBox : AxHost
    {
        /// <summary>
        /// Dispatch interface of the hosted control. It is null until AttachInterfaces succeeds,
        /// and every member below except Font checks it before use.
        /// </summary>
        private global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitComboBox ocx;

        /// <summary>
        /// Created in CreateSink and handed to the connection point; it turns each COM event into a
        /// call on this wrapper.
        /// </summary>
        private Axsp3dUnitComboBoxEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection to the control's event interface, made in CreateSink and broken in
        /// DetachSink. It stays null if connecting throws.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// Combined delegate of all ValueChanged subscribers. Only the compare-exchange loops in
        /// the event accessor replace it, and RaiseOnValueChanged reads it.
        /// </summary>
        private _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler valueChangedHandler;

        /// <summary>
        /// Combined ValueCleared subscribers, updated and read the same way as valueChangedHandler.
        /// </summary>
        private EventHandler valueClearedHandler;

        /// <summary>
        /// Combined Command subscribers, updated and read the same way as valueChangedHandler.
        /// </summary>
        private _Dsp3dUnitComboBoxEvents_CommandEventHandler commandHandler;

        /// <summary>
        /// Passes the class ID to AxHost, which uses it to create the ActiveX instance.
        /// </summary>
        public Axsp3dUnitComboBox()
            :
                base("23a3ba9a-3e9e-496c-b733-b3872f0ace34")
        {
            // Registers AboutBox so the base class can show the control's about box. AboutBox
            // itself throws if ocx is still null.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// A null-checked pass-through: the getter and setter go straight to ocx and throw
        /// InvalidActiveXStateException, tagged as a property get or set, while ocx is null. Hidden
        /// keeps the designer from writing the value into the form's InitializeComponent code, so
        /// any value has to be set in code after the control exists.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Style
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Style;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Style = value;
            }
        }

        /// <summary>
        /// Same null-checked pass-through as Style. The integer reaches the control as is, with no
        /// range check here.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Primary, secondary and tertiary units are three separate values, each forwarded
        /// unchanged. This wrapper does not check them against UnitType or against each other.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitConstants PrimaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PrimaryUnit;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrimaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PrimaryUnit = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged, like PrimaryUnit.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitConstants SecondaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SecondaryUnit;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SecondaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SecondaryUnit = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged, like PrimaryUnit.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitConstants TertiaryUnit
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TertiaryUnit;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TertiaryUnit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TertiaryUnit = value;
            }
        }

        /// <summary>
        /// Forwarded flag; no text matching happens in this wrapper, so its whole effect lies
        /// inside the control.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CaseSensitive
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CaseSensitive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaseSensitive;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CaseSensitive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaseSensitive = value;
            }
        }

        /// <summary>
        /// Forwards the mode value unchanged in both directions.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitModeConstants Mode
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mode;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Mode = value;
            }
        }

        /// <summary>
        /// A short passed straight through. A negative or large number is not rejected here;
        /// whatever the control does with it applies.
        /// </summary>
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Passed straight through with no check for zero or negative values; any such handling is
        /// the control's.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Unlike the other properties, Font never throws for a missing control. Before ocx exists,
        /// or while PropsValid reports the stored properties are not yet usable, the getter returns
        /// the Font kept by the base Control.
        /// </summary>
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(-512)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public override Font Font
        {
            get
            {
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    // Converts the control's COM font to a System.Drawing Font on every read, so
                    // the result reflects the control's current font.
                    return ((Font)(AxHost.GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set
            {
                // Stores the font on the base Control first, so the value is kept even while ocx
                // is null and the fallback above can read it back.
                base.Font = value;
                if ((this.ocx != null))
                {
                    // Converted to a COM font and pushed to the control only when ocx is non-null.
                    this.ocx.Font = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
                }
            }
        }

        /// <summary>
        /// Forwarded unchanged, with the same null check as the other pass-through properties.
        /// </summary>
        [DispId(-520)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.AppearanceConstants Appearance
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Appearance;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Appearance = value;
            }
        }

        /// <summary>
        /// Reduce, LeadingZero and TrailingZeros are plain boolean pass-throughs. Changing one
        /// makes a single COM property call and does not call Refresh here.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Boolean pass-through, as with Reduce.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Boolean pass-through, as with Reduce.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Reads and writes the control's number directly through COM. Any ValueChanged
        /// notification that follows comes back from the control through the sink, not from this
        /// setter.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Value
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Value;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Value", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Value = value;
            }
        }

        /// <summary>
        /// Boolean pass-through to the control.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Boolean pass-through to the control.
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Maps to the control's own Enabled property under a separate name. It is independent of
        /// the Control.Enabled this wrapper inherits, and setting one does not change the other
        /// here.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlEnabled
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Enabled;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Enabled = value;
            }
        }

        /// <summary>
        /// Boolean pass-through to the control.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowUnitsOnRightMouseButton
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowUnitsOnRightMouseButton;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowUnitsOnRightMouseButton = value;
            }
        }

        /// <summary>
        /// Reads and writes the control's Text through the dispatch interface rather than
        /// Control.Text, which this wrapper inherits and does not override.
        /// </summary>
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CtlText
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Text;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Text = value;
            }
        }

        /// <summary>
        /// String forwarded unchanged in both directions.
        /// </summary>
        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AppProgID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppProgID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AppProgID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppProgID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AppProgID = value;
            }
        }

        /// <summary>
        /// Selection length in the edit field, forwarded without bounds checks; any handling of
        /// values past the text is left to the control.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelLength
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelLength", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelLength;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelLength", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SelLength = value;
            }
        }

        /// <summary>
        /// Selection start, forwarded without bounds checks like SelLength.
        /// </summary>
        [DispId(32)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelStart
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelStart", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelStart;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelStart", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SelStart = value;
            }
        }

        /// <summary>
        /// String forwarded unchanged in both directions.
        /// </summary>
        [DispId(34)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ApplicationName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ApplicationName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ApplicationName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ApplicationName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ApplicationName = value;
            }
        }

        /// <summary>
        /// Subscriptions are stored without a lock. Each add or remove reads the current delegate,
        /// builds a new combined one and swaps it in with Interlocked.CompareExchange.
        /// </summary>
        public event _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler ValueChanged
        {
            add
            {
                // Snapshot of the current list. Delegates are immutable, so Combine below builds a
                // new list and never changes this one.
                _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler current = this.valueChangedHandler;
                _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler updated = ((_Dsp3dUnitComboBoxEvents_ValueChangedEventHandler)(System.Delegate.Combine(snapshot, value)));
                    // Swaps in the new list only if the field still holds the snapshot.
                    // CompareExchange returns what the field held, so if another thread changed it
                    // in between, the loop retries with that newer list instead of overwriting it.
                    // Example: two threads both read A; one stores A+B, the other's exchange
                    // returns A+B, and it retries and stores A+B+C.
                    current = Interlocked.CompareExchange(ref this.valueChangedHandler, updated, snapshot);
                } while ((current != snapshot));
            }
            remove
            {
                _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler current = this.valueChangedHandler;
                _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Remove drops the last matching occurrence. Removing a handler that was never
                    // added leaves the list as it was, and removing the only one leaves null.
                    _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler updated = (_Dsp3dUnitComboBoxEvents_ValueChangedEventHandler)(System.Delegate.Remove(snapshot, value));
                    current = Interlocked.CompareExchange(ref this.valueChangedHandler, updated, snapshot);
                } while ((current != snapshot));
            }
        }

        /// <summary>
        /// Same lock-free pattern as ValueChanged, using plain EventHandler because the clear
        /// notification carries no data.
        /// </summary>
        public event EventHandler ValueCleared
        {
            add
            {
                EventHandler current = this.valueClearedHandler;
                EventHandler snapshot;
                do
                {
                    snapshot = current;
                    // Combine with a null current list simply yields the new handler.
                    EventHandler updated = ((EventHandler)(System.Delegate.Combine(snapshot, value)));
                    current = Interlocked.CompareExchange(ref this.valueClearedHandler, updated, snapshot);
                } while ((current != snapshot));
            }
            remove
            {
                EventHandler current = this.valueClearedHandler;
                EventHandler snapshot;
                do
                {
                    snapshot = current;
                    EventHandler updated = (EventHandler)(System.Delegate.Remove(snapshot, value));
                    current = Interlocked.CompareExchange(ref this.valueClearedHandler, updated, snapshot);
                } while ((current != snapshot));
            }
        }

        /// <summary>
        /// Same lock-free pattern, for the notification whose argument carries a string.
        /// </summary>
        public event _Dsp3dUnitComboBoxEvents_CommandEventHandler Command
        {
            add
            {
                _Dsp3dUnitComboBoxEvents_CommandEventHandler current = this.commandHandler;
                _Dsp3dUnitComboBoxEvents_CommandEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _Dsp3dUnitComboBoxEvents_CommandEventHandler updated = ((_Dsp3dUnitComboBoxEvents_CommandEventHandler)(System.Delegate.Combine(snapshot, value)));
                    current = Interlocked.CompareExchange(ref this.commandHandler, updated, snapshot);
                } while ((current != snapshot));
            }
            remove
            {
                _Dsp3dUnitComboBoxEvents_CommandEventHandler current = this.commandHandler;
                _Dsp3dUnitComboBoxEvents_CommandEventHandler snapshot;
                do
                {
                    snapshot = current;
                    _Dsp3dUnitComboBoxEvents_CommandEventHandler updated = (_Dsp3dUnitComboBoxEvents_CommandEventHandler)(System.Delegate.Remove(snapshot, value));
                    current = Interlocked.CompareExchange(ref this.commandHandler, updated, snapshot);
                } while ((current != snapshot));
            }
        }

        /// <summary>
        /// Like every method below, checks ocx, makes one COM call and returns its result
        /// untouched. A failing COM call surfaces to the caller as an exception.
        /// </summary>
        public virtual int AddValue(double dValue)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AddValue(dValue);
        }

        /// <summary>
        /// Reads the entry at nIndex. The index reaches the control without a range check; GetCount
        /// gives the bound.
        /// </summary>
        public virtual double GetValueFromCB(int nIndex)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetValueFromCB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetValueFromCB(nIndex);
        }

        /// <summary>
        /// Returns the control's entry count as reported, with no caching here.
        /// </summary>
        public virtual int GetCount()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCount();
        }

        /// <summary>
        /// Passes nIndex straight to the control and returns its integer result; no index checking
        /// happens here.
        /// </summary>
        public virtual int DeleteValue(int nIndex)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DeleteValue(nIndex);
        }

        /// <summary>
        /// Forwards a single reset call to the control.
        /// </summary>
        public virtual void ResetContent()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResetContent();
        }

        /// <summary>
        /// Passes the text to the control unchanged.
        /// </summary>
        public virtual void AddCommand(string lpText)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddCommand(lpText);
        }

        /// <summary>
        /// Forwards a single call; any ValueCleared notification comes back through the sink, not
        /// from here.
        /// </summary>
        public virtual void ClearEditField()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearEditField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ClearEditField();
        }

        /// <summary>
        /// Adds a number through a separate control method from AddValue. How the number is
        /// interpreted differs inside the control, not in this wrapper.
        /// </summary>
        public virtual int AddValueInDBUnits(double dValue)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddValueInDBUnits", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AddValueInDBUnits(dValue);
        }

        /// <summary>
        /// The three load-defaults methods each return the control's boolean result directly. A
        /// false result is not turned into an exception here.
        /// </summary>
        public virtual bool LoadAngleDefaults()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadAngleDefaults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LoadAngleDefaults();
        }

        /// <summary>
        /// Returns the control's boolean result, as LoadAngleDefaults does.
        /// </summary>
        public virtual bool LoadDistanceDefaults()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadDistanceDefaults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LoadDistanceDefaults();
        }

        /// <summary>
        /// Returns the control's boolean result, as LoadAngleDefaults does.
        /// </summary>
        public virtual bool LoadScalarDefaults()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadScalarDefaults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LoadScalarDefaults();
        }

        /// <summary>
        /// Forwards to the control's own Refresh and does not call Control.Refresh on this wrapper.
        /// </summary>
        public virtual void Refresh()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Refresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Refresh();
        }

        /// <summary>
        /// Also reached through the delegate registered in the constructor, and throws when invoked
        /// before the control exists.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this to connect events. ConnectionPointCookie advises the control's
        /// connection point for the events interface, with the multicaster as the sink. It uses
        /// ocx, so it depends on AttachInterfaces having set it.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure, including a null ocx, is swallowed. The wrapper keeps working, but no
            // events reach subscribers, and cookie may stay null.
            try
            {
                eventMulticaster = new Axsp3dUnitComboBoxEventMulticaster(this);
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitComboBoxEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Breaks the connection made by CreateSink. Exceptions are swallowed so teardown goes on
        /// even when no connection was made and cookie is null.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the underlying object exists. The cast to the dispatch interface
        /// is what makes ocx non-null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If GetOcx or the cast fails, the exception is swallowed and ocx stays null. Later
            // member calls then report InvalidActiveXStateException instead of the original error.
            try
            {
                this.ocx = ((global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitComboBox)(GetOcx()));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The multicaster calls this for each COM ValueChanged. It invokes every subscriber in
        /// order on the thread that delivered the COM event and does nothing when there are none.
        /// An exception thrown by a subscriber is not caught here.
        /// </summary>
        internal void RaiseOnValueChanged(object sender, _Dsp3dUnitComboBoxEvents_ValueChangedEvent e)
        {
            if ((this.valueChangedHandler != null))
            {
                this.valueChangedHandler(sender, e);
            }
        }

        /// <summary>
        /// Same dispatch as RaiseOnValueChanged, for the clear notification.
        /// </summary>
        internal void RaiseOnValueCleared(object sender, EventArgs e)
        {
            if ((this.valueClearedHandler != null))
            {
                this.valueClearedHandler(sender, e);
            }
        }

        /// <summary>
        /// Same dispatch as RaiseOnValueChanged, for the command notification.
        /// </summary>
        internal void RaiseOnCommand(object sender, _Dsp3dUnitComboBoxEvents_CommandEvent e)
        {
            if ((this.commandHandler != null))
            {
                this.commandHandler(sender, e);
            }
        }
    }

    /// <summary>
    /// Argument for ValueChanged. It carries the number in a public field exactly as the control
    /// sent it.
    /// </summary>
    public class _Dsp3dUnitComboBoxEvents_ValueChangedEvent
    {
        public double newValue;

        public _Dsp3dUnitComboBoxEvents_ValueChangedEvent(double newValue)
        {
            this.newValue = newValue;
        }
    }

    /// <summary>
    /// Argument for Command. The string the control sent is held in a field also named newValue.
    /// </summary>
    public class _Dsp3dUnitComboBoxEvents_CommandEvent
    {
        public string newValue;

        public _Dsp3dUnitComboBoxEvents_CommandEvent(string newValue)
        {
            this.newValue = newValue;
        }
    }

    /// <summary>
    /// Sink object handed to the control's connection point. ClassInterface None means COM sees
    /// only the implemented events interface, not an automatic class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Axsp3dUnitComboBoxEventMulticaster : global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitComboBoxEvents
    {

        /// <summary>
        /// The wrapper that owns this sink. It is set once and serves as both target and sender for
        /// every forwarded event.
        /// </summary>
        private Axsp3dUnitComboBox parent;

        public Axsp3dUnitComboBoxEventMulticaster(Axsp3dUnitComboBox parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Wraps the number and forwards it with the wrapper, not this sink, as sender, so
        /// subscribers can cast sender to the wrapper.
        /// </summary>
        public virtual void ValueChanged(double newValue)
        {
            _Dsp3dUnitComboBoxEvents_ValueChangedEvent e = new _Dsp3dUnitComboBoxEvents_ValueChangedEvent(newValue);
            this.parent.RaiseOnValueChanged(parent, e);
        }

        /// <summary>
        /// Builds a new empty argument each time and forwards the clear notification.
        /// </summary>
        public virtual void ValueCleared()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnValueCleared(parent, e);
        }

        /// <summary>
        /// Forwards the control's string in a Command argument, again with the wrapper as sender.
        /// </summary>
        public virtual void Command(string newValue)
        {
            _Dsp3dUnitComboBoxEvents_CommandEvent e = new _Dsp3dUnitComboBoxEvents_CommandEvent(newValue);
            this.parent.RaiseOnCommand(parent, e);
        }
    }
}
