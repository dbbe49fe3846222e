/*
 * Receives parent-request notifications from a COM event source and forwards each one to a single
 * delegate; the provider keeps this helper's Advise cookie for Unadvise.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.InteropServices;
    using Valnovex.BELTEVIK;


    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ROAttributes_SinkHelper 
        : __ROAttributes
    {
        public __ROAttributes_ParentRequestedEventHandler m_ParentRequestedDelegate;

        public Int32 m_dwCookie;

    
        internal __ROAttributes_SinkHelper()
        {
            m_dwCookie = 0;
            m_ParentRequestedDelegate = null;
        }

        #region __ROAttributes Members

        /// <summary>
        /// parent is passed by reference, so an ROItem the handler assigns goes back to the COM
        /// caller.
        /// </summary>
        public void ParentRequested(ref ROItem parent)
        {
            if (m_ParentRequestedDelegate != null)
                m_ParentRequestedDelegate(ref parent);
        }

        #endregion
    }
}
