/*
 * Pastes the clipboard into the active document as new, unassociated graphics. Execute sets the
 * progress texts, turns display updates off, pastes, dissociates everything pasted, runs the base
 * action and then refreshes the pasted graphics. The finally block turns display updates back on
 * whatever happens.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using GeometryServices = Valnovex.Schematics.Graphics.GraphicsCore.GraphicServices;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionPaste : BaseAction
    {
        /// <summary>
        /// Constructor of paste action
        /// </summary>
        public ActionPaste()
        {
            this.ID = ActionNames.ActionPaste;
            this.IsAutoSave = true;
        }

        public override void Execute()
        {
            IApplication app = GraphicsSingleton.GetInstance().Application;
            //Get the active document
            IGraphicDocument activeDoc = app.ActiveDocument;
            //If we don't have an active document, don't paste
            if (activeDoc == null)
            {
                // Nothing is changed when there is no active document, not even the progress
                // texts.
                return;
            }

            //Get the resource manager strings to display the progress bar information
            ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.PasteActionName);
            ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.PasteOperationDescription);

            // Starts as an empty collection and is replaced by the paste result.
            IGraphics pastedObjects = new Graphics();
            try
            {
                //Disable all display updates for performance
                GeometryServices.UpdateDisplayBehavior(false);

                //Paste the objects from the clipboard
                pastedObjects = activeDoc.Paste();
                //If there are no pasted objects, return
                if (pastedObjects == null)
                {
                    // Returning here still passes through finally, so display updates are
                    // re-enabled even when nothing was pasted.
                    return;
                }

                //Disassociate all the pasted objects
                pastedObjects.DissociateAll();
                
                //Base Execute() will mark the sheet dirty
                //This allows the pasted objects to be saved to DGN if the document gets saved
                base.Execute();

                //Enable all the display updates as we are done pasting
                //This will also trigger all the follow ownership operations if they are not allowed
                //Example: Cannot paste a label without a symbol owner
                pastedObjects.Refresh(true);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                // Rethrown after logging; finally still re-enables display updates.
                throw;
            }
            finally
            {
                //Set desired update behavior on the graphic server.
                GeometryServices.UpdateDisplayBehavior(true);
            }
        }
    }
}
