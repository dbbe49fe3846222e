/*
 * Finds the drawing item linked to a given plant item ID in the active document, selects it and
 * brings it into view. Initialize gathers two parameters: the application item, which carries the
 * ID, and a zoom flag. Validate insists on a non-empty ID and an open active document. Execute
 * looks up all graphics associated with the ID and picks one through IdentifyGraphicBySheet, which
 * prefers the active sheet. It then replaces the current selection with that graphic and focuses
 * it, zooming only when the flag asks for it.
 */
using System;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionFindAssociatedGraphic : BaseAction
    {
        /// <summary>
        /// Supplies ApplicationItemID, the key used to look up the associated graphics.
        /// </summary>
        private ActionParameterApplicationItem _actionParameterApplicationItem;
        /// <summary>
        /// Its IsZoomRequired value is passed to Focus and decides whether the view zooms to the
        /// found graphic.
        /// </summary>
        private ActionParameterNeedZoom _actionParameterNeedZoom;

        /// <summary>
        /// Contructor
        /// </summary>
        public ActionFindAssociatedGraphic()
        {
            ID = ActionNames.FindAssociatedGraphic;
        }

        /// <summary>
        /// Pre-execution
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// Initialize the action
        /// </summary>
        public override void Initialize()
        {
            try
            {
                //Get the Application Item parameter
                _actionParameterApplicationItem = (ActionParameterApplicationItem)ActionFactory.GetRegisteredActionParameter(ParameterNames.ApplicationItemID);
                if (_actionParameterApplicationItem != null)
                {
                    _actionParameterApplicationItem.ActualAction = this;
                    ActionParameters.Add(_actionParameterApplicationItem);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterApplicationItem");
                }

                // Setup the parameter for the actions triggered by this one
                _actionParameterNeedZoom = (ActionParameterNeedZoom)ActionFactory.GetRegisteredActionParameter(ParameterNames.NeedZoom);
                if (_actionParameterNeedZoom != null)
                {
                    _actionParameterNeedZoom.ActualAction = this;
                    ActionParameters.Add(_actionParameterNeedZoom);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterNeedZoom");
                }

                ActualParameter = _actionParameterApplicationItem;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                Stop();
                throw;
            }
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            IApplication theApplication = GraphicsSingleton.GetInstance().Application;
            // A missing or empty ID is treated as an error and thrown, rather than reported
            // through a false return.
            if (_actionParameterApplicationItem == null || string.IsNullOrEmpty(_actionParameterApplicationItem.ApplicationItemID))
            {
                throw new ActionParamMissingException("ApplicationItem");
            }
            IGraphicDocument activeDocument = theApplication.ActiveDocument;

            // A null document, or one that is not open, makes the action invalid.
            return activeDocument != null && activeDocument.IsOpen;
        }

        /// <summary>
        /// Execute the action
        /// </summary>
        public override void Execute()
        {
            try
            {
                IApplication theApplication = GraphicsSingleton.GetInstance().Application;
                if (_actionParameterApplicationItem == null || string.IsNullOrEmpty(_actionParameterApplicationItem.ApplicationItemID))
                {
                    throw new ActionParamMissingException("ApplicationItem");
                }
                IGraphicDocument activeDocument = theApplication.ActiveDocument;
                // Collects every graphic linked to the ID in the active document;
                // IdentifyGraphicBySheet below chooses among them by sheet.
                IGraphics graphics = activeDocument.GetAssociatedGraphics(_actionParameterApplicationItem.ApplicationItemID);
                // When no graphic is linked, an empty-selection error is reported and the action
                // ends without calling base.Execute.
                if (graphics == null || graphics.Count == 0)
                {
                    ReportError(GraphicsCoreResourceManager.GetString(ActionDzErrors.EmptySelectSet));
                    return;
                }

                // A null here means either the document is not an AbsDocument or no graphic could
                // be chosen; both report the same error.
                IGraphic2D graphic2d = IdentifyGraphicBySheet(activeDocument, graphics);
                if (graphic2d == null)
                {
                    ReportError(GraphicsCoreResourceManager.GetString(ActionDzErrors.EmptySelectSet));
                    return;
                }

                // Clearing first means the found graphic is the only selected item once Select
                // runs.
                activeDocument.SelectSet.Clear();
                // Focus runs before Select, and it zooms only when IsZoomRequired is true.
                graphic2d.Focus(_actionParameterNeedZoom.IsZoomRequired);
                graphic2d.Select();
                base.Execute();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// By default, the graphic is graphics.First(). We need to identify graphic that is in the 
        /// active sheet
        /// </summary>
        /// <param name="activeDocument"> current document </param>
        /// <param name="graphics"> graphics associated with item id</param>
        private static IGraphic2D IdentifyGraphicBySheet(IGraphicDocument activeDocument, IGraphics graphics)
        {
            // Only AbsDocument exposes ActiveSheetID, so any other document type yields null and
            // Execute reports the empty-selection error.
            var document = activeDocument as AbsDocument;
            if (document == null)
                return null;
            // Sheet IDs are compared as integers on both sides of the match below.
            int activeSheet = Convert.ToInt32(document.ActiveSheetID);

            // First preference is graphics on the active sheet. Example: with active sheet 2 and
            // graphics on sheets 3 and 2, the one on sheet 2 is returned.
            var graphicsPerSheetId = from c in graphics.Cast<IGraphic2D>() where Convert.ToInt32(c.SheetID) == activeSheet select c;
            if (graphicsPerSheetId == null || graphicsPerSheetId.Count() == 0)
            {
                // When no graphic is on the active sheet, the graphics are ordered by sheet
                // number; graphics on sheets 5 and 3 therefore give the one on sheet 3.
                graphicsPerSheetId = (from c in graphics.Cast<IGraphic2D>() orderby Convert.ToInt32(c.SheetID) select c);
            }

            // When several graphics share the chosen sheet, the first in collection order wins.
            return graphicsPerSheetId.FirstOrDefault();
        }
    }
}
