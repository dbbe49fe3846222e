/*
 * Saves only the active document in another format. Its id is added to the shared list before
 * ActionSaveAs.Initialize runs, so that a single-document save shows no progress bar. The
 * dirty-state parameter becomes the actual parameter.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionSaveAsActiveDocument
    public class ActionSaveAsActiveDocument : ActionSaveAs
    {
        public ActionSaveAsActiveDocument()
        {
            ID = ActionNames.SaveAsActiveDocument;
        }

        public override void Initialize()
        {
            var application = GraphicsSingleton.GetInstance().Application;
            try
            {
                // Has to come before base.Initialize, which hands DocumentsId to the parameters it
                // registers.
                DocumentsId.Add(application.ActiveDocument.SPID);
                base.Initialize();
                ActualParameter = DirtyState;
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }            
        }
    }
    #endregion    
}
