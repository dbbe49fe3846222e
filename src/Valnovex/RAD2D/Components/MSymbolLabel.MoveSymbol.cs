/*
 * Applies the placement state held in shared fields (drag-to point, angle, symbol behaviours, drag
 * points) to a smart label or plant-item symbol that is being placed. A label is turned and
 * positioned first. It is then tied to its target in one of two ways: glued with a watch on the
 * target, or computed per target. For non-symbol targets, existing watches are pruned and a loop
 * check runs before a new watch is added. Moving is incremental: after each step the from point
 * advances to the drag-to point and the previous angle to the current angle, so repeated calls
 * apply only the change since the last call. Each routine logs its entry and exit when logging is
 * on, and passes any caught exception to Logger.HandleRADError.
 */
using System;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.LocateHelper;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Module class
    /// </summary>
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// Checks the label, copies the placement angle and drag-to point onto it, and, when a
        /// target is given, decides whether the label follows that target through a watch or
        /// through per-target computation.
        /// </summary>
        internal static void ConfigureSmartLabel(SmartLabel.SmartLabel smartLabelObj, object objTarget, AttributeSet attrSetToWatch)
        {
            int i;
            object objWatchObject = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.ConfigureSmartLabel", null, 3);
                Logger.m_log.LogParameter("object", smartLabelObj);
                Logger.m_log.LogParameter("object", objTarget);
                Logger.m_log.LogParameter("object", attrSetToWatch);
            }
            try
            {
                // A null label, or one that carries any of the three drawing attribute sets, is
                // rejected by throwing into the catch at the end, so the label is left unchanged.
                if (smartLabelObj == null)
                {
                    throw new System.Exception("MSymbolLabel.ConfigureSmartLabel has null smartLabelObj");
                }
                else if (smartLabelObj.IsAttributeSetPresent("_Drawings") ||
                         smartLabelObj.IsAttributeSetPresent("_DrawingsModificationInfo") ||
                         smartLabelObj.IsAttributeSetPresent("_DrawingModificationInfo"))
                {
                    throw new System.Exception("MSymbolLabel.ConfigureSmartLabel has invalid AttributeSet");
                }
                else
                {
                    // Angle and origin are set before the target test, so even a null target
                    // leaves the label turned and placed at the drag-to point.
                    smartLabelObj.Angle = g_dAngle;
                    smartLabelObj.SetOrigin(g_dDragToX, g_dDragToY);
                    if (objTarget != null)
                    {
                        // Glue locks the label to geometry and later keeps it in step through a
                        // watch on the target. Without glue the label is unlocked and recomputed
                        // per target, and neither branch below adds a watch.
                        if (g_SymbolBehaviors.GlueToTarget)
                        {
                            smartLabelObj.LockedToGeometry = true;
                        }
                        else
                        {
                            smartLabelObj.LockedToGeometry = false;
                            smartLabelObj.ComputeType = LabelComputeType.igByElement;
                        }
                        // A plant-item symbol target gets its connect point, and a watch if glued,
                        // directly. Every other target type first goes through watch pruning and a
                        // loop check.
                        switch (GetTypeOfDynamic(g_Symbol))
                        {
                            case (int)ObjectType.drwObjectTypePlantItemSymbol:
                                //
                                // symbol is locked - 
                                //       if attach point is a keypoint then connect to the keypoint, 
                                //       otherwise connect to a user defined point
                                //
                                if (MGraphics.PointIsKeyPoint(objTarget, g_dDragToX, g_dDragToY))
                                {
                                    smartLabelObj.SetConnectPoint(LabelConnectPointType.igConnectByKeyPoint,
                                                                  g_dDragToX,
                                                                  g_dDragToY);
                                }
                                else
                                {
                                    smartLabelObj.SetConnectPoint(LabelConnectPointType.igConnectOnElement,
                                                                  g_dDragToX,
                                                                  g_dDragToY);
                                }
                                // For this target type the watch is added whenever glue is on,
                                // with no loop check.
                                if (g_SymbolBehaviors.GlueToTarget)
                                {
                                    smartLabelObj.AddWatch((DrawingObjectBase)objTarget);
                                }
                                break;
                            default:
                                if (!smartLabelObj.IsAttributeSetPresent("_Drawings") &&
                                    !smartLabelObj.IsAttributeSetPresent("_DrawingsModificationInfo") &&
                                    !smartLabelObj.IsAttributeSetPresent("_DrawingModificationInfo"))
                                {
                                    //
                                    // remove unlocked symbols since they'll only cause loops
                                    // and not updates
                                    //
                                    for (i = smartLabelObj.WatchCount - 1; i >= 0; i--)
                                    {
                                        objWatchObject = smartLabelObj.GetWatch(i);
                                        // Walks the watches from the last index down to zero. A
                                        // watch on a Symbol2d is cleared only when attrSetToWatch
                                        // is given; a watch on any other type is always cleared.
                                        if (GetTypeOfDynamic(objWatchObject) == (int)ObjectType.igSymbol2d)
                                        {
                                            if (attrSetToWatch != null)
                                            {
                                                smartLabelObj.SetWatch(i, null);
                                            }
                                        }
                                        else
                                        {
                                            smartLabelObj.SetWatch(i, null);
                                        }
                                    }
                                    // The connect point type depends on whether the drag-to point
                                    // lies on a keypoint of the target, as in the plant-item case.
                                    if (MGraphics.PointIsKeyPoint(objTarget, g_dDragToX, g_dDragToY))
                                    {
                                        smartLabelObj.SetConnectPoint(LabelConnectPointType.igConnectByKeyPoint,
                                                                      g_dDragToX,
                                                                      g_dDragToY);
                                    }
                                    else
                                    {
                                        smartLabelObj.SetConnectPoint(LabelConnectPointType.igConnectOnElement,
                                                                      g_dDragToX,
                                                                      g_dDragToY);
                                    }
                                    // The cast to RADObject throws into the catch if the target is
                                    // not one. When a loop is reported, no watch is added, the
                                    // lock state is left unchanged and only a log line is written.
                                    if (!LoopDetected(smartLabelObj, (RADObject)objTarget))
                                    {
                                        if (g_SymbolBehaviors.GlueToTarget)
                                        {
                                            smartLabelObj.AddWatch((DrawingObjectBase)objTarget);
                                            // The lock state is set only together with adding the
                                            // watch, so an unglued label never changes it here.
                                            SetLockState(iLockState.IS_LOCKED);
                                        }
                                    }
                                    else
                                    {
                                        Logger.m_log.LogToFile("MSymbolLabel.ConfigureSmartLabel has no loops detected");
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.ConfigureSmartLabel");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.ConfigureSmartLabel");
            }
        }

        /// <summary>
        /// Replaces the document selection with the objects queued in g_collObjsToSelect, then
        /// empties the queue so a later call does not select them again. A null queue leaves the
        /// selection empty. If an Add fails, Clear is skipped and the queue keeps its objects.
        /// </summary>
        internal static void UpdateSelectSet()
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.UpdateSelectSet", null, 0);
            }
            try
            {
                g_Application.ActiveDocument.SelectSet.RemoveAll();
                if (g_collObjsToSelect != null)
                {
                    foreach (DrawingObjectBase drawingObj in g_collObjsToSelect)
                    {
                        g_Application.ActiveDocument.SelectSet.Add(drawingObj);
                    }
                    g_collObjsToSelect.Clear();
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.UpdateSelectSet");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.UpdateSelectSet");
            }
        }

        /// <summary>
        /// Returns the index of the stored drag point closest to (X, Y), measured with
        /// MinDistanceBetween from a temporary point geometry. Returns 0 when g_iNumDragPoints is
        /// zero or when an error occurs before any point is compared.
        /// </summary>
        internal static int FindClosestDragPointIndex(double X, double Y)
        {
            int i, iClosestPtIndex;
            double dX1 = 0, dY1 = 0, dDistance, dClosestDistance = 0;
            PointGeometry2d pointGeom = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.FindClosestDragPointIndex", null, 2);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
            }
            iClosestPtIndex = 0;
            try
            {
                pointGeom = g_GeometryServices.CreatePointGeometry2d(X, Y);
                for (i = 0; i < g_iNumDragPoints; i++)
                {
                    dDistance = pointGeom.MinDistanceBetween(g_DragPoints[i],
                                                             ref dX1,
                                                             ref dY1);
                    // The first point always seeds the minimum, and later points replace it only
                    // when strictly closer, so ties keep the lower index. For example, distances
                    // 5, 2, 2 give index 1.
                    if (i == 0 ||
                        dDistance < dClosestDistance)
                    {
                        dClosestDistance = dDistance;
                        iClosestPtIndex = i;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.FindClosestDragPointIndex");
            }
            finally
            {
                // The temporary point geometry is disposed even when the distance loop fails.
                if (pointGeom != null)
                {
                    pointGeom.Dispose();
                }
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Int32", iClosestPtIndex);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.FindClosestDragPointIndex");
            }
            return iClosestPtIndex;
        }

        /// <summary>
        /// Move symbol so its attach point is located at the specified location g_dDragToX, g_dDragToY. 
        /// If the symbol is to be mirrored, mirror it about the line through its current position at its current angle.
        /// </summary>
        /// <param name="objGraphic"></param>
        /// <param name="bMirrorSymbol">If true, mirror the symbol</param>
        /// <param name="bForPlacement"></param>
        internal static void MoveSymbol(object objGraphic,
                            bool bMirrorSymbol,
                            bool bForPlacement = false)
        {
            double dRotationAngle, dTo1X = 0, dTo1Y = 0;
            LineGeometry2d oLine = null;
            Transform oTrans = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.MoveSymbol", null, 3);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("System.Boolean", bMirrorSymbol);
                Logger.m_log.LogParameter("System.Boolean", bForPlacement);
            }
            try
            {
                int iObjectType;
                SmartLabel.SmartLabel oLabelGraphic = null;
                Symbol2d oSymbolGraphic = null;
                // Only smart labels and plant-item symbols are handled. Any other type throws into
                // the catch, and nothing is moved.
                iObjectType = GetTypeOfDynamic(objGraphic);
                if (iObjectType == (int)ObjectType.igSmartLabel2d)
                {
                    oLabelGraphic = (SmartLabel.SmartLabel)objGraphic;
                }
                else if (iObjectType == (int)ObjectType.drwObjectTypePlantItemSymbol)
                {
                    oSymbolGraphic = (Symbol2d)objGraphic;
                }
                else
                {
                    throw new System.Exception("MSymbolLabel.MoveSymbol has invalid type of objGraphic");
                }

                //
                // turn off the calculation while the object is moved
                //
                g_Application.ActiveDocument.CalculateOff();
                // For placement, the from point is reloaded: from the dynamics helper's initial
                // position when dynamics are shown, otherwise from the current drag point. Without
                // this flag, the from point left by the previous call is used.
                if (bForPlacement)
                {
                    if (g_SymbolBehaviors.DisplayDynamics)
                    {
                        g_DynamicsHelper.GetInitialXY(ref g_dFromX, ref g_dFromY);
                    }
                    else
                    {
                        GetDragPointXY(g_iCurrentDragPoint, out g_dFromX, out g_dFromY);
                    }
                }
                if (bMirrorSymbol)
                {
                    // Mirroring runs before the move, so the mirror line passes through the old
                    // from point at the object's current angle, with length 1.0. A label is
                    // mirrored through a mirror transform, and a symbol through the line's start
                    // point and end point.
                    oLine = g_GeometryServices.CreateLineGeometry2d();
                    if (iObjectType == (int)ObjectType.igSmartLabel2d)
                    {
                        oLine.DefineByPointAngleLength(g_dFromX, g_dFromY, oLabelGraphic.Angle, 1.0);
                        oTrans = g_GeometryServices.CreateTransform();
                        oTrans.DefineByMirror2d(oLine);
                        oLabelGraphic.Transform(oTrans);
                        oTrans.Dispose();
                        oTrans = null;
                    }
                    else
                    {
                        // mirror the symbol about the line
                        oLine.DefineByPointAngleLength(g_dFromX, g_dFromY, oSymbolGraphic.Angle, 1.0);
                        oLine.GetEndPoint(ref dTo1X, ref dTo1Y);
                        oSymbolGraphic.Mirror(g_dFromX, g_dFromY, dTo1X, dTo1Y, false);
                    }
                }
                if (iObjectType == (int)ObjectType.igSmartLabel2d)
                {
                    // move the object
                    oLabelGraphic.Move(g_dFromX, g_dFromY, g_dDragToX, g_dDragToY);
                    // After the move, the from point becomes the drag-to point, so the next call
                    // moves only by the new offset. For example, a move from (0,0) to (5,2)
                    // followed by a drag-to of (6,2) moves by (1,0).
                    g_dFromX = g_dDragToX;
                    g_dFromY = g_dDragToY;
                }
                else
                {
                    // move the object
                    oSymbolGraphic.Move(g_dFromX, g_dFromY, g_dDragToX, g_dDragToY);
                    g_dFromX = g_dDragToX;
                    g_dFromY = g_dDragToY;
                }

                // rotate the object
                dRotationAngle = (g_dAngle - g_dPreviousAngle);
                if (!MGraphics.AlmostEqual(dRotationAngle, 0, (1.0E-06)))
                {
                    if (iObjectType == (int)ObjectType.igSmartLabel2d)
                    {
                        oLabelGraphic.Rotate(dRotationAngle, g_dDragToX, g_dDragToY);
                    }
                    else
                    {
                        oSymbolGraphic.Rotate(dRotationAngle, g_dDragToX, g_dDragToY);
                    }
                    // g_dPreviousAngle is updated only when a rotation was applied, so differences
                    // below the tolerance carry over to later calls.
                    g_dPreviousAngle = g_dAngle;
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.MoveSymbol");
            }
            finally
            {
                // Geometry objects created in this method are disposed whether or not the move
                // failed.
                if (oLine != null)
                {
                    oLine.Dispose();
                }
                if (oTrans != null)
                {
                    oTrans.Dispose();
                }
            }
            // Calculation, which was turned off before the move, is turned back on after the try
            // block, so it also resumes after an error has been handled in the catch.
            oLine = null;
            oTrans = null;
            // and turn the calculation back on
            g_Application.ActiveDocument.CalculateOn();
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.MoveSymbol");
            }
        }
    }
}
