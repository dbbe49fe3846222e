/*
 * The rest of the event provider: what Dispose and the garbage collector run to cut every
 * connection still advised on the COM source.
 */
namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    internal sealed partial class _IBridgeNetPrivateEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every helper still in the list and releases the connection point. Errors are
        /// dropped: it also runs on the finalizer thread, when the COM source may be gone.
        /// </summary>
        private void ReleaseConnection()
        {
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (_IBridgeNetPrivateEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if ((lockTaken == true))
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        ~_IBridgeNetPrivateEvents_EventProvider()
        {
            this.ReleaseConnection();
        }
    }
}
