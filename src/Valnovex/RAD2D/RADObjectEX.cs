/*
 * Sits between RADObject and the concrete wrappers, and its internal constructor means only this
 * assembly can derive from it. Its attribute-set members return null and false until a wrapper
 * overrides them, as ActiveXControlWindow does for IsAttributeSetPresent.
 */
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Components;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Base class for RAD2D class tree extentions. Cannot be inherited from outside the RAD2D assembly.
    /// </summary>
    public class RadObjectEX : RADObject
    {
        internal RadObjectEX()
            : base()
        {
        }

        /// <summary>
        /// The empty finalizer still makes every instance finalizable, so each one passes through
        /// the finalization queue.
        /// </summary>
        ~RadObjectEX() { }

        /// <summary>
        /// Provides access to the collection of AttributeSet objects instantiated on this object.
        /// </summary>
        public virtual AttributeSets AttributeSets
        {
            get
            {
                // Callers of the base version get null, not an empty collection, and must check
                // for it.
                return null; //This must be overriden in the actual type.
            }
        }

        /// <summary>
        /// Determines whether the specified attribute set is present on this object.
        /// </summary>
        /// <param name="sAttributeSet">Name of the attribute set to be queried.</param>
        /// <returns></returns>
        public virtual bool IsAttributeSetPresent(string sAttributeSet)
        {
            // The base answer is always false, whatever name is passed, including null.
            return false;
        }
    }
}
