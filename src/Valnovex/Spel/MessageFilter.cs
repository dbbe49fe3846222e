/*
 * Wraps the COM message filter hook so that calls a busy COM server turns down on the registering
 * thread are retried instead of failing at once. IOleMessageFilter declares the native interface
 * with PreserveSig, so each method returns its raw status code, and MessageFilter answers every
 * callback with a fixed value. Register installs one instance through CoRegisterMessageFilter
 * behind a static flag, Revoke installs a null filter, and the static constructor ties Revoke to
 * process exit.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.Spel
{
    [ComImport, Guid("00000016-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IOleMessageFilter
    {
        [PreserveSig]
        Int32 HandleInComingCall(
        Int32 dwCallType,
        IntPtr hTaskCaller,
        Int32 dwTickCount,
        IntPtr lpInterfaceInfo);

        [PreserveSig]
        Int32 RetryRejectedCall(
        IntPtr hTaskCallee,
        Int32 dwTickCount,
        Int32 dwRejectType);

        [PreserveSig]
        Int32 MessagePending(
        IntPtr hTaskCallee,
        Int32 dwTickCount,
        Int32 dwPendingType);
    }

    class MessageFilter : IOleMessageFilter
    {
        /// <summary>
        /// The flag is kept per thread, as CoRegisterMessageFilter sets the filter per thread, so
        /// each thread that calls Register gets its own filter.
        /// </summary>
        [ThreadStatic]
        static bool m_bRegistered = false;
        [DllImport("Ole32.dll")]
        private static extern int
          CoRegisterMessageFilter(IOleMessageFilter newfilter, ref IOleMessageFilter oldfilter);

        static MessageFilter()
        {
            // The static constructor runs once, before the first Register call, so the exit hook
            // is added a single time however often Register runs.
            System.AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
        }

        static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            try
            {
                MessageFilter.Revoke();
            }
            catch
            {
                //Safe To Fail Case
            }
        }

        ///<summary>
        /// Registers the current process as a message filter .
        ///<summary>
        public static void Register()
        {
            if (m_bRegistered)
                return;

            IOleMessageFilter newFilter = new MessageFilter();
            IOleMessageFilter oldFilter = null;
            if (CoRegisterMessageFilter(newFilter, ref oldFilter) != 0)
                return;
            m_bRegistered = true;
        }

        /// <summary>
        /// Revokes the registration of the current process as a message filter.
        /// </summary>
        public static void Revoke()
        {
            if (!m_bRegistered)
                return;

            IOleMessageFilter discardOldFilter = null;
            CoRegisterMessageFilter(null, ref discardOldFilter);
        }

        #region IOleMessageFilter members
        // These IOleMessageFilter methods are called automatically by OLE 
        // when a component request is rejected or postponed. 
        public int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            return 0; // SERVERCALL_ISHANDLED
        }

        public int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            return 2; // PENDINGMSG_WAITDEFPROCESS 
        }

        /// <summary>
        /// COM retries at once on any return value from 0 to 99, so a server that keeps rejecting
        /// with type 2 is called again until it accepts, and every other rejection type cancels the
        /// call.
        /// </summary>
        public int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            // Thread call was rejected, so try again. 
            if (dwRejectType == 2)
                return 99; // Retry thread call immediately 

            return -1; // Too busy; cancel call 
        }

        #endregion IOleMessageFilter members
    }
}
