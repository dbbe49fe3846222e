/*
 * Receives calls on the __M2CatConversion source interface from the connection point and forwards
 * each one to the matching delegate field. The event provider sets exactly one delegate per sink,
 * so the other two methods do nothing when the COM object raises those events.
 */
using System.Runtime.InteropServices;

namespace ReferenceDataConverter {
    /// <summary>
    /// With ClassInterface None, COM sees this object only through __M2CatConversion.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __M2CatConversion_SinkHelper : __M2CatConversion
    {
        public __M2CatConversion_MaterialAddedEventHandler m_MaterialAddedDelegate;
        public __M2CatConversion_BoltTableEntryAddedEventHandler m_BoltTableEntryAddedDelegate;
        public __M2CatConversion_BranchTableEntryAddedEventHandler m_BranchTableEntryAddedDelegate;
        /// <summary>
        /// The value stays 0 until the provider stores the cookie from Advise, and it is later
        /// passed to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void MaterialAdded()
        {
            // raise the event on behalf of the RCW
            if (m_MaterialAddedDelegate != null)
                m_MaterialAddedDelegate();
        }

        public void BoltTableEntryAdded()
        {
            // raise the event on behalf of the RCW
            if (m_BoltTableEntryAddedDelegate != null)
                m_BoltTableEntryAddedDelegate();
        }

        public void BranchTableEntryAdded()
        {
            // raise the event on behalf of the RCW
            if (m_BranchTableEntryAddedDelegate != null)
                m_BranchTableEntryAddedDelegate();
        }

        /// <summary>
        /// Being internal, sinks can only be created within this assembly, where the provider fills
        /// in the delegate and cookie.
        /// </summary>
        internal __M2CatConversion_SinkHelper()
        {
            m_dwCookie = 0;
            m_MaterialAddedDelegate = null;
            m_BoltTableEntryAddedDelegate = null;
            m_BranchTableEntryAddedDelegate = null;
        }
    }
}
