/*
 * Base for parameters that hold IDs of selected drawings. The ID collection is created empty in
 * the constructor and has a private setter, so callers change only its contents; Resolve is left
 * to subclasses.
 */
using System.Collections.ObjectModel;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Class containing the selected graphic document that has to be printed
    /// </summary>
    public abstract class ActionParameterSelectedDocuments : BaseActionParameter
    {
        public virtual Collection<string> GraphicsId { get; private set; }

        protected ActionParameterSelectedDocuments()
        {
            GraphicsId = new Collection<string>();
            ParameterID = ParameterNames.SelectedDocuments;
        }

        public override void Initialize()
        {
        }

        public abstract override void Resolve();
    }
}
