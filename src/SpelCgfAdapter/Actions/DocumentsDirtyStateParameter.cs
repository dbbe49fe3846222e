/*
 * Tells the action whether any document in DocumentsId has unsaved changes, using a document
 * business object opened on the application manager's connection.
 */
using ActionParameterDirtyState = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterDirtyState;
using System.Linq;
using IAppMgr = Valnovex.Spel.ApplicationManager.IAppMgr;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;
using DocumentBo = Valnovex.Spel.BO.DocumentBo;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// parameter for action "DocumentDirtyState"
    /// </summary>
    public class DocumentsDirtyStateParameter : ActionParameterDirtyState
    {
        /// <summary>
        /// resolve the parameter
        /// </summary>
        /// <remarks>
        /// This should not be set as a Overridable method.
        /// </remarks>
        public override void Resolve()
        {
            var appmn = ItemsManagerFactory.GetAppMgr();
            var docBO = new DocumentBo(appmn.ConnectionID);

            bool isDirty = docBO.HasDirtyDocument(DocumentsId.ToList());
            if (isDirty)
            {
                // Only the value 1 is ever written, and only when some document is dirty. With
                // none dirty, DirtyCount keeps whatever value it already had, and Done is still
                // called.
                DirtyCount = 1;//if has dirty docs just set value to 1 to avoid call GetDirtyDocumentCount
            }

            Done();
        }
    }
}
