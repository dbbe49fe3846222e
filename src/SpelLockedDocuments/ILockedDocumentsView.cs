using System;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace SpelLockedDocuments
{
    /// <summary>
    /// COM interface of the Locked Documents dialog box.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("272B93F0-D2C4-4BDB-B642-69DF4E19D7CF")]
    public interface ILockedDocumentsView
    {
        /// <summary>
        /// Opens Locked Documents dialog box.
        /// </summary>
        /// <param name="connectionId">The connection ID.</param>
        /// <param name="owner">A handle to the owner window of the dialog box to be created.</param>
        /// <param name="userRights">The user rights.</param>
        [DispId(1)]
        void Open(int connectionId, IntPtr owner, SPUserRightsValue userRights);
    }
}
