/*
 * Places the symbol held in g_Symbol into the active drawing and hands back the placed object
 * through ReturnObject. Labels become smart labels attached to the target element and get their
 * attributes, behaviours and user properties. Other symbols are either glued to a target as a
 * smart label or, depending on g_SymbolBehaviors.Output, kept as they are (Classic), converted
 * into one group (Complex), or converted and ungrouped into loose members recorded in
 * m_collSymbolOutput (Simple). Afterwards the target may be split at the drop point, dynamics are
 * ended and drop points cleaned up. The method reads shared state that must be set before the call
 * (g_Symbol, g_SymbolBehaviors, the preferred top and leaf graphics, m_bPreviouslyStackedLabel,
 * g_iNumTargets). Any exception is logged and swallowed.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel :
        Valnovex.RAD2D.RADObject
    {
        //last checked: 3/17/2011
        internal static void PlaceSymbol(out object ReturnObject, bool bAddSymbolToSelectSet = true, bool bMoveSymbol = true)
        {
            //last checked: 3/17/2011
            const int cTypeSymbol2d = 1906059870;
            // These three constants and cTypeSymbol2d above are only compared with what
            // GetTypeOfDynamic returns, and that comparison decides how g_Symbol or a group member
            // is handled.
            const int cTypeSmartLabel = -694205729;
            const int cTypePoint2d = -1728529392;
            const int cTypeDistanceLabel = 515045920;

            // The out parameter is set at once, so a caller still receives null when an exception
            // is swallowed before the final assignment.
            ReturnObject = null;

            // Entry logging runs only when logging is on. It is paired with the end logging after
            // the catch, which runs on both the success and the failure path.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.PlaceSymbol", null, 3);
                Logger.m_log.LogParameter("object", ReturnObject);
                Logger.m_log.LogParameter("System.Boolean", bAddSymbolToSelectSet);
                Logger.m_log.LogParameter("System.Boolean", bMoveSymbol);
            }

            // Counts the members of the converted group in Simple output, so that only a member
            // met before any other counted leaf can become the placed symbol.
            int iNumLeafs = 0;
            // Set through ref by CreateSmartLabel. In the non-label path it stays false unless the
            // glue branch called CreateSmartLabel. When true, several branches return null instead
            // of the label.
            bool bLabelHasSmartText = false;
            // In the glue path this marks the placement as finished, so the output-mode branches
            // are skipped. In the Simple loop it is reused to mark that a Symbol2d or smart label
            // member has already been picked for selection.
            bool bProcessedLabel = false;
            CSymbolLabel SLabel = null;
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel objPlacedSmartLabel = null;
            object objTopElement = null;
            object objLeafElement = null;
            Valnovex.RAD2D.AttributeSet attrSetLabel = null;
            Valnovex.RAD2D.Group objCollection = null;
            // Declared dynamic so that Layer and Key() resolve at run time on group members of any
            // type.
            dynamic objCollectionMember = null;
            Valnovex.RAD2D.RADObject objPlacedSymbol = null;
            int iCommand = 0;

            try
            {
                //last checked: 3/17/2011
                //Verify we somehow don't have a null symbol, this means somewhere up the line something seriously wrong, so lets back out
                if (g_Symbol == null)
                    throw new Exception("MSymbolLabel.PlaceSymbol encountered null g_Symbol");

                // Drop points found during the previous placement are discarded before this one
                // starts.
                m_DynamicClosestDropPoint.Clear();
                // The instance AddObjectToSelect on SLabel is used for g_Symbol and raw group
                // members. Created smart labels go through the static
                // CSymbolLabel.AddObjectToSelect.
                SLabel = new CSymbolLabel();

                // add behaviors back to add for editable and context click options on cloned items
                if (bMoveSymbol)
                {
                    // With display dynamics on, the symbol is moved to its final position
                    // (honouring the mirror flag) and made visible before it is converted or
                    // copied into a label.
                    if (g_SymbolBehaviors.DisplayDynamics)
                    {
                        MoveSymbol(g_Symbol, m_bMirrorForPlacement, true);	//* Can add this in for output to mimic placement dynamics
                        SetSymbolGraphicsVisible(g_Symbol, true);            //*
                    }
                }

                // Label path: the result is always a new smart label built from g_Symbol, or null
                // if CreateSmartLabel returns null.
                if (g_SymbolBehaviors.IsLabel)
                {
                    // The preferred attribute set, if any, feeds both the smart-text update of
                    // g_Symbol and CreateSmartLabel.
                    if (m_attrSetPreferredObj != null)
                        attrSetLabel = (Valnovex.RAD2D.AttributeSet)m_attrSetPreferredObj;
                    else
                        attrSetLabel = null;

                    // 12/15/2010 - TR-CP63377 - Due to a Defect in the API Drag Symbol with Position Code broken because of Group being returned from Qpoint
                    if (m_bPreviouslyStackedLabel || m_objPreferredLeafGraphic != null)
                    {
                        // Graphics saved earlier are reused instead of querying the target again.
                        // If both are null, the code falls back to GetTargetObjects and also drops
                        // the preferred attribute set.
                        objTopElement = m_objPreferredTopGraphic;
                        objLeafElement = m_objPreferredLeafGraphic;

                        // 08/01/2011 - TR-CP202795 - Fixed initial label to get lost when reusing an old label
                        // 08/16/2011 - TR-CP205134 - Reworked and added m_bPreviouslyStackedLabel as to only do this when the stacked label option was specified
                        if (objTopElement == null && objLeafElement == null)
                        {
                            attrSetLabel = null;
                            objTopElement = null;
                            objLeafElement = null;
                            GetTargetObjects(ref objTopElement, ref objLeafElement, true);
                        }                        
                    }
                    else
                    {
                        // No saved graphics exist, so GetTargetObjects supplies the top and leaf
                        // elements at the drop position.
                        GetTargetObjects(ref objTopElement, ref objLeafElement, true);
                    }

                    // Target attributes are copied into g_Symbol only when the label has smart
                    // text and a top element was found. attrSetLabel is passed by ref, so
                    // UpdateAttributes may replace it before CreateSmartLabel uses it.
                    if (MGraphics.LabelHasSmartText(g_Symbol) == true)
                    {
                        if (objTopElement != null)
                            MGraphics.UpdateAttributes(ref g_Symbol, ref objTopElement, ref attrSetLabel);
                    }

                    // The label is attached to the leaf element, which may be null when nothing
                    // was targeted.
                    objPlacedSmartLabel = CreateSmartLabel(objLeafElement, attrSetLabel, ref bLabelHasSmartText);
                    // When no label was created, nothing is selected and the method returns null.
                    // The active layer is applied to the label only when the symbol does not
                    // handle its own layers and the command is not a modify-move or modify-copy.
                    if (objPlacedSmartLabel != null)
                    {
                        //Set the label's layer to the active layer.
                        if (!g_HandlesSymbolLayers &&
                            GetCommandState() != iCommandState.CMD_MODIFYMOVE &&
                            GetCommandState() != iCommandState.CMD_MODIFYCOPY)
                            objPlacedSmartLabel.Layer = g_Application.ActiveDocument.ActiveSheet.Layers.ActiveLayer.Name;

                        objPlacedSymbol = objPlacedSmartLabel;

                        // Attributes are refreshed only when an attribute set exists. A stacked
                        // label is also repositioned through UpdateAndPositionLabel instead of
                        // only being updated.
                        if (attrSetLabel != null)
                        {
                            if (m_bPreviouslyStackedLabel)
                            {
                                UpdateAndPositionLabel(objPlacedSmartLabel);
                            }
                            else
                            {
                                objPlacedSmartLabel.UpdateAttributes();
                            }
                        }

                        // The graphics are fitted after the attribute update, so they match the
                        // final text.
                        if (g_SymbolBehaviors.GraphicsFitToText)
                            objPlacedSmartLabel.UpdateGraphics();

                        // Behaviours and user properties are written after the text and graphics
                        // are settled.
                        g_SymbolBehaviors.WriteBehaviors(objPlacedSmartLabel);
                        g_SymbolBehaviors.WriteUserProperties(objPlacedSmartLabel);
                        // The selection is cleared first, so the new label ends up as the only
                        // object to select.
                        if (bAddSymbolToSelectSet)
                        {
                            CSymbolLabel.ClearObjectsToSelect();
                            CSymbolLabel.AddObjectToSelect(objPlacedSmartLabel);
                        }
                    }
                    // Releases the attribute set reference before the shared code that follows.
                    attrSetLabel = null;
                }
                else
                {
                    // Non-label path: handled by the glue branch first, then by the output-mode
                    // branches if the glue branch did not finish the placement.
                    bProcessedLabel = false;

                    // TR-CP63269  Target dynamics on output for classic symbols during placement seem buggy
                    if (g_iNumTargets != 0)
                    {
                        // Targets are fetched only when targets exist and the symbol glues or
                        // splits. objTopElement is needed later by SplitElement, and
                        // objLeafElement by CreateSmartLabel.
                        if (g_SymbolBehaviors.GlueToTarget || g_SymbolBehaviors.SplitElementOnDrop)
                        {
                            // 12/15/2010 - TR-CP63377 - Due to a Defect in the API Drag Symbol with Position Code broken because of Group being returned from Qpoint
                            if (m_objPreferredTopGraphic != null)
                            {
                                objTopElement = m_objPreferredTopGraphic;
                                objLeafElement = m_objPreferredLeafGraphic;
                            }
                            else
                            {
                                GetTargetObjects(ref objTopElement, ref objLeafElement, true);
                            }
                        }
                    }

                    // Glue path: a smart label is created even without a target, in which case it
                    // is attached to nothing.
                    if (g_SymbolBehaviors.GlueToTarget)
                    {
                        if (g_iNumTargets == 0)
                        {
                            objPlacedSmartLabel = CreateSmartLabel(null, null, ref bLabelHasSmartText);
                        }
                        else
                        {
                            // Attaches the new smart label to the leaf element found above.
                            objPlacedSmartLabel = CreateSmartLabel(objLeafElement, null, ref bLabelHasSmartText);
                            if (objPlacedSmartLabel != null)
                            {
                                if (g_Symbol != null)
                                {
                                    // The glue placement is completed here only when g_Symbol is a
                                    // cTypeSymbol2d. Otherwise bProcessedLabel stays false and the
                                    // output-mode branches below run with objPlacedSmartLabel
                                    // already set.
                                    iCommand = GetTypeOfDynamic(g_Symbol);
                                    if (iCommand == cTypeSymbol2d)
                                    {
                                        g_SymbolBehaviors.WriteBehaviors(objPlacedSmartLabel);

                                        // Classic output also writes user properties to g_Symbol
                                        // itself and consolidates its attributes, while the
                                        // behaviours go onto the new label.
                                        if (g_SymbolBehaviors.Output == eSymOutput.LEAVE_AS_SYMBOL)
                                        {
                                            g_SymbolBehaviors.WriteUserProperties((dynamic)g_Symbol);
                                            g_SymbolBehaviors.ConsolidateAttributes((dynamic)g_Symbol);
                                        }

                                        if (bAddSymbolToSelectSet)
                                        {
                                            CSymbolLabel.ClearObjectsToSelect();
                                            CSymbolLabel.AddObjectToSelect(objPlacedSmartLabel);
                                        }
                                        bProcessedLabel = true;
                                    }
                                }
                                //Create Smart Label Object
                                objPlacedSymbol = objPlacedSmartLabel;
                            }
                        }

                    }

                    // Reached for every non-glue placement and for glue placements that the block
                    // above did not finish.
                    if (!bProcessedLabel)
                    {
                        bool bSmartLabelHandled = false;

                        if (g_Symbol != null)
                        {
                            iCommand = GetTypeOfDynamic(g_Symbol);
                            // g_Symbol that is already a smart label carrying a "_Behaviors"
                            // attribute set is placed as it is and selected. Its behaviours are
                            // rewritten unless bLabelHasSmartText is true, in which case null is
                            // returned.
                            if (iCommand == cTypeSmartLabel)
                            {
                                if (((dynamic)g_Symbol).IsAttributeSetPresent("_Behaviors") == true)
                                {
                                    if (bAddSymbolToSelectSet)
                                    {
                                        CSymbolLabel.ClearObjectsToSelect();
                                        CSymbolLabel.AddObjectToSelect(g_Symbol);
                                    }

                                    if (bLabelHasSmartText)
                                    {
                                        objPlacedSymbol = null;
                                    }
                                    else
                                    {
                                        objPlacedSymbol = (RADObject)g_Symbol;
                                        g_SymbolBehaviors.WriteBehaviors((Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objPlacedSymbol);
                                    }
                                    bSmartLabelHandled = true;
                                }
                            }
                        }

                        // Priority order: an existing smart label handled above, then Classic,
                        // then Complex, then Simple. Any other Output value writes nothing and
                        // returns null.
                        if (bSmartLabelHandled)
                        {
                            //Behaviors are already written to the existing smart label
                        }
                        else if (g_SymbolBehaviors.Output == eSymOutput.LEAVE_AS_SYMBOL)
                        {
                            // Classic output: behaviours go to the smart label if one was created,
                            // otherwise to g_Symbol. User properties always go to g_Symbol.
                            if (objPlacedSmartLabel != null)
                            {
                                g_SymbolBehaviors.WriteBehaviors(objPlacedSmartLabel);
                            }
                            else
                            {
                                g_SymbolBehaviors.WriteBehaviors((dynamic)g_Symbol);
                            }

                            g_SymbolBehaviors.WriteUserProperties((dynamic)g_Symbol);
                            // Attribute consolidation applies only when g_Symbol is a
                            // cTypeSymbol2d, since the cast below requires a Symbol2d.
                            iCommand = GetTypeOfDynamic(g_Symbol);
                            if (iCommand == cTypeSymbol2d)
                                g_SymbolBehaviors.ConsolidateAttributes((Valnovex.RAD2D.Symbol2d)g_Symbol);

                            // 12/15/2010 - TR-CP63377 - Due to a Defect in the API Drag Symbol with Position Code broken because of Group being returned from Qpoint
                            // Adding Object to selectset
                            if (bAddSymbolToSelectSet)
                            {
                                // The created smart label is selected in preference to g_Symbol,
                                // and the same preference decides the returned object below.
                                CSymbolLabel.ClearObjectsToSelect();
                                // 12-16-2010 - TR CP-63242 - Label or weldsymbol does not attach even though source not cloned
                                if (objPlacedSmartLabel != null)
                                    CSymbolLabel.AddObjectToSelect(objPlacedSmartLabel);
                                else
                                    CSymbolLabel.AddObjectToSelect(g_Symbol);
                            }

                            if (objPlacedSmartLabel != null)
                            {
                                objPlacedSymbol = objPlacedSmartLabel;
                            }
                            else
                            {
                                objPlacedSymbol = (RADObject)g_Symbol;
                            }
                        }
                        else if (g_SymbolBehaviors.Output == eSymOutput.CONVERT_TO_GROUP)
                        {
                            // Complex output: a created smart label is finished like in the label
                            // path; otherwise the whole symbol is kept together as one group.
                            if (objPlacedSmartLabel != null)
                            {
                                g_SymbolBehaviors.WriteBehaviors(objPlacedSmartLabel);
                                g_SymbolBehaviors.WriteUserProperties(objPlacedSmartLabel);
                                if (bAddSymbolToSelectSet)
                                {
                                    CSymbolLabel.ClearObjectsToSelect();
                                    CSymbolLabel.AddObjectToSelect(objPlacedSmartLabel);
                                }
                                objPlacedSymbol = objPlacedSmartLabel;
                            }
                            else
                            {
                                // Drag points are discarded because g_Symbol is converted. The
                                // Group returned by Convert becomes both the selected and the
                                // returned object.
                                g_DragPoints = null;
                                g_iNumDragPoints = 0;

                                //Keep the symbol as one group
                                objCollection = ((dynamic)g_Symbol).Convert();
                                if (bAddSymbolToSelectSet)
                                {
                                    CSymbolLabel.ClearObjectsToSelect();
                                    CSymbolLabel.AddObjectToSelect(objCollection);
                                }
                                objCollectionMember = null;
                                // The group is handed out through objPlacedSymbol before the local
                                // reference is cleared.
                                objPlacedSymbol = objCollection;
                                objCollection = null;
                            }
                        }
                        else if (g_SymbolBehaviors.Output == eSymOutput.CONVERT_AND_UNGROUP)
                        {
                            // Simple output with a smart label: the layer is set whenever the
                            // symbol does not handle its own layers, with no command-state check
                            // as in the label path.
                            if (objPlacedSmartLabel != null)
                            {
                                if (!g_HandlesSymbolLayers)
                                    objPlacedSmartLabel.Layer = g_Application.ActiveDocument.ActiveSheet.Layers.ActiveLayer.Name;

                                g_SymbolBehaviors.WriteBehaviors(objPlacedSmartLabel);
                                g_SymbolBehaviors.WriteUserProperties(objPlacedSmartLabel);
                                // 12/15/2010 - TR-CP63377 - Due to a Defect in the API Drag Symbol with Position Code broken because of Group being returned from Qpoint
                                // Adding Object to selectset
                                if (bAddSymbolToSelectSet)
                                {
                                    CSymbolLabel.ClearObjectsToSelect();
                                    CSymbolLabel.AddObjectToSelect(objPlacedSmartLabel);
                                }
                                // With smart text the label is still selected but null is
                                // returned.
                                if (bLabelHasSmartText)
                                {
                                    objPlacedSymbol = null;
                                }
                                else
                                {
                                    objPlacedSymbol = objPlacedSmartLabel;
                                }
                            }
                            else
                            {
                                // Simple output without a smart label: g_Symbol is converted to a
                                // group, each member is recorded and possibly selected, and the
                                // group is then ungrouped so its members stay as loose elements.
                                g_DragPoints = null;
                                g_iNumDragPoints = 0;

                                // HandlesSymbolLayers is read before Convert and stored in shared
                                // state. It decides below whether each member is moved to the
                                // active layer.
                                g_HandlesSymbolLayers = ((dynamic)g_Symbol).HandlesSymbolLayers;
                                objCollection = ((dynamic)g_Symbol).Convert();

                                // The document selection is emptied before members are examined,
                                // separately from the CSymbolLabel select list.
                                g_Application.ActiveDocument.SelectSet.RemoveAll();

                                bProcessedLabel = false;
                                // Rebuilt on every Simple placement and keyed by each member's
                                // key. Dictionary.Add throws on a repeated key, and that exception
                                // reaches the outer catch.
                                m_collSymbolOutput = new Dictionary<string, object>();
                                iNumLeafs = 0;

                                foreach (object item in objCollection)
                                {
                                    // 10/19/2011 - TR-CP220451 - When doing a Walk Around, label goes away - ClassicReuseLabel is not saved.
                                    objCollectionMember = item;
                                    // The member's type decides which of the four branches
                                    // records, selects or deletes it.
                                    int typeCollectionMember = GetTypeOfDynamic(objCollectionMember);

                                    // 12-20-2010 - TR CP-63804 - steel not showing when user changes mat file properties and reuses the label
                                    // If layer is available set the layer of the copysource.
                                    if (!g_HandlesSymbolLayers &&
                                        MGraphics.HasLayer(typeCollectionMember))
                                        objCollectionMember.Layer = g_Application.ActiveDocument.ActiveSheet.Layers.ActiveLayer.Name;

                                    // 08/16/2011 - TR-CP205134 - Moved and changed if statement
                                    if (typeCollectionMember == cTypeSymbol2d)
                                    {
                                        //If there is a Label write this Label's information to the saved properties
                                        Valnovex.RAD2D.Symbol2d CurrentSymbol = (Valnovex.RAD2D.Symbol2d)objCollectionMember;
                                        // A Symbol2d member becomes the placed symbol only if no
                                        // leaf was counted before it. For example, with members
                                        // [plain Point2d, Symbol2d], the point makes iNumLeafs 1,
                                        // so the Symbol2d sets objPlacedSymbol to null.
                                        m_collSymbolOutput.Add(((Valnovex.RAD2D.DrawingObjectBase)CurrentSymbol).Key(false), objCollectionMember);

                                        if (iNumLeafs == 0)
                                            objPlacedSymbol = objCollectionMember; // *
                                        else
                                            objPlacedSymbol = null;

                                        // Clearing before adding means only the most recent
                                        // Symbol2d or smart label member remains in the list to
                                        // select.
                                        if (bAddSymbolToSelectSet)
                                        {
                                            CSymbolLabel.ClearObjectsToSelect();
                                            CSymbolLabel.AddObjectToSelect(objCollectionMember);
                                        }

                                        iNumLeafs++;
                                        bProcessedLabel = true;
                                    }
                                    else if (typeCollectionMember == cTypeSmartLabel)
                                    {
                                        //Write Smart Label Data
                                        Valnovex.RAD2D.Components.SmartLabel.SmartLabel CurrentLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objCollectionMember;
                                        m_collSymbolOutput.Add((CurrentLabel).Key(false), objCollectionMember);

                                        // 07/10/2011 - TR-CP203444 - Spacing Weld Line disappear after relocating symbol
                                        if (MGraphics.IsLabel(objCollectionMember) &&
                                            !MGraphics.IsGraphicsFitToText(objCollectionMember))
                                        {
                                            // A label whose graphics are not fitted to text is
                                            // copied with its graphic watch. It is neither counted
                                            // as a leaf nor selected.
                                            CurrentLabel.CopyWithGraphicWatch = true;
                                        }
                                        else
                                        {
                                            // Only a smart label with no watches is a candidate
                                            // for the placed symbol and the selection, but every
                                            // label reaching this branch is counted as a leaf.
                                            if (CurrentLabel.WatchCount == 0)
                                            {
                                                // 12/15/2010 - TR-CP63377 - Due to a Defect in the API Drag Symbol with Position Code broken because of Group being returned from Qpoint
                                                // Adding Object to selectset
                                                if (iNumLeafs == 0)
                                                    objPlacedSymbol = objCollectionMember; // *
                                                else
                                                    objPlacedSymbol = null;

                                                if (bAddSymbolToSelectSet)
                                                {
                                                    CSymbolLabel.ClearObjectsToSelect();
                                                    CSymbolLabel.AddObjectToSelect(objCollectionMember);
                                                }
                                                bProcessedLabel = true;
                                            }
                                            iNumLeafs++;
                                        }
                                    }
                                    else if (typeCollectionMember == cTypePoint2d)
                                    {
                                        //Smart points are removed, other points are written to the saved properties
                                        Valnovex.RAD2D.Point2d CurrentPoint = (Valnovex.RAD2D.Point2d)objCollectionMember;
                                        // Smart points are deleted and not counted. Other points
                                        // are recorded, counted, and always clear the returned
                                        // object.
                                        if (MGraphics.IsSmartPoint(objCollectionMember))
                                        {
                                            ((Valnovex.RAD2D.DrawingObjectBase)CurrentPoint).Delete();
                                        }
                                        else
                                        {
                                            m_collSymbolOutput.Add(((Valnovex.RAD2D.DrawingObjectBase)CurrentPoint).Key(false), objCollectionMember);
                                            objPlacedSymbol = null;
                                            iNumLeafs++;
                                        }
                                    }
                                    else
                                    {
                                        //If existing label dragged from Model write this Label's information to the saved properties
                                        m_collSymbolOutput.Add(objCollectionMember.Key(), objCollectionMember);

                                        // Members of any other type are recorded with their key
                                        // and counted.
                                        iNumLeafs++;

                                        // The returned object is cleared unless a Symbol2d or
                                        // smart label was already processed and this member is a
                                        // distance label. It is selected only while nothing is
                                        // processed yet. The list is cleared on the first counted
                                        // leaf only, so several such members accumulate in the
                                        // selection.
                                        if (!bProcessedLabel || typeCollectionMember != cTypeDistanceLabel)
                                        {
                                            objPlacedSymbol = null;
                                            // 08/23/2011 - TR-CP202795 - Added a check to clear the current selectset when trying to add a symbol to it
                                            if (bAddSymbolToSelectSet && !bProcessedLabel)
                                            {
                                                if (iNumLeafs == 1)
                                                {
                                                    // 08/24/2011 - TR-CP202795 - Fixed case where symbol was not event put in the selectset
                                                    CSymbolLabel.ClearObjectsToSelect();
                                                }
                                                CSymbolLabel.AddObjectToSelect(objCollectionMember);
                                            }
                                        }
                                    }
                                }

                                // TR-CP202795 - When Copy Preview is used and the active command is changed to Dimension Object Distance from Weld to Weldsymbol cloning fails.
                                objCollection.Ungroup(); // ungroup Symbol2d created
                                objCollection = null;
                                objCollectionMember = null;

                            }//else of if (objPlacedSmartLabel != null)
                        }
                        else
                        {
                            //Nothing to Write	
                        }

                    }// if (!bProcessedLabel)
                }// else of if (g_SymbolBehaviors.IsLabel)

                // Text box justifications of a stacked label are restored on the placed smart
                // label, which may be null outside the label path. The flag is reset so the next
                // placement is not treated as stacked.
                if (m_bPreviouslyStackedLabel)
                {
                    ResetLabelTextBoxJustifications(objPlacedSmartLabel);
                    m_bPreviouslyStackedLabel = false;
                }

                //Determine if the Symbol is to be "Split" and broken into multiple parts
                if (bMoveSymbol)
                {
                    // Splitting happens only when the symbol was moved and the behaviour asks for
                    // it. Document calculation is turned off around the split. Both elements are
                    // passed by ref, so SplitElement may replace the object that is returned
                    // below.
                    if (g_SymbolBehaviors.SplitElementOnDrop)
                    {
                        g_Application.ActiveDocument.CalculateOff();

                        MGraphics.SplitElement(ref objTopElement, ref objPlacedSymbol, ref g_Application, g_dDragToX, g_dDragToY);

                        g_Application.ActiveDocument.CalculateOn();
                    }
                }

                // null here means that no single object represents the placement, for example with
                // smart text or several loose leaves.
                ReturnObject = objPlacedSymbol;

                // Bug fix - A6550306 2012-08-21
                if(g_SmartMouse != null)
                    g_SmartMouse.Reset();

                // Ending dynamics and drop-point cleanup run only when no exception was raised
                // above.
                g_DynamicsHelper.EndDynamics();
                DropPointCleanup();

            }
            catch (Exception objException)
            {
                //DO NOT show an error message if there is an exception - this allows errors to occur during dynamics without bugging out the user - if there is a problem the user will notice anyway	
                Logger.HandleRADError(objException, "Error in MSymbolLabel.PlaceSymbol");
            }

            // Locals and the shared m_leaderlineObj are cleared on both the success and the
            // failure path.
            SLabel = null;
            objPlacedSmartLabel = null;
            objTopElement = null;
            objLeafElement = null;
            attrSetLabel = null;
            objCollection = null;
            objCollectionMember = null;
            objPlacedSymbol = null;
            m_leaderlineObj = null;
            // The returned object is logged, and the logging bracket opened at entry is closed.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", ReturnObject);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.PlaceSymbol");
            }
        }
    }
}
