/*
 * Collects the associable graphics from the active document's selection. If nothing associable is
 * selected, the action is stopped and an information box tells the user, and nothing is rethrown.
 * Any other error stops the action and is logged and rethrown. Done runs in every case.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.Localization;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterSelectedAssociableGraphics : ActionParameterGraphic
    {
        public ActionParameterSelectedAssociableGraphics()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterSelectedAssociableGraphics;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            try
            {
                IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
                Graphics = app.ActiveDocument.SelectSet.Graphics().AssociableGraphics();
                // Graphics is read back through the base getter, which turns a null assignment
                // into an empty collection, so the Count check is what decides.
                if (Graphics == null || Graphics.Count == 0)
                {
                    throw new AssociationOfNonAssociableGraphicsNotAllowedException();
                }
            }
            catch (AssociationOfNonAssociableGraphicsNotAllowedException)
            {
                ActualAction.Stop();
                MessageBox.Show(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.ErrMsgPopupForNoAssociableSelectionSSErrLog)
                    , GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ActualAction.Stop();
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
            finally
            {
                Done();
            }
        }
    }
}
