/*
 * Base for parameters that report whether the selected drawings have unsaved changes. Resolve is
 * left to subclasses, and IsDirty is true once DirtyCount is above zero, for example 1 gives true
 * and 0 gives false.
 */
using System.Collections.ObjectModel;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionParameterDirtyState : BaseActionParameter
    {
        /// <summary>
        /// SPIDs of graphics document are stored in DocumentsId
        /// </summary>
        public Collection<string> DocumentsId { get; set; }

        /// <summary>
        /// No of Selected Documents.
        /// </summary>
        public int DirtyCount { get; set; }

        protected ActionParameterDirtyState()
        {
            ParameterID = ParameterNames.SelectedDocumentsDirtyState;
        }

        public override void Initialize()
        {
            // With no document IDs, the running action is stopped before the missing-parameter
            // exception is thrown.
            if (DocumentsId.Count == 0)
            {
                ActualAction.Stop();
                throw new ActionParamMissingException("SelectedDocuments");
            }
        }
        public abstract override void Resolve();

        public bool IsDirty()
        {
            return (DirtyCount > 0);
        }
    }
}
