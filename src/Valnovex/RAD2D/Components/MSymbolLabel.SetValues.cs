/*
 * Copies values onto a drawing symbol, taken either directly or through FindSymbolOutput from a
 * smart label, and manages the shared drag and cleanup state. SetAttributes writes matching
 * attribute values into the symbol's standard attribute set. SetParameters either resizes the
 * label's text box when the graphics fit the text, or writes matching symbol parameters and
 * recalculates them. Both choose their path from the code returned by GetTypeOfDynamic, and
 * SetParameters turns document calculation off around its edits and back on before redrawing.
 * CleanupSymbolOutput deletes every object held in m_collSymbolOutput, and SetMirrorState compares
 * distances along the last cursor-to-projection line to decide whether a dragged symbol flips.
 */
using System;
using System.Collections.Generic;

using RAD2D = Valnovex.RAD2D;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RAD2D.RADObject
    {
        /* ----------------------------------------------------------------------------------
         * routine to set the value of attributes on RAD symbols or text objects
         * 
         ---------------------------------------------------------------------------------- */
        internal static void SetAttributes(Object objGraphic, List<CAttributeInfo> collAttributes)
        {
            RAD2D.Symbol2d symbolObj = null;
            RAD2D.AttributeSet attrset = null;
            int iGraphicType = 0;


            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SetAttributes", null, 2);
                ErrorLogger.Logger.m_log.LogParameter("object", (dynamic)objGraphic);
                ErrorLogger.Logger.m_log.LogParameter("object", collAttributes);
            }
            try
            {
                // The type code picks where the symbol comes from: the object itself for the code
                // commented as symbol, or FindSymbolOutput for a smart label; any other code
                // throws into the catch below, so nothing is changed.
                iGraphicType = GetTypeOfDynamic((dynamic)objGraphic);
                switch (iGraphicType)
                {
                    case (int)RAD2D.ObjectType.igSymbol2d: //symbol
                        symbolObj = ((RAD2D.Symbol2d)(dynamic)objGraphic);
                        break;

                    case (int)RAD2D.ObjectType.igSmartLabel2d: //smart label
                        symbolObj = FindSymbolOutput((SmartLabel.SmartLabel)(dynamic)objGraphic);
                        break;

                    default:
                        throw new Exception("MSymbolLabel.SetAttributes has received invalid objGraphic");
                }

                // FindSymbolOutput can yield null, and that case is sent to the error handler
                // rather than dereferenced.
                if (symbolObj == null)
                {
                    throw new Exception("MSymbolLabel.SetAttributes has invalid symbol");
                }

                // Only the standard attribute set is touched; a symbol without it is left
                // unchanged and raises no error.
                if (symbolObj.IsAttributeSetPresent(STR_StandardAttributeSet))
                {
                    attrset = symbolObj.AttributeSets[STR_StandardAttributeSet];
                    if (attrset != null)
                    {
                        // Every attribute is compared with every incoming entry, so the cost is
                        // attributes times entries; there is no inner break, so if two entries
                        // share a name, the later one in the list is the value left on the
                        // attribute.
                        foreach (RAD2D.Attribute attr in attrset)
                        {
                            foreach (CAttributeInfo attrData in collAttributes)
                            {
                                if (attr.Name == attrData.Name)
                                {
                                    attr.SetValue(attrData.Value);
                                }
                            }
                        }
                    }
                }

                attrset = null;
                symbolObj = null;
            }
            catch (Exception exra)
            {
                ErrorLogger.Logger.HandleRADError(exra, "Error in MSymbolLabel.SetAttributes");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SetAttributes");
            }
        }

        /* ----------------------------------------------------------------------------------
         * routine to set the value of parameters on RAD symbols or text objects
         * 
         ---------------------------------------------------------------------------------- */
        internal static void SetParameters(Object objGraphic, List<CParameterInfo> collParameters)
        {
            RAD2D.Symbol2d symbolObj = null;
            RAD2D.TextBox rad2DTextObject = null;
            Boolean blTextSizesInMM = false;
            RAD2D.Symbol2dParameters params2D = null;
            int iGraphicType = 0;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SetParameters", null, 2);
                ErrorLogger.Logger.m_log.LogParameter("object", (dynamic)objGraphic);
                ErrorLogger.Logger.m_log.LogParameter("object", collParameters);
            }
            try
            {
                // Calculation is suspended so that the width, height or parameter changes below
                // are applied together; it is switched back on after the edits, or by the handler
                // below if any of them fails.
                g_Application.ActiveDocument.CalculateOff();
                // Unlike SetAttributes, there is no default case here: an unrecognised type leaves
                // symbolObj null, and the check below throws instead.
                iGraphicType = GetTypeOfDynamic((dynamic)objGraphic);
                switch (iGraphicType)
                {
                    case (int)RAD2D.ObjectType.igSymbol2d: //Symbol2d
                        symbolObj = ((RAD2D.Symbol2d)(dynamic)objGraphic);
                        break;

                    case (int)RAD2D.ObjectType.igSmartLabel2d: //SmartLabel
                        symbolObj = FindSymbolOutput((SmartLabel.SmartLabel)(dynamic)objGraphic);
                        break;
                }

                if (symbolObj != null)
                {
                    params2D = (RAD2D.Symbol2dParameters)symbolObj.Symbol2dParameters;
                }

                // A symbol with no parameters is rejected even when only the text box will be
                // resized, so the fit-to-text path also needs a non-empty parameter collection.
                if ((symbolObj == null) || (params2D == null) || (params2D.Count == 0))
                {
                    throw new Exception("MSymbolLabel.SetParameters has invalid symbolObj");
                }

                if (MGraphics.IsGraphicsFitToText((dynamic)objGraphic))
                {
                    rad2DTextObject = null;
                    // Only the symbol's or smart label's own drawing objects are scanned for the
                    // type code commented as text object. When several match, the last one found
                    // is resized. When none match, sizes are skipped but the graphics are still
                    // refreshed.
                    switch (iGraphicType)
                    {
                        case (int)RAD2D.ObjectType.igSymbol2d: //symbol
                            foreach (RAD2D.DrawingObjectBase thisDrawObj in symbolObj.DrawingObjects)
                            {
                                if (thisDrawObj.Type == RAD2D.ObjectType.igTextBox) //text object
                                {
                                    rad2DTextObject = (RAD2D.TextBox)thisDrawObj;
                                }
                            }
                            break;

                        case (int)RAD2D.ObjectType.igSmartLabel2d: //smart label
                            SmartLabel.SmartLabel smartLabelObj = ((SmartLabel.SmartLabel)(dynamic)objGraphic);
                            foreach (RAD2D.DrawingObjectBase thisDrawObj in smartLabelObj.DrawingObjects)
                            {
                                if (thisDrawObj.Type == RAD2D.ObjectType.igTextBox) //text object
                                {
                                    rad2DTextObject = (RAD2D.TextBox)thisDrawObj;
                                }
                            }
                            break;
                    }

                    if (rad2DTextObject != null)
                    {
                        // Text boxes in document units get incoming sizes multiplied by the active
                        // sheet's scale factor, while others take them as given; for example, a
                        // width of 2.5 with a scale factor of 4 becomes 10.
                        if (rad2DTextObject.Units == RAD2D.StyleUnitsConstants.V_DocumentUnits)
                        {
                            blTextSizesInMM = true;
                        }
                        else
                        {
                            blTextSizesInMM = false;
                        }
                        // Only entries named STR_TextWidth or STR_TextHeight matter on this path;
                        // all other parameter entries are ignored.
                        foreach (CParameterInfo paramData in collParameters)
                        {
                            if (paramData.Name == STR_TextWidth)
                            {
                                if (blTextSizesInMM)
                                {
                                    rad2DTextObject.Width = (paramData.Value * (double)g_Application.ActiveDocument.ActiveSheet.SheetSetup.GetScaleFactor);
                                }
                                else
                                {
                                    rad2DTextObject.Width = (paramData.Value);
                                }
                            }
                            else if (paramData.Name == STR_TextHeight)
                            {
                                if (blTextSizesInMM)
                                {
                                    rad2DTextObject.Height = (paramData.Value * (double)g_Application.ActiveDocument.ActiveSheet.SheetSetup.GetScaleFactor);
                                }
                                else
                                {
                                    rad2DTextObject.Height = (paramData.Value);
                                }
                            }
                        }
                    }

                    // The refresh call differs by type: a plain symbol is updated directly, while
                    // a smart label regenerates its graphics.
                    switch (iGraphicType)
                    {
                        case (int)RAD2D.ObjectType.igSymbol2d: //symbol2d
                            symbolObj.Update();
                            break;

                        case (int)RAD2D.ObjectType.igSmartLabel2d: //smart label
                            SmartLabel.SmartLabel smartLabelObj = ((SmartLabel.SmartLabel)(dynamic)objGraphic);
                            smartLabelObj.UpdateGraphics();
                            break;
                    }

                }
                else
                {
                    // Each symbol parameter takes the first incoming entry with the same name. The
                    // break means later duplicates are ignored, and parameters with no match keep
                    // their current value.
                    foreach (RAD2D.Symbol2dParameter param in params2D)
                    {
                        foreach (CParameterInfo paramData in collParameters)
                        {
                            if (param.Name == paramData.Name)
                            {
                                param.Value = paramData.Value;
                                break;
                            }
                        }

                    }

                    // Calculate runs once, after all values are assigned, so the symbol is rebuilt
                    // from the full set.
                    params2D.Calculate();
                }
                g_Application.ActiveDocument.CalculateOn();
                g_Application.DrawDisplayLists();

            }
            catch (Exception exra)
            {
                ErrorLogger.Logger.HandleRADError(exra, "Error in MSymbolLabel.SetParameters");
                g_Application.ActiveDocument.CalculateOn();
            }
            finally
            {
                // The parameter collection is disposed on both success and failure, whereas
                // symbolObj is only released.
                if (params2D != null)
                {
                    params2D.Dispose();
                }
            }
            symbolObj = null;
            rad2DTextObject = null;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SetParameters");
            }
        }

        /* ----------------------------------------------------------------------------------
         * routine to do cleanup on output created on 
         * 
         ---------------------------------------------------------------------------------- */
        internal static void CleanupSymbolOutput()
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.CleanupSymbolOutput", null, 0);
            }
            try
            {
                // A null dictionary means there is nothing to clean up, so a second call does
                // nothing.
                if (m_collSymbolOutput != null)
                {
                    foreach (KeyValuePair<String, dynamic> pair in m_collSymbolOutput)
                    {
                        // Null entries are skipped; every other value is deleted through a dynamic
                        // call before the dictionary is emptied.
                        if (pair.Value != null)
                        {
                            pair.Value.Delete();
                        }
                    }
                    m_collSymbolOutput.Clear();
                    // Setting the field to null, rather than only clearing it, marks that no
                    // output is held any more.
                    m_collSymbolOutput = null;
                }
            }
            catch (Exception exra)
            {
                ErrorLogger.Logger.HandleRADError(exra, "Error in MSymbolLabel.CleanupSymbolOutput");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.CleanupSymbolOutput");
            }
        }


        /// <summary>
        /// Mirroring is decided from the shared fields dLastCursorX/Y, dLastProjectedX/Y and
        /// g_dDragToX/Y, which must already hold the positions from the previous drag step. Because
        /// blMirrorSymbol starts false, the method returns false whenever an exception is handled.
        /// </summary>
        internal static bool SetMirrorState(double dCursorX, double dCursorY)
        {
            Boolean blMirrorSymbol = false;
            double dLengthOriginal = 0;
            double dLengthProposed = 0;
            double x = 0;
            double y = 0;
            double dx = 0;
            double dy = 0;
            RAD2D.LineGeometry2d line = null;
            double dParam = 0;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SetMirrorState", null, 2);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dCursorX);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dCursorY);
            }
            try
            {
                // The reference length is the distance from the last projected point to the drag
                // target.
                dx = (dLastProjectedX - g_dDragToX);
                dy = (dLastProjectedY - g_dDragToY);
                dLengthOriginal = Math.Sqrt(dx * dx + dy * dy);

                // The cursor is projected onto the infinite line through the last cursor and last
                // projected points, and the foot of that projection is measured from the last
                // cursor point.
                line = g_GeometryServices.CreateLineGeometry2d();
                line.DefineBy2Points(dLastCursorX, dLastCursorY, dLastProjectedX, dLastProjectedY);
                line.TreatAsInfinite = true;
                line.MinDistanceFromPoint(dCursorX, dCursorY, ref dParam);
                line.GetPointFromParameter(dParam, ref x, ref y);
                dx = (dLastCursorX - x);
                dy = (dLastCursorY - y);
                dLengthProposed = Math.Sqrt(dx * dx + dy * dy);

                // Example: a last cursor of (0,0), last projected point of (10,0) and drag target
                // of (6,0) give an original length of 4. A cursor at (5,3) projects to (5,0), a
                // proposed length of 5, so the symbol is mirrored; a cursor at (3,1) gives 3 and
                // is not. Equal lengths do not mirror.
                if (dLengthProposed > dLengthOriginal)
                {
                    blMirrorSymbol = true;
                }
            }
            catch (Exception exra)
            {
                ErrorLogger.Logger.HandleRADError(exra, "Error in MSymbolLabel.SetMirrorState");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", blMirrorSymbol);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SetMirrorState");
            }
            return blMirrorSymbol;
        }




    }
}
