/*
 * The abstract root of the wrapper objects. Each instance takes the shared automation log from
 * ErrorLogger.Logger when its fields are initialized, caches whether logging is on, and gets a
 * unique id when it is constructed. Derived wrappers send every caught exception through
 * HandleRADError to that same logger, and they override ComfromNet, Parent and Type to expose
 * their COM object, owner and kind.
 */
using System;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Components;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Base class for all first-level RAD2D objects. Cannot be instantiated outside the RAD2D assembly.
    /// </summary>
    public abstract class RADObject : MarshalByRefObject
    {
        #region data members
        protected string m_logString;
        /// <summary>
        /// This flag is set once in the constructor, and derived members check it before every log
        /// call.
        /// </summary>
        protected bool m_bIsLogging;

        /// <summary>
        /// The field initializer runs before the constructor body, so m_log is already assigned
        /// when the constructor calls IsLogging.
        /// </summary>
        [System.CLSCompliant(false)]
        protected RADAutomationLog m_log = Components.ErrorLogger.Logger.m_log;

        protected long LnUniqueId = 0;
        #endregion data members


        #region construction and destruction
        /// <summary>
        /// Creates the base RADObject
        /// </summary>
        public RADObject()
        {
            // The logging state is read only once here, so later changes to it are not seen by
            // this instance.
            m_bIsLogging = m_log.IsLogging();
            // Each wrapper gets its id from CacheItem.GenerateUniqueSystemId at construction, and
            // GetUniqueID returns it unchanged.
            LnUniqueId = CacheItem.GenerateUniqueSystemId();
        }

        public override object InitializeLifetimeService()
        {
            // Returning null gives the object an infinite remoting lease, so it is not
            // disconnected after the default lease time when it is used across application
            // domains.
            return null;
        }
        #endregion construction and destruction

        /// <summary>
        /// This method should be overridden in all derived object wrappers.
        /// This is an internal method and does not form part of the configuration API. It returns the COM object side of a wrapper
        /// object when working with wrappers and NetBridge/Adapter layer.  Refer to documentation of
        /// igRAD.RADInterface.ComfromNet. Do not use unless you are sure of what you are doing.
        /// </summary>
        /// <returns>Returns object</returns>
        internal virtual object ComfromNet()
        {
            // The base version returns null, so a wrapper that does not override it exposes no COM
            // object.
            return null;
        }

        protected void HandleRADError(Exception e, string msgString = null)
        {
            // Every derived wrapper's catch block ends up here, so all error handling goes through
            // the single shared ErrorLogger.Logger.
            Components.ErrorLogger.Logger.HandleRADError(e, msgString);
        }

        #region accessors

        /// <summary>
        /// Returns a constant value indicating the type of the object.
        /// Not part of the public API.
        /// </summary>
        public virtual ObjectType Type { get { return ObjectType.igUnknownType; } }

        /// <summary>
        /// Returns the parent object in the RAD2D class tree: synonymous with the Owner 
        /// COM property.
        /// </summary>
        public virtual RADObject Parent { get { return null; } }

        #endregion accessors
        /// <summary>
        /// Acquires the unique ID associated with this object. Note that this
        /// method does not have an associated property.
        /// </summary>
        /// <returns></returns>
        public long GetUniqueID()
        {
            // Returns the id set in the constructor, which never changes for the life of the
            // object.
            return LnUniqueId;
        }
    }
}
