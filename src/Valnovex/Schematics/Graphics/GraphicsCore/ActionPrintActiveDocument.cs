/*
 * Prints only the active sheet. Initialize passes a one-item list holding the active document's
 * SPID to the print base, runs its initialization and makes DirtyState the current parameter; any
 * failure is logged, stops the action and is rethrown.
 */
using System;
using System.Collections.ObjectModel;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionPrintActiveDocument:ActionPrint
    {
          public ActionPrintActiveDocument():base()
        {
          this.ID = ActionNames.ActionIdPrintActiveDocument;
        }

        public override void Initialize()
        {
            IApplication app = GraphicsSingleton.GetInstance().Application;

            try
            {
                this.DocumentsId = new Collection<string>() { app.ActiveDocument.SPID };

                base.Initialize();

                this.ActualParameter = this.DirtyState;
            }
            catch (Exception exc)
            {
                Logger.Log(exc);
                Stop();
                throw;
            }
        }
    }
}
