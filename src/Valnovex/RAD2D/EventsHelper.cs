/*
 * Declares a remotable event helper class whose only member overrides the lifetime lease.
 */
using System;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D
{
    public class EventsHelper : MarshalByRefObject
    {
        /// <summary>
        /// Infinite Lease time
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // Returning null means remoting sets no lease, so proxies to this object never expire.
            return null;
        }
    }
}
