/*
 * Removes the link between the selected drawing element and its application item after the user
 * confirms. Initialize fetches the selected associated graphics parameter and the dissociate
 * message parameter from ActionFactory and registers both with this action. Validate rejects the
 * action when the active document's selection holds no associated graphics. Execute calls
 * Dissociate and then Refresh on the graphic only when the answer is Yes. In every case that does
 * not throw, Execute then runs base.Execute.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Dissociate the selected graphic
    /// </summary>
    public class ActionDissociateSelected : BaseAction
    {
        /// <summary>
        /// Supplies the selected graphic whose association is removed.
        /// </summary>
        ActionParameterSelectedAssociatedGraphics _graphicsParam = null;
        /// <summary>
        /// Carries the user's Yes or No answer, which is read as CanBeDissociated.
        /// </summary>
        ActionParameterDissociateMessage _messageParam = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionDissociateSelected()
        {
            ID = ActionNames.Dissociate_SelectedGraphics;
            // Flags the action for auto-save.
            IsAutoSave = true;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // We need to dissociate the selected graphic element
                _graphicsParam = (ActionParameterSelectedAssociatedGraphics)ActionFactory.GetRegisteredActionParameter(ParameterNames.SelectedAssociatedGraphics);
                // A missing registration throws, and the catch logs it, stops the action and
                // rethrows.
                if (_graphicsParam != null)
                {
                    _graphicsParam.ActualAction = this;
                    ActionParameters.Add(_graphicsParam);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedAssociatedGraphics");
                }

                _messageParam = (ActionParameterDissociateMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.DissociateMessage);
                if (_messageParam != null)
                {
                    _messageParam.ActualAction = this;
                    ActionParameters.Add(_messageParam);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDissociateMessage");
                }

                // The graphics parameter becomes the action's current parameter.
                ActualParameter = _graphicsParam;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogLevel.Critical);
                Stop();
                throw;
            }

        }

        /// <summary>
        /// Validate
        /// </summary>
        public override bool Validate()
        {
            // Checks the active document's live selection rather than the registered parameter. A
            // selection with zero associated graphics makes the action invalid.
            IApplication app = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument doc = app.ActiveDocument;
            if (doc.SelectSet.AssociatedGraphicsCount == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Execute dissociation
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Both the Yes answer and a present graphic are required. Refresh is called
                // directly after Dissociate on the same graphic.
                if (_messageParam != null && _messageParam.CanBeDissociated == DialogResult.Yes
                && _graphicsParam != null && _graphicsParam.Graphics != null)
                {
                    _graphicsParam.Graphics.Dissociate();
                    _graphicsParam.Graphics.Refresh();
                }
                // This runs even when the user declines or no graphic is set, unlike in the
                // associate action, where base.Execute sits inside the confirmation check.
                base.Execute();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogLevel.Critical);
                throw;
            }
        }
    }
}
