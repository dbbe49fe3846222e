/*
 * Copies the active document's selected graphics through its select set. Validate refuses when a
 * document is active with nothing selected. Execute turns rule violations about labels or
 * internals into user messages and ignores an empty selection without any message.
 */
#region NameSpaces

using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;


#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionCopy : BaseAction
    {
       public ActionCopy()
       {
           ID = ActionNames.ActionCopy;
       }
        /// <summary>
        /// An empty override, so the base pre-action step does not run for copy.
        /// </summary>
        public override void PreAction()
        {
        }
        public override bool Validate()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument doc = application.ActiveDocument;
            // A null active document still passes validation.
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

                // Unlike cut, this command never sets IsAutoSave.
                application.ActiveDocument.SelectSet.Copy();
                base.Execute();
            }
            catch (EmptySelectionException)
            {
            }
            catch (CopyingLabelLeavingOutParentNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.CopyingLabelLeavingOutParentNotAllowed));
            }
            catch (CopyingInternalsNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.CopyingInternalSymbolsNotAllowed));
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
