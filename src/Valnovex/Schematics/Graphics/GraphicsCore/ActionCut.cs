/*
 * Cuts the active document's selected graphics through its select set, setting the progress labels
 * first. Validation matches copy: a document with an empty selection is refused. Label and
 * internal-graphic rule violations become user messages, and an empty selection is ignored.
 */
#region NameSpaces

using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;


#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionCut : BaseAction
    {
        public ActionCut()
        {
            ID = ActionNames.ActionCut;
        }
        public override bool Validate()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument doc = application.ActiveDocument;
            if (doc != null && doc.SelectSet.GraphicsCount == 0)
            {
                return false;
            }

            return true;
        }
        public override void Execute()
        {
            try
            {
                IApplication application = GraphicsSingleton.GetInstance().Application;
                // The progress labels are set before the cut is attempted, so they change even
                // when the cut is rejected.
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.CutActionName);
                ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.CutOperationDescription);
                application.ActiveDocument.SelectSet.Cut();
                // Auto-save is switched on only after Cut returns, so a rejected cut leaves the
                // flag as it was.
                IsAutoSave = true;
                base.Execute();
            }
            catch (EmptySelectionException)
            {
            }
            catch (CutOfLabelLeavingOutParentNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.CutOfLabelLeavingOutParentNotAllowed));
            }
            catch (CutOfInternalsNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.CutOfInternalsOfSymbolsNotAllowed));
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
