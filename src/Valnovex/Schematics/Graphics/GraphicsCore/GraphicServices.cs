/*
 * A static front door that hands every drawing-engine request to one backend object, created on
 * first use and chosen by the running application's type. The Service property builds the backend
 * once and keeps it in s_service, and each public method only forwards its arguments and result
 * through it. Only the Rad application type has a backend, so with any other type every call that
 * reaches Service throws InvalidOperationException. ClearSelectSet is the one method that skips
 * the backend and works on the application's active document directly.
 */
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class GraphicServices
    {
        /// <summary>
        /// Holds the backend for the rest of the process. It stays null until the first member that
        /// needs Service is called.
        /// </summary>
        private static AbsServices s_service;
        private static AbsServices Service
        {
            get
            {
                // If InstantiateFactory throws, nothing is stored here, so the next access tries
                // to create the backend again and throws again.
                if (s_service == null)
                    s_service = InstantiateFactory();

                return s_service;
            }
        }

        internal static IHighlighter Highlighter
        {
            get { return Service.Highlighter; }
        }

        /// <summary>
        /// Picks the backend from the type reported by the application, so the result depends on
        /// which host is running.
        /// </summary>
        private static AbsServices InstantiateFactory()
        {
            if (General.GetApplication().Type == IApplicationTypes.Rad)
                return new RadServices();

            // Reached for every application type except Rad, which leaves s_service null.
            throw new System.InvalidOperationException();
        }

        /// <summary>
        /// Because the argument is dynamic, the call to the backend is bound at run time and the
        /// result is converted to string at run time too.
        /// </summary>
        public static string GetName(dynamic visualGraphic)
        {
            return Service.GetName(visualGraphic);
        }

        public static IList<object> ExtractInternalGeometries(dynamic groupOrSymbol2d)
        {
            return Service.ExtractInternalGeometries(groupOrSymbol2d);
        }

        public static IEnumerable<object> ExtractTextBoxes(string symbolDefinitionFileName,
            double xCoord, double yCoord)
        {
            return Service.ExtractTextBoxes(symbolDefinitionFileName, xCoord, yCoord);
        }

        public static bool IsGeometry(dynamic entity)
        {
            return Service.IsGeometry(entity);
        }

        /// <summary>
        /// The backend finds the geometry of the graphic that relates to the point (x, y), and the
        /// result is returned as dynamic.
        /// </summary>
        public static dynamic GetReferenceGeometry(IGraphic graphic, double x, double y)
        {
            return Service.GetReferenceGeometry(graphic, x, y);
        }

        public static dynamic GetClosestEntity(IList<object> entities, double x, double y)
        {
            return Service.GetClosestEntity(entities, x, y);
        }

        public static dynamic GetNormal(double x, double y, IGraphic graphic)
        {
            return Service.GetNormal(x, y, graphic);
        }

        public static dynamic GetGeometry(dynamic entity)
        {
            return Service.GetGeometry(entity);
        }

        /// <summary>
        /// The gid is looked up in the given document, with the parent visual graphic passed
        /// through as the context for the search.
        /// </summary>
        public static dynamic GetObjectByGid(IGraphicDocument graphicDocument, string gid, dynamic parentVisualGraphic)
        {
            return Service.GetObjectByGid(graphicDocument, gid, parentVisualGraphic);
        }

        public static int GetIndexOfSymbolInternal(IGraphic2D internalEntity)
        {
            return Service.GetIndexOfSymbolInternal(internalEntity);
        }

        public static dynamic GetRootSymbol(dynamic visualGraphic)
        {
            return Service.GetRootSymbol(visualGraphic);
        }

        public static dynamic GetParent(dynamic visualGraphic)
        {
            return Service.GetParent(visualGraphic);
        }

        public static string GetNestedGidByObject(dynamic visualGraphic)
        {
            return Service.GetNestedGidByObject(visualGraphic);
        }

        /// <summary>
        /// Written as a dynamically bound call because radEntity is dynamic. The set, name and
        /// value strings reach the backend unchanged.
        /// </summary>
        public static void AddAttribute(dynamic radEntity, string attributeSetName, string attributeName,
            string attributeValue)
        {
            Service.AddAttribute(radEntity, attributeSetName, attributeName, attributeValue);
        }

        /// <summary>
        /// Front display the layer with the given name and all the required dependency as well.
        /// </summary>
        /// <param name="document"> Target document.</param>
        /// <param name="name">Name of the grpah level to front display. </param>
        public static void DisplayLayer(IGraphicDocument document, string name)
        {
            Service.DisplayLayer(document, name);
        }

        /// <summary>
        /// Unlike DisplayLayer, this takes the concrete GraphicDocument, so callers that hold only
        /// IGraphicDocument have to cast first.
        /// </summary>
        public static IList<GraphicLayer> GetLayers(GraphicDocument document, string sheetName)
        {
            return Service.GetLayers(document, sheetName);
        }

        public static void ActivateLayer(GraphicDocument graphicDocument, string sheetName, string layerName)
        {
            Service.ActivateLayer(graphicDocument, sheetName, layerName);
        }

        /// <summary>
        /// Both out values are set only by the backend; this method adds no default of its own.
        /// </summary>
        public static void GetClosestPoint(IGraphic graphic, double x, double y, out double closestX, out double closestY)
        {
            Service.GetClosestPoint(graphic, x, y, out closestX, out closestY);
        }

        /// <summary>
        /// Passes the flag that decides whether the display refreshes after each change.
        /// WindowRefresh is the explicit refresh call.
        /// </summary>
        public static void UpdateDisplayBehavior(bool refreshOnChange)
        {
            Service.UpdateDisplayBehavior(refreshOnChange);
        }

        public static void WindowRefresh()
        {
            Service.WindowRefresh();
        }

        internal static string GetSheetName(IGraphicDocument document, string sheetID)
        {
            return Service.GetSheetName(document, sheetID);
        }

        internal static string GetLayerName(IGraphic2D graphic2D)
        {
            return Service.GetLayerName(graphic2D);
        }

        internal static ILabel FindEnterpriseLabels(GraphicDocument graphicDocument)
        {
            return Service.FindEnterpriseLabels(graphicDocument);
        }

        internal static dynamic BackgroundSheet(GraphicDocument graphicDocument)
        {
            return Service.BackgroundSheet(graphicDocument);
        }

        internal static bool IsBackgroundSheet(GraphicDocument graphicDocument, dynamic objSheet)
        {
            return Service.IsBackgroundSheet(graphicDocument, objSheet);
        }

        internal static void ApplyStyle(Graphic2D graphic, IGraphicStyle style)
        {
            Service.ApplyStyle(graphic, style);
        }

        public static void AddCopyAttribute(Graphic2D graphic2D)
        {
            Service.AddCopyAttribute(graphic2D);
        }

        internal static int GetWorkingSheetIndex(GraphicDocument graphicDocument)
        {
            return Service.GetWorkingSheetIndex(graphicDocument);
        }

        internal static void ClearSelectSet()
        {
            // Uses GraphicsSingleton rather than Service, so this works without creating the
            // backend.
            var application = GraphicsSingleton.GetInstance().Application;
            // When no document is open there is no selection to clear, and the call does nothing.
            if (application.ActiveDocument != null)
                application.ActiveDocument.SelectSet.Clear();
        }
    }
}
