/*
 * Chooses the graphic that a dropped symbol label attaches to and the leaf graphic inside it,
 * using the parallel candidate arrays m_objTopGraphicTargets and m_objLeafGraphicTargets, which
 * hold g_iNumTargets entries. Each candidate is first wrapped and checked by a DropTargetFilter
 * against the wrapped g_Symbol. FindLeafGraphicIndex then turns an accepted candidate into an
 * index into both arrays. A candidate whose leaf was found is preferred over one whose leaf
 * matches m_objToRemember. A MultiLabel top graphic is swapped for the symbol that owns it through
 * FindSymbolOutput.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SmartLabel;

using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.Connector;
using Valnovex.RAD2D.Components.LocateHelper;
using Valnovex.RAD2D.Components.SmartLabel;



namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        #region Other Internal Members

        /// <summary>
        /// Writes its result only through the two ref parameters and never throws: any exception is
        /// logged by HandleRADError, and the outputs keep whatever they held at that moment.
        /// </summary>
        internal static void GetTargetObjects(
            ref object objTopGraphic,
            ref object objLeaf,
            bool bGeomTypesOnly = true)
        {
            // Type codes compared with GetTypeOfDynamic results to spot a MultiLabel top graphic
            // and arc, circle or point leaves.
            const int iMultiLabelType = -694205729;
            const int iArcType = -1654322688;
            const int iCircleType = -1876241792;
            const int iPointType = -1728529392;

            dynamic obj;

            // Both outputs start as null, so the caller gets nulls when there are no targets or
            // when an exception is raised before anything is assigned.
            objTopGraphic = null;
            objLeaf = null;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.GetTargetObjects", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("object", objTopGraphic);
                ErrorLogger.Logger.m_log.LogParameter("object", objLeaf);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bGeomTypesOnly);
            }

            int i = 0;
            // The three indices use -1 as "none yet". iParallelLayerIndex records a candidate
            // whose leaf was found, and iLeafIndex records one whose leaf is m_objToRemember.
            int iTargetIndex = -1;
            int iLeafIndex = -1;
            int iParallelLayerIndex = -1;
            int j;
            bool bIsValid = false;
            bool bFoundLeaf = false;
            bool bNotFound = false;
            object objTrueTopGraphic = null;
            object objLabelOrMultiLabel = null;

            try
            {
                // With zero targets nothing is selected, and the later fallback to g_iNumTargets -
                // 1 is never reached with a negative index.
                if (g_iNumTargets != 0)
                {
                    if (m_objDropTargetFilter == null)
                    {
                        // The filter is created lazily and kept in the static field, so later
                        // calls reuse the same instance.
                        m_objDropTargetFilter = new DropTargetFilter();
                    }

                    if (m_objDropTargetFilter != null && g_objOuterApplication != null)
                    {
                        try
                        {
                            // If wrapping the symbol fails, objTrueTopGraphic stays null, and
                            // every candidate in the loop below is then treated as valid.
                            ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(g_Symbol, out objTrueTopGraphic);
                        }
                        catch (Exception e)
                        {
                            ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.GetTargetObjects: GetWrapperFromRADObject raised an exception");
                        }
                        // The loop does not stop at the first match, so the last qualifying
                        // candidate overwrites earlier ones. For example, if leaves are found at
                        // indices 0 and 2 and the remembered leaf sits at index 1, the result is
                        // index 2.
                        for (i = 0; i < g_iNumTargets; i++)
                        {
                            bIsValid = false;
                            try
                            {
                                ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(m_objTopGraphicTargets[i], out objLabelOrMultiLabel);
                            }
                            catch (Exception e)
                            {
                                ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.GetTargetObjects: GetWrapperFromRADObject raised an exception");
                            }

                            if (objTrueTopGraphic != null && objLabelOrMultiLabel != null)
                            {
                                bIsValid = m_objDropTargetFilter.IsValidTarget(
                                    objTrueTopGraphic, objLabelOrMultiLabel);
                            }
                            else
                            {
                                // A candidate that could not be wrapped, or a symbol that could
                                // not be wrapped, skips the filter and is accepted.
                                bIsValid = true;
                            }
                            // Cleared so that a failed wrap on the next candidate cannot reuse
                            // this candidate's wrapper.
                            objLabelOrMultiLabel = null;

                            if (bIsValid)
                            {
                                // FindLeafGraphicIndex reports through iTargetIndex an index into
                                // both target arrays. It need not equal i. Its return value says
                                // whether a leaf graphic was found.
                                bFoundLeaf = FindLeafGraphicIndex(m_objTopGraphicTargets[i],
                                    ref iTargetIndex, bGeomTypesOnly);
                                if (iTargetIndex != -1)
                                {
                                    if (bFoundLeaf)
                                    {
                                        iParallelLayerIndex = iTargetIndex;
                                    }
                                    if (m_objToRemember != null)
                                    {
                                        // Identity comparison: only the exact remembered leaf
                                        // object counts, not an equal one.
                                        if (object.ReferenceEquals(m_objLeafGraphicTargets[iTargetIndex], m_objToRemember))
                                        {
                                            iLeafIndex = iTargetIndex;
                                        }
                                    }
                                }
                            }
                        }
                        objTrueTopGraphic = null; // record no longer needed
                    }

                    // A found leaf outranks the remembered leaf. When neither was recorded,
                    // iTargetIndex keeps the last value FindLeafGraphicIndex left in it.
                    if (iParallelLayerIndex != -1)
                    {
                        iTargetIndex = iParallelLayerIndex;
                    }
                    else if (iLeafIndex != -1)
                    {
                        iTargetIndex = iLeafIndex;
                    }

                    if (iTargetIndex != -1)
                    {
                        if (GetTypeOfDynamic(m_objTopGraphicTargets[iTargetIndex])
                            != iMultiLabelType)
                        {
                            objTopGraphic = m_objTopGraphicTargets[iTargetIndex];
                            objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                        }
                        else
                        {
                            // A MultiLabel is resolved to the symbol that outputs it. When it has
                            // no owner, the MultiLabel itself becomes the top graphic.
                            objTopGraphic = FindSymbolOutput((SmartLabel.SmartLabel)m_objTopGraphicTargets[iTargetIndex]);
                            if (objTopGraphic == null)
                            {
                                objTopGraphic = m_objTopGraphicTargets[iTargetIndex];    //  MultiLabel is not owned
                            }

                            // bFoundLeaf here is the result for the last candidate the filter
                            // accepted, not necessarily the one at iTargetIndex.
                            if (bFoundLeaf)
                            {
                                j = GetTypeOfDynamic(m_objLeafGraphicTargets[iTargetIndex]);
                                // An arc, circle or point leaf on a MultiLabel is replaced, where
                                // possible, by the first child of the owning symbol that has a
                                // geometry type other than these three.
                                if (j == iArcType
                                 || j == iCircleType
                                 || j == iPointType)
                                {
                                    bNotFound = true;

                                    // DrawingObjects is reached through dynamic, so its presence
                                    // on the top graphic is checked only at run time.
                                    obj = objTopGraphic;
                                    foreach (object objLabelOrMultiLabelTemp in obj.DrawingObjects)
                                    {
                                        // objLeaf is overwritten on every pass. If no child
                                        // qualifies, it holds the last child until bNotFound
                                        // restores the recorded leaf.
                                        objLeaf = objLabelOrMultiLabelTemp;
                                        if (objLeaf != null)
                                        {
                                            j = GetTypeOfDynamic(objLeaf);
                                            if (MGraphics.HasGeometryType(j)
                                            && j != iArcType
                                            && j != iCircleType
                                            && j != iPointType)
                                            {
                                                bNotFound = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (bNotFound)
                                    {
                                        objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                                    }
                                }
                                else
                                {
                                    objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                                }
                            }
                            else
                            {
                                objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                            }
                        }
                    }

                    // This fallback runs only when nothing was picked above. bIsValid holds the
                    // filter verdict for the last candidate only, so a rejection of that candidate
                    // blocks the fallback.
                    if (objTopGraphic == null && (bIsValid || m_objDropTargetFilter == null))
                    {                       //  or MultiLabel search failed; must not use if the filter rejected the target
                        if (m_objDropTargetFilter == null)
                        {
                            // if we have not found the target by now, do it the old way
                            for (i = 0; i < g_iNumTargets; i++)
                            {
                                FindLeafGraphicIndex(m_objTopGraphicTargets[i],
                                    ref iTargetIndex, bGeomTypesOnly);
                                if (iTargetIndex != -1)
                                {
                                    break;
                                }
                            }
                        }

                        if (iTargetIndex == -1)
                        {
                            // The default is the last target. A target whose leaf is
                            // m_objToRemember replaces it, and the earliest such index wins
                            // because the loop breaks.
                            iTargetIndex = g_iNumTargets - 1;     // just in case we aren't calling the modified DynamicAttributes

                            if (m_objToRemember != null)
                            {
                                for (i = 0; i < g_iNumTargets; i++)
                                {
                                    if (m_objLeafGraphicTargets[i] == m_objToRemember)
                                    {
                                        iTargetIndex = i;
                                        break;
                                    }
                                }
                            }
                        }

                        // Same MultiLabel resolution as above, but no replacement leaf is searched
                        // for.
                        if (GetTypeOfDynamic(m_objTopGraphicTargets[iTargetIndex])
                            != iMultiLabelType)
                        {
                            objTopGraphic = m_objTopGraphicTargets[iTargetIndex];
                        }
                        else
                        {
                            objTopGraphic = FindSymbolOutput((SmartLabel.SmartLabel)m_objTopGraphicTargets[iTargetIndex]);
                        }

                        if (objTopGraphic == null)
                        {
                            objTopGraphic = m_objTopGraphicTargets[iTargetIndex];    //  MultiLabel is not owned
                        }
                        // A target without a leaf graphic uses the top graphic as its own leaf.
                        if (m_objLeafGraphicTargets[iTargetIndex] == null)
                        {
                            objLeaf = objTopGraphic;
                        }
                        else
                        {
                            j = GetTypeOfDynamic(m_objLeafGraphicTargets[iTargetIndex]);
                            if (j == iArcType ||
                                j == iCircleType ||
                                j == iPointType)
                            {                                       //  there have been bugs isolating arc circle points
                                // Unless g_bAllowArcCirclePointAsWatch is set, an arc, circle or
                                // point leaf is replaced by the whole top graphic.
                                if (!g_bAllowArcCirclePointAsWatch)
                                {
                                    objLeaf = objTopGraphic;        //  it would be wise to isolate the curve's hotpoints as well,
                                }                                   //  but maybe due to the above bug, we will not do it for now
                                else
                                {
                                    objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                                }
                            }
                            else
                            {
                                objLeaf = m_objLeafGraphicTargets[iTargetIndex];
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.GetTargetObjects");
            }

            objTrueTopGraphic = null;
            objLabelOrMultiLabel = null;

            // The chosen outputs are logged on every path, including after a caught exception.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", objTopGraphic);
                ErrorLogger.Logger.m_log.LogParameter("Out", objLeaf);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.GetTargetObjects");
            }
        }

        #endregion
    }
}
