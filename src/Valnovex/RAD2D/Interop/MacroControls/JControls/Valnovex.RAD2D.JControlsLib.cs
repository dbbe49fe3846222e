/*
 * Four sink classes receive events from button, gallery, unit-button and colour-picker controls
 * and pass each one on to a .NET delegate held in a public field. Each class implements one event
 * interface, and each interface method checks its matching delegate field and calls it with the
 * same arguments. Code that attaches a sink fills in the delegate fields and keeps the connection
 * cookie in m_dwCookie. Until a delegate is set, its event is dropped.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ClassInterface None means COM sees only the implemented event interface and no class
    /// interface. FHidden hides the type from type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraButtonEvents_SinkHelper : _AlraraButtonEvents
    {
        public _AlraraButtonEvents_DropdownPressedEventHandler m_DropdownPressedDelegate;
        public _AlraraButtonEvents_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// Only the constructor sets this, to zero; nothing in the class reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// When no handler is set, the event is dropped and the call returns without error.
        /// </summary>
        public void DropdownPressed()
        {
            if (m_DropdownPressedDelegate != null)
            {
                this.m_DropdownPressedDelegate();
                return;
            }
        }

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Every
        /// handler starts null, so events are ignored until a delegate is assigned.
        /// </summary>
        internal _AlraraButtonEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DropdownPressedDelegate = null;
            this.m_ClickDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _AlraraButtonGalleryEvents_SinkHelper : _AlraraButtonGalleryEvents
    {
        public _AlraraButtonGalleryEvents_ButtonClickedEventHandler m_ButtonClickedDelegate;
        public _AlraraButtonGalleryEvents_FocusChangedEventHandler m_FocusChangedDelegate;
        public _AlraraButtonGalleryEvents_MouseEnterEventHandler m_MouseEnterDelegate;
        public _AlraraButtonGalleryEvents_MouseLeaveEventHandler m_MouseLeaveDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The integer argument goes to the delegate unchanged; its meaning is up to the handler.
        /// </summary>
        public void ButtonClicked(int a)
        {
            if (m_ButtonClickedDelegate != null)
            {
                this.m_ButtonClickedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Both integers are forwarded in their original order, so the handler gets a as its first
        /// argument and b as its second.
        /// </summary>
        public void FocusChanged(int a, int b)
        {
            if (m_FocusChangedDelegate != null)
            {
                this.m_FocusChangedDelegate(a, b);
                return;
            }
        }

        public void MouseEnter(int a)
        {
            if (m_MouseEnterDelegate != null)
            {
                this.m_MouseEnterDelegate(a);
                return;
            }
        }

        public void MouseLeave(int a)
        {
            if (m_MouseLeaveDelegate != null)
            {
                this.m_MouseLeaveDelegate(a);
                return;
            }
        }

        internal _AlraraButtonGalleryEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ButtonClickedDelegate = null;
            this.m_FocusChangedDelegate = null;
            this.m_MouseEnterDelegate = null;
            this.m_MouseLeaveDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _AlraraUnitButtonEvents_SinkHelper : _AlraraUnitButtonEvents
    {
        public _AlraraUnitButtonEvents_ClickEventHandler m_ClickDelegate;
        public _AlraraUnitButtonEvents_CClickEventHandler m_CClickDelegate;
        public _AlraraUnitButtonEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        public int m_dwCookie;

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
                return;
            }
        }

        /// <summary>
        /// The flag is passed by reference, so a value the handler writes to it goes back to the
        /// event source. With no handler set, the flag keeps the value the source passed in.
        /// </summary>
        public void CClick(ref bool a)
        {
            if (m_CClickDelegate != null)
            {
                this.m_CClickDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// The double is forwarded as received, with no range check or rounding.
        /// </summary>
        public void ValueChanged(double a)
        {
            if (m_ValueChangedDelegate != null)
            {
                this.m_ValueChangedDelegate(a);
                return;
            }
        }

        internal _AlraraUnitButtonEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_CClickDelegate = null;
            this.m_ValueChangedDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _AlraraColorPickerBtnEvents_SinkHelper : _AlraraColorPickerBtnEvents
    {
        public _AlraraColorPickerBtnEvents_ClickEventHandler m_ClickDelegate;
        public _AlraraColorPickerBtnEvents_CClickEventHandler m_CClickDelegate;
        public _AlraraColorPickerBtnEvents_ColorChangedEventHandler m_ColorChangedDelegate;
        public _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler m_ColorNotFoundDelegate;
        public int m_dwCookie;

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
                return;
            }
        }

        /// <summary>
        /// This works like the unit-button CClick: a handler can change the by-reference flag and
        /// the source sees the new value. Without a handler the flag stays as it came in.
        /// </summary>
        public void CClick(ref bool a)
        {
            if (m_CClickDelegate != null)
            {
                this.m_CClickDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// The uint colour value is passed to the handler bit for bit, with no conversion to
        /// another colour type.
        /// </summary>
        public void ColorChanged(uint a)
        {
            if (m_ColorChangedDelegate != null)
            {
                this.m_ColorChangedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// This receives the uint value the source reported as not found and forwards it unchanged.
        /// </summary>
        public void ColorNotFound(uint a)
        {
            if (m_ColorNotFoundDelegate != null)
            {
                this.m_ColorNotFoundDelegate(a);
                return;
            }
        }

        /// <summary>
        /// All four handlers start null, so every colour-picker event is a no-op until a handler is
        /// assigned.
        /// </summary>
        internal _AlraraColorPickerBtnEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_CClickDelegate = null;
            this.m_ColorChangedDelegate = null;
            this.m_ColorNotFoundDelegate = null;
        }
    }

}
