/*
 * A base class for graphics made of other graphics, where subclasses supply the inner, associated
 * and persistent collections. The public wrappers log any exception and then rethrow it, so
 * callers still see the failure. DissociateAll detaches this graphic first and then its associated
 * children.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsCompoundGraphic : Graphic2D, INestedGraphic
    {
        /// <summary>
        /// Each read calls AssociatedGraphics again and builds the collection anew just to count
        /// it.
        /// </summary>
        public int AssociatedGraphicsCount
        {
            get { return AssociatedGraphics().Count; }
        }

        public int PersistentGraphicsCount
        {
            get { return PersistentGraphics().Count; }
        }

        public IGraphics AssociatedGraphics()
        {
            try
            {
                return AssociatedInternalGraphics(this);
            }
            catch (Exception _Exception)
            {
                Logger.Log(_Exception);
                throw;
            }
        }

        public IGraphics PersistentGraphics()
        {
            try
            {
                return PersistentInternalGraphics(this);
            }
            catch (Exception _Exception)
            {
                Logger.Log(_Exception);
                throw;
            }
        }

        /// <summary>
        /// This overload does not log its own errors; only the parameterless overload wraps it in
        /// logging.
        /// </summary>
        public void DissociateAll(bool WithEvents)
        {
            Dissociate(WithEvents);
            // Children are detached only when the collection is the concrete Graphics type; any
            // other IGraphics implementation leaves them attached.
            Graphics _Graphics = AssociatedGraphics() as Graphics;
            if (_Graphics != null) _Graphics.DissociateAll(WithEvents);
        }

        public void DissociateAll()
        {
            try
            {
                DissociateAll(true);
            }
            catch (Exception _Exception)
            {
                Logger.Log(_Exception);
                throw;
            }
        }

        public abstract IGraphics InternalGraphics();

        protected abstract IGraphics AssociatedInternalGraphics(IGraphic parent);

        protected abstract IGraphics PersistentInternalGraphics(IGraphic parent);
    }
}
