/*
 * Reads a symbol's standard attribute set and its non-point parameters into name/value lists. It
 * accepts either a Symbol2d directly or a smart label, in which case the first Symbol2d child is
 * used. UpdateSymbol reads fresh values from the shared g_Symbol and copies any changed ones into
 * the stored g_collAttributes and g_collParameters lists. When a parameter changed, it recomputes
 * the drag points, gets the angles for the current drag point and restarts the dynamics preview.
 * Each method catches its own exceptions and hands them to Logger.HandleRADError, so on failure a
 * caller gets a null result instead of an exception.
 */
using System;
using System.Collections.Generic;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Common functionality for the Symbol as used by SmartLabel and SmartLabelGroup
    /// </summary>
    public partial class MSymbolLabel : RADObject
    {
        #region Public Methods

        /// <summary>
        /// Returns the Symbol2d object used to construct the SmartLabe.
        /// </summary>
        /// <returns>If SLAB doesnot have a Symbol2d object associated then null returned.</returns>
        internal static Symbol2d FindSymbolOutput(SmartLabel.SmartLabel smartLabelObj)
        {
            // Entry logging is done only when logging is on, and it happens before the try block.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.FindSymbolOutput", null, 1);
                Logger.m_log.LogParameter("object", smartLabelObj);  //DI-CP-98239
            }

            // Stays null unless a Symbol2d child is found, so an empty drawing-object list, a
            // label without a symbol and a caught exception all return null.
            Symbol2d oRetSymbol = null; //DI-CP-98239

            try
            {
                // Scans in order and keeps the first Symbol2d; any later symbols in the same label
                // are ignored.
                foreach (DrawingObjectBase del in smartLabelObj.DrawingObjects)
                {
                    // Null entries are skipped. The type is read through RADObject.Type and
                    // compared as an integer, so only objects reporting exactly
                    // ObjectType.igSymbol2d match.
                    if (del == null || (int)((RADObject)del).Type != (int)ObjectType.igSymbol2d)
                    {
                        continue;
                    }
                    oRetSymbol = (Symbol2d)del; //DI-CP-98239
                    break;
                }
            }

            //DI-CP-98239 - Add catch block and or finally block to make sure no exceptions are thrown
            catch (Exception ex)
            {
                // A null smartLabelObj fails when DrawingObjects is read and ends up here. Because
                // the loop breaks right after assigning, a caught error always means nothing was
                // found, so null is returned.
                Logger.HandleRADError(ex, "Error in MSymbolLabel.FindSymbolOutput");
            }
            
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", oRetSymbol);  //DI-98239, CP
                Logger.m_log.LogFunctionEnd("MSymbolLabel.FindSymbolOutput"); //DI-98239, CP
            }

            return oRetSymbol;  
        }

        /// <summary>
        /// Populates DropDown with the Attribute Information
        /// </summary>
        internal static void GetAttributes(dynamic objGraphic, out List<CAttributeInfo> collAttributes)
        {
            // This is so the debug log doesn't output an error.
            collAttributes = null;

            // collAttributes is always logged as null here because it was cleared just above.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.GetAttributes", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);  
                Logger.m_log.LogParameter("object", collAttributes);
            }

                int iType;
                Symbol2d pSymbolObj;
                AttributeSet objAttributeSet;
                CAttributeInfo attributeInfoOBj; 

            try
            {
                // Errors thrown inside this try are caught below, so an invalid graphic gives the
                // caller a null list and a logged error.
                if (objGraphic == null)
                {
                    throw new Exception("MSymbolLabel.GetAttributes has null objGraphic"); 
                }

                // The integer type code decides whether the graphic is the symbol itself or a
                // smart label that must be searched for one.
                iType = GetTypeOfDynamic(objGraphic);
                pSymbolObj = null;

                // Check for ObjectType.igSymbol2d 
                if (iType == (int)ObjectType.igSymbol2d)
                {
                    pSymbolObj = (Symbol2d)objGraphic; 
                }
                // Then check for ObjectType.igSmartLabel2d
                else if (iType == (int)ObjectType.igSmartLabel2d)
                {
                    // A smart label with no symbol child yields null here, which the check below
                    // turns into a logged error.
                    pSymbolObj = (Symbol2d)MSymbolLabel.FindSymbolOutput((SmartLabel.SmartLabel)objGraphic);
                }
                else
                {
                    throw new Exception("MSymbolLabel.GetAttributes has invalid objGraphic");
                }
                
                if (pSymbolObj == null) 
                {
                    throw new Exception("MSymbolLabel.GetAttributes has invalid symbolObj");
                }

                // A symbol without the standard attribute set is not treated as an error:
                // collAttributes stays null and nothing is logged.
                if (pSymbolObj.IsAttributeSetPresent(STR_StandardAttributeSet))
                {
                    objAttributeSet = pSymbolObj.AttributeSets[STR_StandardAttributeSet];

                    if (objAttributeSet != null)
                    {
                        //DI-CP-100191 - Using the Attribute Name and Value property always.
                        attributeInfoOBj = null;
                        // The list is created only once the set exists, so an empty set gives an
                        // empty list, which is distinct from the null returned when the set is
                        // absent.
                        collAttributes = new List<CAttributeInfo>();

                        foreach (Valnovex.RAD2D.Attribute attributeObj in objAttributeSet)
                        {
                            attributeInfoOBj = new CAttributeInfo();
                            attributeInfoOBj.Name = attributeObj.Name;
                            attributeInfoOBj.Value = attributeObj.GetValue();
                            collAttributes.Add(attributeInfoOBj);
                            attributeInfoOBj = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.GetAttributes");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("object", collAttributes);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.GetAttributes");
            }
        }

        /// <summary>
        /// Populates DropDown with the Parameter Information
        /// </summary>
        internal static void GetParameters(object objGraphic, out List<CParameterInfo> collParameters)
        {
            // This is so the debug log doesn't output an error.
            collParameters = null;
            // Declared outside the try so the finally block can dispose it on both the normal and
            // the exception path.
            Symbol2dParameters objSymbol2dParameters = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.GetParameters", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", collParameters);
            }

            try
            {
                if (objGraphic == null)
                {
                    throw new Exception("MSymbolLabel.GetParameters has null objGraphic"); 
                }

                int dynamicType = GetTypeOfDynamic(objGraphic);
                Symbol2d pSymbolObj = null;

                // Check for ObjectType.igSymbol2d
                if (dynamicType == (int)ObjectType.igSymbol2d)
                {
                    pSymbolObj = (Symbol2d)objGraphic;
                }
                // Then check for ObjectType.igSmartLabel2d
                else if (dynamicType == (int)ObjectType.igSmartLabel2d)
                {
                    pSymbolObj = (Symbol2d)MSymbolLabel.FindSymbolOutput((SmartLabel.SmartLabel)objGraphic);
                }
                else
                {
                    throw new Exception("MSymbolLabel.GetParameters has invalid objGraphic");
                }

                if ((pSymbolObj != null))
                {
                    objSymbol2dParameters = pSymbolObj.Symbol2dParameters;
                }

                // Unlike the attribute case, a symbol with no parameters at all counts as an
                // error, so collParameters stays null for it.
                if (pSymbolObj == null || (objSymbol2dParameters == null || objSymbol2dParameters.Count == 0))
                {
                    throw new Exception("MSymbolLabel.GetParameters has invalid symbolObj");
                }

                collParameters = new List<CParameterInfo>();
                CParameterInfo parameterInfoOBj = null;

                objSymbol2dParameters = pSymbolObj.Symbol2dParameters;

                foreach (Symbol2dParameter oParameter in objSymbol2dParameters)
                {
                    // Point parameters are left out. For example, a symbol with parameters A, B
                    // and a point parameter P yields a two-item list holding A and B.
                    if(oParameter.Type != SymbolParameterType.Point)
                    {
                        parameterInfoOBj = new CParameterInfo();
                        parameterInfoOBj.Name = oParameter.Name;
                        parameterInfoOBj.Value =  oParameter.Value;
                        collParameters.Add(parameterInfoOBj);
                        parameterInfoOBj = null;
                    }
                }

                pSymbolObj = null;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.GetParameters");
            }
            finally
            {
                // Disposal runs even after an exception; the returned list keeps only the Name and
                // Value read before this point.
                if (objSymbol2dParameters != null)
                {
                    objSymbol2dParameters.Dispose();
                }
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("object", collParameters);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.GetParameters");
            }
        }

        /// <summary>
        /// Works only on static shared state. g_Symbol is the source, the stored lists are updated
        /// in place, and only a parameter change triggers a redraw.
        /// </summary>
        internal static void UpdateSymbol()
        {
            bool bIsAnyParameterEdited  = false;
            List<CAttributeInfo> collAttributes = null;
                List<CParameterInfo> collParameters;
                double dAngleSymbol;
                double dZAngle;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.UpdateSymbol", null, 0);
            }

            try
            {
                //update_attributes
                {
                    // Get the collection of latest Attributes - DI-CP-100926 directly populates the new value
                    MSymbolLabel.GetAttributes(g_Symbol, out collAttributes);

                    // Null when GetAttributes failed or the standard set is missing; the attribute
                    // step is then skipped without error.
                    if (collAttributes != null)
                    {
                        foreach (CAttributeInfo cAttributeInfo in collAttributes)
                        {
                            // Matches by name with no break, so every stored entry sharing the
                            // name is updated. Attribute changes never set bIsAnyParameterEdited,
                            // so they never cause a redraw.
                            foreach (CAttributeInfo localObj in g_collAttributes)
                            {
                                if (cAttributeInfo.Name == localObj.Name && localObj.Value != cAttributeInfo.Value)
                                {
                                    localObj.Value = cAttributeInfo.Value; 
                                }
                            }
                        }
                    }
                }

                //update_parameters
                {
                    // Reset before the call; the out parameter is overwritten by GetParameters
                    // anyway.
                    collParameters = null;

                    // Get the collection of latest Parameters
                    MSymbolLabel.GetParameters(g_Symbol, out collParameters);

                    if (collParameters != null)
                    {
                        foreach (CParameterInfo cParameterInfo in collParameters)
                        {
                            foreach (CParameterInfo localObj in g_collParameters)
                            {
                                // Stops at the first stored entry with a matching name. For
                                // example, stored Width 10 and fresh Width 12 sets the stored
                                // value to 12 and marks the symbol as edited.
                                if (cParameterInfo.Name == localObj.Name && !RADHelper.AreEqual(localObj.Value, cParameterInfo.Value))
                                {
                                    localObj.Value = cParameterInfo.Value;
                                    bIsAnyParameterEdited = true;
                                    break; 
                                }
                            }
                        }
                    }
                }

                //redraw
                {
                    // With no parameter change, the running preview and the existing drag points
                    // are left untouched.
                    if (bIsAnyParameterEdited)
                    {
                        dAngleSymbol = 0d;
                        dZAngle = 0d;
                        // Must run before GetDragPointXY, which reads the drag point at
                        // g_iCurrentDragPoint and would otherwise use positions from before the
                        // parameter change.
                        MGraphics.FindAllDragPoints(g_Symbol, g_Application, out g_DragPoints, out g_iNumDragPoints);
                        MSymbolLabel.GetDragPointXY(g_iCurrentDragPoint, out dAngleSymbol, out dZAngle);
                        // The old preview is ended before the new one starts with the recomputed
                        // angles and the symbol's current Angle.
                        g_DynamicsHelper.EndDynamics();
                        g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, dAngleSymbol, dZAngle, ((dynamic)g_Symbol).Angle);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through can leave the stored lists partly updated and the
                // preview not restarted.
                Logger.HandleRADError(ex, "Error in MSymbolLabel.UpdateSymbol");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.UpdateSymbol");
            }
        }

        #endregion
    }
}
