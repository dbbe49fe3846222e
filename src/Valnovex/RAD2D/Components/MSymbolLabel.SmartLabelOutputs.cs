/*
 * Places a smart label symbol and tracks it while it is dragged. AddSmartLabelOutputs converts a
 * symbol into a group and sorts each member by type code. Smart labels, non-smart points and other
 * geometry go into m_collSymbolOutput under their keys, while smart points are gathered as drag
 * points. The method then groups either the drag points or the geometry onto the supplied smart
 * label, or returns a standalone label. DragSmartLabel reads the shared g_Symbol and the behaviour
 * and target globals and sets the label's connect point against its first watched object.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SmartLabel;

using SL = Valnovex.RAD2D.Components.SmartLabel.SmartLabel;
using Point = Valnovex.RAD2D.Point2d;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// Type codes that sort the symbol's members: SMART_LABEL_TYPE is matched against
        /// GetTypeOfDynamic, while the other three are matched against geom.Type cast to int.
        /// </summary>
        private const int SMART_LABEL_TYPE = -694205729;
        private const int DIMENSION_TYPE = 488188096;
        private const int POINT_2D_TYPE = -1728529392;
        private const int LABEL_LINE_TYPE = 1906059870;

        // AddSmartLabelOutputs adds outputs from objSymbol to the SL instance.
        // It puts each output into m_collSymbolOutput under its own key.
        // It returns the smart label, if the smart label is not part of the assembly (i.e. standalone)
        internal static SL AddSmartLabelOutputs(Symbol2d objSymbol, SL smartLabelObj, ref bool bPartOfAssembly)
        {
            // Stays null unless a qualifying smart label with no watches is found; a null result
            // means the label was attached to an assembly instead.
            SL returnedLabel = null;
            // The out flag is reset here, so the value logged just below is always false; it only
            // becomes true at the end when label components were counted.
            bPartOfAssembly = false;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.AddSmartLabelOutputs",
                    null, 3);
                Logger.m_log.LogParameter("object", objSymbol);
                Logger.m_log.LogParameter("object", smartLabelObj);
                Logger.m_log.LogParameter("System.Boolean", bPartOfAssembly);
            }

            Valnovex.RAD2D.Group symbolContents = null;
            int numGeomIds = 0;
            int numDragPoints = 0;
            int numKeyPoints = 0;
            int numLabelComponents = 0;
            /* optimization: temporary objects are at methods level and cleared when needed */
            Collection<DrawingObjectBase> geomIds = null;
            Collection<DrawingObjectBase> geomIdsToGroup = null;
            Collection<DrawingObjectBase> pointsToGroup = null;
            bool bPartOfAssemblyTemp = false;
            Valnovex.RAD2D.Group groupIdsToGroup = null;
            int i = 0;
            int j = 0;
            bool bExtraneousGroupsExist = false;
            Point dragPoint = null;

            try
            {
                // Null inputs throw into the local catch, which logs the error; cleanup still runs
                // and the method returns null with bPartOfAssembly false.
                if ((objSymbol == null) || (smartLabelObj == null))
                {
                    throw new Exception("MSymbolLabel.AddSmartLabelOutputs: null objSymbol or smartLabelObj");
                }

                geomIds = new Collection<DrawingObjectBase>();
                geomIdsToGroup = new Collection<DrawingObjectBase>();
                pointsToGroup = new Collection<DrawingObjectBase>();
                numGeomIds = 0;
                numDragPoints = 0;
                numKeyPoints = 0;
                numLabelComponents = 0;
                // Assumes an assembly until a standalone smart label or a label line is met; this
                // flag later chooses between grouping the drag points and deleting them.
                bPartOfAssemblyTemp = true;
                bExtraneousGroupsExist = false;

                // Every later step works on the group returned by Convert, not on the symbol
                // itself.
                symbolContents = objSymbol.Convert();

                objSymbol = null;

                // The shared output map is rebuilt on each call; Dictionary.Add throws on a
                // repeated key, which aborts the remaining steps through the catch.
                m_collSymbolOutput = new Dictionary<string, object>();
                foreach (RADObject geom in symbolContents)
                {
                    // Smart labels are recognised through GetTypeOfDynamic rather than through the
                    // Type property used by the other branches.
                    int tmpType = GetTypeOfDynamic(geom);
                    if (tmpType == SMART_LABEL_TYPE)
                    {
                        SL tmpSL = (SL)(object)geom;
                        m_collSymbolOutput.Add(tmpSL.Key(), geom);

                        // Only smart labels that are not labels, or that fit their graphics to
                        // text, count as label components; one with no watches becomes the
                        // standalone label to return.
                        if ((!(MGraphics.IsLabel(tmpSL))) || (MGraphics.IsGraphicsFitToText(tmpSL)))
                        {
                            numLabelComponents++;
                            if (tmpSL.WatchCount == 0)
                            {
                                bPartOfAssemblyTemp = false;
                                returnedLabel = tmpSL;
                            }
                        }

                        // Unless symbol layers are handled elsewhere, the label is moved to the
                        // active layer of the active sheet.
                        if (g_HandlesSymbolLayers == false)
                        {
                            tmpSL.Layer = g_Application.ActiveDocument.ActiveSheet.Layers.ActiveLayer.Name;
                        }
                    }
                    else if ((int)geom.Type == DIMENSION_TYPE)
                    {
                        // Dimensions are deleted and never enter the outputs or any group.
                        Dimension tmpDim = (Dimension)geom;
                        tmpDim.Delete();
                    }
                    else
                        if ((int)geom.Type == POINT_2D_TYPE)
                    {
                        Point tmpPoint2d = (Point)geom;

                        // If the point isn't deemed objSmartPoint, add it to the saved colleciton.
                        if (MGraphics.IsSmartPoint(tmpPoint2d, false))
                        {
                            // Smart points are held as drag points and kept out of
                            // m_collSymbolOutput; numDragPoints always equals the count in
                            // pointsToGroup, which the deletion loop relies on.
                            pointsToGroup.Add((DrawingObjectBase)geom);
                            numDragPoints++;
                            if (!tmpPoint2d.IsAttributeSetPresent("_DragPoint"))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Ordinary points are treated like other geometry: they become outputs
                            // and are candidates for the geometry group.
                            m_collSymbolOutput.Add(tmpPoint2d.Key(), tmpPoint2d);
                            geomIds.Add(tmpPoint2d);
                            numGeomIds++;
                        }
                    }
                    else
                    {
                        // All remaining members are used dynamically so that Key() can be called
                        // whatever their concrete type.
                        dynamic otherGeom = geom;
                        m_collSymbolOutput.Add(otherGeom.Key(), otherGeom);
                        // A label line counts as a label component and marks the label as
                        // standalone, even though no label is returned for it.
                        if ((int)geom.Type == LABEL_LINE_TYPE)
                        {
                            numLabelComponents++;
                            bPartOfAssemblyTemp = false;
                        }
                        geomIds.Add(otherGeom);
                        numGeomIds++;
                    }
                }

                // The group is ungrouped only after the loop has finished enumerating it.
                symbolContents.Ungroup();

                // Example: one watching, fit-to-text smart label, two smart points and one line
                // keep the flag true, so the two points are grouped here onto smartLabelObj and
                // the line is grouped below.
                if (bPartOfAssemblyTemp)
                {
                    // An assembly label always gets at least one drag point; a default one is made
                    // at g_dDragToX, g_dDragToY on the active sheet.
                    if (numDragPoints == 0)
                    {
                        dragPoint = MGraphics.CreateDefaultDragPoint(g_dDragToX, g_dDragToY, g_Application.ActiveDocument.ActiveSheet);
                        pointsToGroup.Add(dragPoint);
                        numDragPoints = 1;
                    }

                    // The new group becomes part of smartLabelObj, and the local reference is
                    // cleared so it is not reused for the geometry group.
                    groupIdsToGroup = g_Application.ActiveDocument.ActiveSheet.Groups.AddByObjects(pointsToGroup, false);
                    smartLabelObj.AddDrawingObject(groupIdsToGroup);
                    groupIdsToGroup = null;
                }
                else
                {
                    // For a standalone label the drag points are deleted, but first any of their
                    // relationships that match a collected geometry entry are deleted and that
                    // slot is nulled.
                    for (i = 0; i < numDragPoints; i++)
                    {
                        if (pointsToGroup[i].Relationships.Count != 0)
                        {
                            foreach (Relation2d r2d in pointsToGroup[i].Relationships)
                            {
                                for (j = 0; j < numGeomIds; j++)
                                {
                                    // Breaking after the first match means each relationship
                                    // removes at most one geometry slot.
                                    if (r2d == geomIds[j])
                                    {
                                        r2d.Delete();
                                        geomIds[j] = null;
                                        bExtraneousGroupsExist = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // The point itself is deleted whether or not it had relationships.
                        dynamic pointToDelete = pointsToGroup[i];
                        pointToDelete.Delete();
                    }
                }


                // Geometry is grouped onto smartLabelObj only when no standalone label is returned
                // and there is at least one geometry member.
                if (returnedLabel == null)
                {
                    if (numGeomIds > 0)
                    {
                        // Nulled slots must be skipped because the group is built from the
                        // compacted list; numKeyPoints counts the survivors.
                        if (bExtraneousGroupsExist)
                        {
                            for (i = 0; i < numGeomIds; i++)
                            {
                                if (geomIds[i] != null)
                                {
                                    geomIdsToGroup.Add(geomIds[i]);
                                    numKeyPoints++;
                                }
                            }
                            groupIdsToGroup = g_Application.ActiveDocument.ActiveSheet.Groups.AddByObjects(geomIdsToGroup, false);
                        }
                        else
                        {
                            groupIdsToGroup = g_Application.ActiveDocument.ActiveSheet.Groups.AddByObjects(geomIds, false);
                        }

                        // Grouped members are removed from the outputs, so m_collSymbolOutput ends
                        // up holding only what was not folded into the label.
                        foreach (dynamic geomIdToGroup in groupIdsToGroup)
                        {
                            if (geomIdToGroup != null)
                            {
                                m_collSymbolOutput.Remove(geomIdToGroup.Key());
                            }

                        }
                        smartLabelObj.AddDrawingObject(groupIdsToGroup);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged rather than rethrown, so callers get whatever returnedLabel
                // and flag were reached.
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.AddSmartLabelOutputs");
            }

  
            // Cleanup runs after the catch, so the temporary collections are emptied on both the
            // success and the failure path.
            if (geomIds != null)
            {
                geomIds.Clear();
                geomIds = null;
            }
            if (geomIdsToGroup != null)
            {
                geomIdsToGroup.Clear();
                geomIdsToGroup = null;
            }
            if (pointsToGroup != null)
            {
                pointsToGroup.Clear();
                pointsToGroup = null;
            }
            groupIdsToGroup = null;
            symbolContents = null;
            // Any counted label component, watching or standalone, reports the label as part of an
            // assembly through the out parameter.
            if (numLabelComponents > 0)
            {
                bPartOfAssembly = true;
            }
            dragPoint = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", bPartOfAssembly);
                Logger.m_log.LogParameter("Out", returnedLabel);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.AddSmartLabelOutputs");
            }

            // In the worked example this returns null and sets bPartOfAssembly to true.
            return returnedLabel;
        }

        /// <summary>
        /// Moves the connect point of the label held in g_Symbol towards X, Y, using only its first
        /// watched object.
        /// </summary>
        internal static void DragSmartLabel(double X, double Y)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.DragSmartLabel",
                    null, 2);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
            }

            SL label = null;
            DrawingObjectBase watchedObject = null;
            double x = 0.0;
            double y = 0.0;
            try
            {
                // Without a current symbol the method logs an error through the catch and does
                // nothing else.
                if (g_Symbol == null)
                {
                    throw new Exception("MSymbolLabel.DragSmartLabel: has null g_Symbol");
                }
                label = (SmartLabel.SmartLabel)g_Symbol;

                // Skipped when double-click labelling is on, unless parallel alignment is also on.
                if (!g_SymbolBehaviors.DoubleClickLabel || g_SymbolBehaviors.AlignParallel)
                {
                    // Only watch index 0 is considered; a null watch leaves the label unchanged.
                    watchedObject = (DrawingObjectBase)label.GetWatch(0);
                    if (watchedObject != null)
                    {
                        // Watched points and objects without a geometry type are ignored, so
                        // dragging only snaps to geometry.
                        if ((int)watchedObject.Type != POINT_2D_TYPE
                            && MGraphics.HasGeometryType((int)watchedObject.Type))
                        {
                            // DoLocate runs first because g_iNumTargets, read next, decides
                            // whether the adjusted point is computed against the watched object or
                            // with no object.
                            DoLocate(X, Y);

                            // Smart mouse offset seems to be required, at least in the default case. Otherwise if we normally click on
                            // a locate object's corner with its graphics borders do not cut it (i.e. our graphic styles only have lines = 0), 
                            // it will be placed just shifted off the locate because the input X, Y is the gmouse which is shifted to our
                            // right
                            if (g_iNumTargets != 0)
                            {
                                GetSmartMouseAdjustedPoint(watchedObject, X, Y, out x, out y);
                            }
                            else
                            {
                                GetSmartMouseAdjustedPoint(null, X, Y, out x, out y);
                            }

                            // A position that lands on a key point of the watched object connects
                            // there; any other position connects as arbitrary at the same x, y.
                            if (MGraphics.PointIsKeyPoint(watchedObject, x, y))
                            {
                                label.SetConnectPoint(LabelConnectPointType.igConnectByKeyPoint, x, y);
                            }
                            else
                            {
                                label.SetConnectPoint(LabelConnectPointType.igConnectOnElement, x, y);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a drag step that fails leaves the label
                // where it was.
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.DragSmartLabel");
            }

            label = null;
            watchedObject = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.DragSmartLabel");
            }
        }
    } // Class

} // Namespace
