/*
 * Switches how graphics that are not associated are drawn, using the style in the registered
 * non-associated-style parameter. Initialize binds that parameter and Validate insists that it
 * carries a style. PreExecute counts the items to be redrawn to decide whether a determinate
 * progress bar is shown. Execute stores the style in the application configuration and asks the
 * active GraphicDocument to apply it through Differentiate. The active document is looked up
 * lazily and cached once found.
 */
using System;
using System.Linq;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionToggleGraphicsDifferentiation : BaseAction
    {
        #region Fields

        private ActionParameterNonAssociatedStyle _actionParameterNonAssociatedStyle;
        /// <summary>
        /// Captured once when the action is constructed and reused by every later step.
        /// </summary>
        private IApplication application = GraphicsSingleton.GetInstance().Application;
        private GraphicDocument _activeDocument;
        private int _differentiateItemCount;
        #endregion

        #region Properties

        /// <summary>
        /// Stays null while the active document is not a GraphicDocument and is looked up again on
        /// each access. Once found, it is cached for the life of the action, even if the active
        /// document changes afterwards.
        /// </summary>
        private GraphicDocument ActiveDocument
        {
            get
            {
                if (_activeDocument == null)
                {
                    var document = application.ActiveDocument as GraphicDocument;
                    if (document != null)
                    {
                        _activeDocument = document;
                    }
                }

                return _activeDocument;
            }
        }

        #endregion

        #region Constructor

        public ActionToggleGraphicsDifferentiation()
        {
            ID = ActionNames.ActionToggelGraphicsDifferentiation;
            ShowProgress = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// See <see cref="IAction.PreAction"/>
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// See <see cref="IAction.Initialize"/>
        /// </summary>
        public override void Initialize()
        {
            try
            {
                _actionParameterNonAssociatedStyle = (ActionParameterNonAssociatedStyle)ActionFactory.GetRegisteredActionParameter(ParameterNames.NonAssociatedStyle);
                if (_actionParameterNonAssociatedStyle != null)
                {
                    _actionParameterNonAssociatedStyle.ActualAction = this;
                    ActionParameters.Add(_actionParameterNonAssociatedStyle);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterNonAssociatedStyle");
                }

                ActualParameter = _actionParameterNonAssociatedStyle;
            }
            catch (Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// A missing style is thrown rather than reported as false, so Validate either returns true
        /// or throws.
        /// </summary>
        public override bool Validate()
        {
            if (_actionParameterNonAssociatedStyle.NonAssociatedStyle == null)
            {
                throw new ActionParamMissingException("ActionParameterNonAssociatedStyle");
            }

            return true;
        }

        /// <summary>
        /// See <see cref="IAction.PreExecute"/>
        /// </summary>
        public override void PreExecute()
        {
            _differentiateItemCount = GetDifferentiateItemsCount();

            // Small jobs of 149 items or fewer hide the progress display. With no active document
            // the count is 0 but this test fails, so the determinate values are still set, to 0.
            if (ActiveDocument != null && _differentiateItemCount < 150)
            {
                ShowProgress = false;
            }
            else
            {
                SetProgressBarDeterminateValues();
            }

            base.PreExecute();
        }

        private int GetDifferentiateItemsCount()
        {
            if (ActiveDocument == null)
            {
                return 0;
            }

            // Cast requires every cached item to be an IGraphic2D. Only top-level graphics, whose
            // parent is the document itself, that are not associated are counted.
            int allGraphics = ActiveDocument.GraphicsCache.Cast<IGraphic2D>().Count(g => g.Parent is IDocument && !g.IsAssociated);
            // Labels whose parent graphic is not associated are counted as well.
            int associatedLabels = ActiveDocument.GraphicsCache.OfType<ILabel>().Count(l => !l.Parent.IsAssociated);

            // Example: 100 unmanaged graphics, 30 unassociated top-level graphics and 25 such
            // labels give 155, which is at least 150, so a progress bar sized to 155 is shown.
            return (ActiveDocument.UnManagedGraphicsCount + allGraphics + associatedLabels);
        }

        private void SetProgressBarDeterminateValues()
        {
            // The description count and the progress count both use the item total, and the
            // description index starts at 1.
            ProgressInfoModel.PrimaryOperationDescriptionCount = _differentiateItemCount;
            ProgressInfoModel.PrimaryOperationProgressCount = _differentiateItemCount;
            ProgressInfoModel.PrimaryOperationDescriptionIndex = 1;
        }
        /// <summary>
        /// Changes appearance of graphics elements from Concentration to Individual and vice versa, 
        /// based on ActionParameterNonAssociatedStyle.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // With no document there is nothing to redraw, but base.Execute still runs.
                if (ActiveDocument == null)
                {
                    base.Execute();
                    return;
                }

                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.DifferentiateActionName);
                ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.DifferentiateOperationDescription);

                // The style goes into the shared application configuration before Differentiate
                // runs, so it remains set after this action ends.
                application.ApplicationConfiguration.NonAssociatedStyle = _actionParameterNonAssociatedStyle.NonAssociatedStyle;

                if (ActiveDocument != null)
                {
                    ActiveDocument.Differentiate();
                }

                base.Execute();
            }
            catch (Exception e)
            {
                Logger.Log(e, ErrorHandlingOptions.LogAndThrow);
                throw;
            }
        }
        #endregion
    }
}
