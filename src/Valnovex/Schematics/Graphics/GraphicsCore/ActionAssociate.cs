/*
 * Base for commands that link drawn graphics to one plant item, given either as an object or as an
 * id and type. A derived command fills Graphics and either ApplicationItem or ApplicationItemId
 * before Execute runs. Execute associates each graphic, runs the base step and then redraws that
 * graphic. Known association rejections become user messages, and any other error is logged and
 * rethrown.
 */
#region NameSpaces

using System;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;



#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionAssociate : BaseAction
    {
        public IGraphics Graphics { get; set; }
        public String ApplicationItemId { get; set; }
        public String ApplicationItemType { get; set; }

        public IApplicationItem ApplicationItem { get; set; }
        public ActionParameterAssociateMessage MessageParam { get; set; }

        protected ActionAssociate()
        {
            // Associating changes the document, so the command is marked for auto-save.
            IsAutoSave = true;
        }

        public override void Execute()
        {
            if (ApplicationItem == null && string.IsNullOrEmpty(ApplicationItemId))
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.AssociationNotAllowed));
            }

            try
            {
                foreach(IGraphic2D graphic in Graphics)
                {
                    // The item object takes precedence; the id and type are used only when no
                    // object is set.
                    if (ApplicationItem != null)
                    {
                        graphic.Associate(ApplicationItem);
                    }
                    else
                    {
                        graphic.Associate(ApplicationItemId, ApplicationItemType);
                    }
                    base.Execute();
                    graphic.Refresh();
                }
            }
            catch (AssociationNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.AssociationNotAllowed));
            }
            catch (AssociationOfNonAssociableGraphicsNotAllowedException)
            {
                ReportError(GraphicsCoreResourceManager.GetString(ResourceConstants.AssociationOfNonAssociableGraphicsNotAllowedException));
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
