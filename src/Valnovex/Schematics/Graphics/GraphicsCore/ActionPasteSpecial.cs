/*
 * Pastes content into the active document while display updates are suspended, then refreshes each
 * pasted graphic. The progress labels are set before the paste. Display behavior is restored in
 * the finally block whatever happens.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// ActionPasteSpecial
    /// </summary>
    public class ActionPasteSpecial : BaseAction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionPasteSpecial()
        {
            ID = ActionNames.PasteSpecial;
            IsAutoSave = true;
        }

        /// <summary>
        /// Execute
        /// </summary>
        public override void Execute()
        {
            var theApplication = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument activeDocument = theApplication.ActiveDocument;
            // With no active document nothing is pasted, and the display setting is never touched.
            if (activeDocument == null)
                return;
            ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(PlacementPasteAndRefresh.ActionName);
            ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(PlacementPasteAndRefresh.PrimaryOperationDescription);

            IGraphics result = new Graphics();
            try
            {
                // Display updates are switched off for the paste; the finally block always
                // switches them back on, including on the early return for a null result.
                GraphicServices.UpdateDisplayBehavior(false);
                result = activeDocument.Paste();
                if (result == null)
                    return;

                // base.Execute runs only once the paste has returned a non-null result.
                base.Execute();

                //variable component text redrawhandle after ddmove
                foreach (IGraphic2D graphic in (IGraphics)result)
                {
                    // Every pasted graphic gets a refresh with true after base.Execute has
                    // completed.
                    graphic.Refresh(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
            finally
            {
                GraphicServices.UpdateDisplayBehavior(true);
            }
        }
    }
}
