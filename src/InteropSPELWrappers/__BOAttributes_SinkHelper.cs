/*
 * Receives attribute notifications from a COM event source and passes each one to a .NET delegate
 * held in a public field. The event provider creates one instance per subscribed handler, fills
 * exactly one delegate field and stores the connection cookie. Every notification therefore
 * reaches every helper, but only helpers whose matching field is set act on it.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.InteropServices;
    using Valnovex.BELTEVIK;


    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __BOAttributes_SinkHelper 
        : __BOAttributes
    {
        public __BOAttributes_ValueChangedEventHandler m_ValueChangedDelegate;

        public __BOAttributes_PostValueChangedEventHandler m_PostValueChangedDelegate;

        public __BOAttributes_IndexChangedEventHandler m_IndexChangedDelegate;

        public __BOAttributes_PostIndexChangedEventHandler m_PostIndexChangedDelegate;

        public __BOAttributes_AttributeRequestedEventHandler m_AttributeRequestedDelegate;

        /// <summary>
        /// Cookie returned by Advise; the provider passes it to Unadvise to detach only this
        /// helper.
        /// </summary>
        public Int32 m_dwCookie;


        #region __BOAttributes Members

        /// <summary>
        /// The null check makes this a no-op on helpers made for another event; status is passed by
        /// reference, so a value the handler writes goes back to the COM caller.
        /// </summary>
        public void ValueChanged(ISPAttribute attribute, object value, ref int status)
        {
            if (m_ValueChangedDelegate != null)
                m_ValueChangedDelegate(attribute, value, ref status);
        }

        public void PostValueChanged(ISPAttribute attribute, object value, double number)
        {
            if (m_PostValueChangedDelegate != null)
                m_PostValueChangedDelegate(attribute, value, number);
        }

        public void IndexChanged(ISPAttribute attribute, int index, ref int status)
        {
            if (m_IndexChangedDelegate != null)
                m_IndexChangedDelegate(attribute, index, ref status);
        }

        public void PostIndexChanged(ISPAttribute attribute, int index, object value, double number)
        {
            if (m_PostIndexChangedDelegate != null)
                m_PostIndexChangedDelegate(attribute, index, value, number);
        }

        public void AttributeRequested(ISPAttribute attribute)
        {
            if (m_AttributeRequestedDelegate != null)
                m_AttributeRequestedDelegate(attribute);
        }

        #endregion
    
        /// <summary>
        /// Fields start empty and are filled by the provider only after Advise succeeds.
        /// </summary>
        internal __BOAttributes_SinkHelper()
        {
            m_dwCookie = 0;
            m_ValueChangedDelegate = null;
            m_PostValueChangedDelegate = null;
            m_IndexChangedDelegate = null;
            m_PostIndexChangedDelegate = null;
            m_AttributeRequestedDelegate = null;
        }
    }
}
