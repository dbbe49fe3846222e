using System;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// This exception will be thrown when blob operation was tried after connection closed / disconnected.
    /// </summary>
    public class BlobDisconnectedException : Exception
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public BlobDisconnectedException() : this("BLOB connection was had been closed."){}
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_msg"></param>
        public BlobDisconnectedException(string p_msg) : base(p_msg) { }
        #endregion
    }
}
