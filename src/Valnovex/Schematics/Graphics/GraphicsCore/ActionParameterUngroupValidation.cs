/*
 * Checks that the current selection can be ungrouped before an ungroup action runs. Validate
 * throws a separate exception for each kind of failure, and Resolve maps each one to its own
 * localized information message, stopping the action when there is one. Other exceptions are not
 * caught here, but Done still runs because it sits in the finally block.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterUngroupValidation : BaseActionParameter
    {
        public ActionParameterUngroupValidation()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterUngroupValidation;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            try
            {
                IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
                IGraphicsCore.IGraphics selectedGraphics = app.ActiveDocument.SelectSet.Graphics();
                Validate(selectedGraphics);
            }
            catch (EmptySelectionException)
            {
                ShowError(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Msg_InvalidSelection));
            }
            catch (EmptyGroupSelectionException)
            {
                ShowError(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Msg_EmptyGroup));
            }
            catch (UngroupingInternalGroupNotAllowedException)
            {
                ShowError(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Msg_UngroupingInternalGroup));
            }
            finally
            {
                Done();
            }
        }

        private static bool Validate(IGraphicsCore.IGraphics selectedGraphics)
        {
            // The order matters: a null or empty selection is reported first, then a selection
            // with no groups, then any group whose Parent is not the document. Example: a
            // top-level group plus a line passes, while a group whose Parent is another graphic
            // fails the last check.
            if (selectedGraphics == null || selectedGraphics.Count < 1)
            {
                throw new EmptySelectionException();
            }

            if (selectedGraphics.OfType<IGraphicsCore.IGroup>().Count() < 1)
            {
                throw new EmptyGroupSelectionException();
            }

            if (selectedGraphics.OfType<IGraphicsCore.IGroup>().Any(g => !(g.Parent is IGraphicsCore.IGraphicDocument)))
            {
                throw new UngroupingInternalGroupNotAllowedException();
            }

            // Resolve ignores this return value and relies on the exceptions instead.
            return true;
        }

        private void ShowError(string message)
        {
            // ActualAction may be null; in that case the stop is skipped and the message is still
            // shown.
            if (ActualAction != null)
            {
                ActualAction.Stop();
            }

            MessageBox.Show(message, GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
