/*
 * Opens a view of the nested structure of one selected compound graphic. Initialize binds the
 * registered selected-compound-graphics parameter. Validate accepts the action only when the
 * associable graphics of that selection hold at most one item, and that item is a Graphic2D
 * implementing INestedGraphic. Execute repeats the same lookup, wraps the graphic in a
 * GraphicHierarchyModel and shows it through a view manager built for that model. It then disposes
 * both, so HierarchyModel is set only while Execute runs.
 */
using System.Linq;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionSmartSelection : BaseAction
    {
        private ActionParameterSelectedCompoundGraphics _actionParameterSelectedCompoundGraphics;

        internal ActionParameterSelectedCompoundGraphics ActionParameterSelectedCompoundGraphics
        {
            get { return _actionParameterSelectedCompoundGraphics; }
            set { _actionParameterSelectedCompoundGraphics = value; }
        }

        internal GraphicHierarchyModel HierarchyModel { get; set; }

        /// <summary>
        /// Initializer
        /// </summary>
        public ActionSmartSelection()
        {
            ID = ActionNames.ActionSmartSelection;
        }

        /// <summary>
        /// See <see cref="IAction.PreAction"/>.
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// See <see cref="IAction.Initialize"/>.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                _actionParameterSelectedCompoundGraphics = (ActionParameterSelectedCompoundGraphics)ActionFactory.GetRegisteredActionParameter(ParameterNames.ParameterSelectedCompoundGraphics);
                if (_actionParameterSelectedCompoundGraphics == null)
                {
                    throw new ActionParamMissingException("ActionParameterSelectedCompoundGraphics");
                }
                _actionParameterSelectedCompoundGraphics.ActualAction = this;
                ActionParameters.Add(_actionParameterSelectedCompoundGraphics);
                ActualParameter = _actionParameterSelectedCompoundGraphics;
            }
            catch (System.Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// See <see cref="IAction.Validate"/>.
        /// </summary>
        /// <returns>True if everything went fine</returns>
        public override bool Validate()
        {
            IGraphics graphics = _actionParameterSelectedCompoundGraphics.Graphics.AssociableGraphics();
            // A null set or more than one associable graphic is rejected here. An empty set passes
            // this test but gives null from FirstOrDefault below and fails there.
            if (graphics == null || graphics.Count > 1)
            {
                return false;
            }

            var associableGraphic = graphics.FirstOrDefault() as Graphic2D;
            if (associableGraphic == null)
            {
                return false;
            }

            // True only for a Graphic2D that also implements INestedGraphic.
            return associableGraphic is INestedGraphic;
        }

        /// <summary>
        /// Process for smart selection occurs.
        /// </summary>
        public override void Execute()
        {
            IViewManager viewManager = null;
            try
            {
                // The graphic is looked up again instead of being kept from Validate, so this
                // relies on the selection not changing between the two calls.
                Graphic2D associableGraphic = _actionParameterSelectedCompoundGraphics.Graphics.AssociableGraphics().FirstOrDefault() as Graphic2D;
                HierarchyModel = new GraphicHierarchyModel(associableGraphic);
                viewManager = ViewManagerFactory.Create(HierarchyModel);

                viewManager.ShowView();

                base.Execute();
            }
            catch (System.Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                throw;
            }
            finally
            {
                // Cleanup runs on success and on failure. HierarchyModel is also reset to null so
                // the disposed model cannot be reached through the property.
                if (viewManager != null)
                {
                    viewManager.Dispose();
                }
                if (HierarchyModel != null)
                {
                    HierarchyModel.Dispose();
                    HierarchyModel = null;
                }
            }
        }
    }
}
