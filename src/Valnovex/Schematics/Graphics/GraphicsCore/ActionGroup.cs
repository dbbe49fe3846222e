/*
 * Groups the graphics currently selected in the active document into one group and marks the
 * change for auto-save. Rule violations raised by the select set, such as an empty selection or
 * nested graphics, are shown to the user as messages instead of failing. Other errors are logged
 * and rethrown.
 */
#region NameSpaces

using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;


#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionGroup : BaseAction
    {
        public ActionGroup()
        {
            ID = ActionNames.ActionGroupSelect;
            IsAutoSave = true;
        }

        public override void Execute()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument doc = application.ActiveDocument;

            try
            {
                doc.SelectSet.CreateGroup();
                // The base step runs only when grouping succeeded, since any rule exception jumps
                // past it.
                base.Execute();
            }
            catch (EmptySelectionException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.EmptySelectionNotAllowed));
            }
            catch (GroupingOnlyAGroupNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.GroupingOnlyAGroupNotAllowed));
            }
            catch (GroupingLabelLeavingOutParentNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.GroupingLabelLeavingOutParentNotAllowed));
            }
            catch (GroupingNestedGraphicNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.GroupingOfAlreadyGroupedGraphicNotAllowed));
            }
            catch (GroupingInternalsNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.GroupingInternalSymbolsNotAllowed));
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
