/*
 * Exception that the DB wrappers throw with the component's last error text or with a
 * not-connected message.
 */
using System;

namespace BELTEVIK.SPConnectAdapter
{
    public class ConnectionAdpterException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_msg"></param>
        public ConnectionAdpterException(string p_msg)
            : base(p_msg)
        {

        }
    }
}
