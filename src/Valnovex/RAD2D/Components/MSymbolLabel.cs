/*
 * Supports placing labels on symbols in the 2D editor through static helpers that share
 * class-level state: the current symbol and its behaviours, the recorded angles, the chosen
 * quadrant, the drag point, and the graphic target lists. GetTypeOfDynamic reads an object's
 * runtime Type code, and the rotate and justify methods use it to choose a code path. Rotation
 * records the resulting angle. UpdateAndPositionLabel moves a label so the corner named by
 * m_iQuadrant lands on the drag point. ResetLabelTextBoxJustifications justifies each text box
 * toward that same corner without moving it. The two label methods turn document calculation off
 * while they work and back on afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.ErrorLogger;
using System.Collections.Generic;

namespace Valnovex.RAD2D.Components
{
   public partial class MSymbolLabel : RADObject
   {
       #region " Constants "
       // Local constants for Strings

       // StandardAttributeSet
       internal const string STR_StandardAttributeSet = "StandardAttributeSet";

       // TextWidth
       internal const string STR_TextWidth = "TextWidth";

       // TextHeight
       internal const string STR_TextHeight = "TextHeight";

       // _DropPoint
       internal const string STR__DropPoint = "_DropPoint";

       // ItemFilter
       internal const string STR_ItemFilter = "ItemFilter";

       // ItemProperty
       internal const string STR_ItemProperty = "ItemProperty";

       // ItemValue
       internal const string STR_ItemValue = "ItemValue";

       // PropertyFormat
       internal const string STR_PropertyFormat = "PropertyFormat";

       // Tooltip
       internal const string STR_Tooltip = "Tooltip";

       // _DetailEnvelope
       internal const string STR__DetailEnvelope = "_DetailEnvelope";
       #endregion

       //Import key press functions
       [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
       private static extern short GetAsyncKeyState(Keys vKey);

       #region "Methods"

       //Determines the nature of the target (e.g., connection, element, etc.) dynamically , so that the right
       //code path can be followed.  Target is passed by value.
       internal static int GetTypeOfDynamic(dynamic resolveObject)
       {
           // Zero is what callers get whenever the Type member cannot be read.
           int retVal = 0;

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.GetTypeOfDynamic", null, 1);
               Logger.m_log.LogParameter("object", resolveObject);
           }

           // Because resolveObject is dynamic, Type is bound at run time. An object without a
           // readable Type member throws here, the catch logs it, and the method returns 0.
           try 
           {
               //resolveObject is object of dynamics target (i.e. connectioin, element, etc.)
               retVal = (int)resolveObject.Type;
           }
           catch(Exception e)
           {
               Logger.HandleRADError(e, "Error in MSymbolLabel.GetTypeOfDynamic");
           }

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogParameter("System.Int32", retVal);
               Logger.m_log.LogFunctionEnd("MSymbolLabel.GetTypeOfDynamic");
           }

           return retVal;
       }

       //Rotates the symbol (smart label or 2d symbol) by the given angle about the given point and records the resulting angle.
       internal static void RotateForNonDynamicsDisplay(double dAngle, double dX, double dY)
       {
           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.RotateForNonDynamicsDisplay", null, 3);
               Logger.m_log.LogParameter("System.Double", dAngle);
               Logger.m_log.LogParameter("System.Double", dX);
               Logger.m_log.LogParameter("System.Double", dY);
           }

           try
           {
               // Rotation happens only when a symbol and its behaviours are both set and
               // DisplayDynamics is true; in every other case nothing is rotated and no angle
               // changes.
               if (g_Symbol != null)
               {
                   if (g_SymbolBehaviors != null)
                   {
                       if (g_SymbolBehaviors.DisplayDynamics)
                       {
                           // Smart labels and other symbols are cast to different types, and each
                           // type supplies its own Rotate and Angle.
                           if (GetTypeOfDynamic(g_Symbol) == (int)ObjectType.igSmartLabel2d)
                           {
                               SmartLabel.SmartLabel smartLabel;
                               smartLabel = (SmartLabel.SmartLabel)g_Symbol;
                               smartLabel.Rotate(dAngle, dX, dY);
                               g_dAngle = smartLabel.Angle;
                           }
                           else
                           {
                               Symbol2d symbol;
                               symbol = (Symbol2d)g_Symbol;
                               ((DrawingObjectBaseEx)symbol).Rotate(dAngle, dX, dY);
                               // The angle is read back from the symbol after rotating rather than
                               // computed from dAngle, so it is the symbol's own resulting angle.
                               g_dAngle = symbol.Angle;
                           }// end if (GetTypeOfDynamic(g_Symbol) == DB_SMART_LABEL) ... end else
                           // All three angle fields end up holding the same value, so later work
                           // measured against the previous or pre-alignment angle starts from this
                           // rotation.
                           g_dPreviousAngle = g_dAngle;
                           g_dPreAlignmentAngle = g_dAngle;
                       }// end if (g_SymbolBehaviors.DisplayDynamics)
                   }// end if (g_SymbolBehaviors != null)
               }// end if (g_Symbol != null)
           }
           catch (Exception e)
           {
               Logger.HandleRADError(e, "Error in MSymbolLabel.RotateForNonDynamicsDisplay");
           }

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionEnd("MSymbolLabel.RotateForNonDynamicsDisplay");
           }
       }

       // Sets the top and leaf graphic targets if user overrides the targets
       internal static void SetPreferredTargets(object objTopGraphic, object objLeafGraphic)
       {
           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.SetPreferredTargets", null, 2);
               Logger.m_log.LogParameter("object", objTopGraphic);
               Logger.m_log.LogParameter("object", objLeafGraphic);
           }

           // The references are stored as given, with no copy, and replace any earlier preference;
           // null is accepted for either one.
           m_objPreferredTopGraphic = objTopGraphic;
           m_objPreferredLeafGraphic = objLeafGraphic;

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionEnd("MSymbolLabel.SetPreferredTargets");
           }
       }

       /// <summary>
       /// Used to return top and leaf graphic target arrays if requested
       /// </summary>
       internal static void GetTargetArrays(out List<object> arrTopGraphics, out List<object> arrLeafGraphics)
       {
           // C# requires out parameters to be assigned before they are read, and the logging below
           // reads them, so the start-of-call log always records nulls.
           arrTopGraphics = null;
           arrLeafGraphics = null;

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.GetTargetArrays", null, 2);
               Logger.m_log.LogParameter<object>("object", arrTopGraphics);
               Logger.m_log.LogParameter<object>("object", arrLeafGraphics);
           }

           // The stored lists themselves are handed out, not copies, so a caller that changes them
           // changes what the fields hold.
           arrTopGraphics = m_objTopGraphicTargets;
           arrLeafGraphics = m_objLeafGraphicTargets;

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogParameter<object>("object", arrTopGraphics);
               Logger.m_log.LogParameter<object>("object", arrLeafGraphics);
               Logger.m_log.LogFunctionEnd("MSymbolLabel.GetTargetArrays");
           }
       }

       //Updates the Label and re-positions it.
       internal static void UpdateAndPositionLabel(SmartLabel.SmartLabel smartLabelObj)
       {
           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.UpdateAndPositionLabel", null, 1);
               Logger.m_log.LogParameter("object", (object)smartLabelObj);
           }

           try
           {
               // Throwing sends control to the catch, which logs the error. The CalculateOn call
               // after the try still runs.
               if (g_Application == null || smartLabelObj == null)
               {
                   throw new Exception("MSymbolLabel.UpdateAndPositionLabel has null application or smartLabelObj");
               }

               //Turn off calculation
               g_Application.ActiveDocument.CalculateOff();

               //Change label's position
               Transform transform = g_Application.GeometryServices.CreateTransform();

               // Attributes are updated before the range rectangle is taken, so the rectangle
               // matches the label's current contents.
               smartLabelObj.UpdateAttributes();
               LineStringGeometry2d rangeRect = MGraphics.GetRangeRectangle(smartLabelObj, g_Application, true);

               int lNumPoints = 0;
               double[] adPosition = null;

               if (rangeRect == null)
               {
                   throw new Exceptions.Rad2dExpectedObjectIsNullException("MSymbolLabel.UpdateAndPositionLabel: Unable to retrieve 2d line string geometry.Could not call GetVertices.");
               }

               // The call fills lNumPoints and a flat array of coordinates. The switch below reads
               // x and y as pairs from that array.
               rangeRect.GetVertices(ref lNumPoints, ref adPosition);

               double dX = 0; double dY = 0;
               // Picks the corner for the quadrant: LOWER_LEFT reads indices 1 and 2, LOWER_RIGHT
               // reads 3 and 4, UPPER_RIGHT reads 5 and 6, and UPPER_LEFT reads 7 and 8. Any other
               // quadrant leaves dX and dY at 0.
               switch (m_iQuadrant)
               {
                   case iQuadrant.LOWER_LEFT:
                       dX = adPosition[1];
                       dY = adPosition[2];
                       break;
                   case iQuadrant.LOWER_RIGHT:
                       dX = adPosition[3];
                       dY = adPosition[4];
                       break;
                   case iQuadrant.UPPER_LEFT:
                       dX = adPosition[7];
                       dY = adPosition[8];
                       break;
                   case iQuadrant.UPPER_RIGHT:
                       dX = adPosition[5];
                       dY = adPosition[6];
                       break;
               }
               // The move is the drag point minus the chosen corner. With the drag point at (10,
               // 5) and the corner at (4, 2), the label moves by (6, 3), which puts the corner at
               // (10, 5). When no case matched, the move equals the drag point itself.
               transform.DefineByMove2d(g_dDragToX - dX, g_dDragToY - dY);
               // The whole label moves, so its text boxes and other parts keep their positions
               // relative to each other.
               smartLabelObj.Transform(transform);

               //Null out seleted underlined variables
               rangeRect = null;
               transform = null;

               adPosition = null;
           }
           catch (Exception e)
           {
               Logger.HandleRADError(e, "Error in MSymbolLabel.UpdateAndPositionLabel");
           }

           // This pairs with CalculateOff. It sits outside the try, so it runs after a successful
           // move and after a logged failure alike.
           if (g_Application != null) g_Application.ActiveDocument.CalculateOn();

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionEnd("MSymbolLabel.UpdateAndPositionLabel");
           }
       }


       //Sets the justification of each text box of the given Smart Label by quadrant, keeping each box at its position
       internal static void ResetLabelTextBoxJustifications(SmartLabel.SmartLabel smartLabelObj)
       {
           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionStart("MSymbolLabel.ResetLabelTextBoxJustifications", null, 1);
               Logger.m_log.LogParameter("object", (object)smartLabelObj);
           }

           try
           {
               if (g_Application == null || smartLabelObj == null)
               {
                   throw new Exception("MSymbolLabel.ResetLabelTextBoxJustifications has null application or smartLabelObj");
               }

               //Turn off calculation
               g_Application.ActiveDocument.CalculateOff();


               //Change box positions
               using (Transform transform = g_Application.GeometryServices.CreateTransform())
               {
                   // Only the label's own drawing objects are visited, and only the text boxes
                   // among them are changed.
                   DrawingObjects drawingObjects = smartLabelObj.DrawingObjects;
                   int resID = 0;

                   // External check for NULL to avoid exception otherwise.
                   if (drawingObjects != null)
                   {
                       foreach (dynamic drawingObject in drawingObjects)
                       {
                           // Each object's runtime Type code is compared with the text box
                           // resource ID. Objects whose Type cannot be read get 0 and are skipped.
                           resID = MSymbolLabel.GetTypeOfDynamic(drawingObject);

                           if (resID == (int)ObjectType.igTextBox)
                           {
                               // x, y, z hold key point 0 before the justification changes; dragX,
                               // dragY, dragZ hold it afterwards.
                               double x = 0d, y = 0d, z = 0d, dragX = 0d, dragY = 0d, dragZ = 0d;
                               // These starting values exist only so the variables can be passed
                               // by ref; GetKeyPoint overwrites them.
                               KeyPointType keyPointType = KeyPointType.igNullKeyPoint;
                               HandleType handleType = HandleType.igHandleNone;                      
                               TextBox textBox = (TextBox)drawingObject;
                               ((DrawingObjectBase)textBox).GetKeyPoint(0, out x, out y, out z, out keyPointType, out handleType);

                               // Horizontal justification follows the left or right side of the
                               // quadrant. Vertical justification is igVerticalTextBottom for the lower
                               // quadrants and igVerticalTextTop for the upper ones. Any other
                               // quadrant leaves the box as it was.
                               switch (m_iQuadrant)
                               {
                                   case iQuadrant.LOWER_LEFT:
                                       textBox.HorizontalJustification = TextHorizontalJustificationConstants.igHorizontalTextLeft;
                                       textBox.VerticalJustification = TextVerticalJustificationConstants.igVerticalTextBottom;
                                       break;
                                   case iQuadrant.LOWER_RIGHT:
                                       textBox.HorizontalJustification = TextHorizontalJustificationConstants.igHorizontalTextRight;
                                       textBox.VerticalJustification = TextVerticalJustificationConstants.igVerticalTextBottom;
                                       break;
                                   case iQuadrant.UPPER_LEFT:
                                       textBox.HorizontalJustification = TextHorizontalJustificationConstants.igHorizontalTextLeft;
                                       textBox.VerticalJustification = TextVerticalJustificationConstants.igVerticalTextTop;
                                       break;
                                   case iQuadrant.UPPER_RIGHT:
                                       textBox.HorizontalJustification = TextHorizontalJustificationConstants.igHorizontalTextRight;
                                       textBox.VerticalJustification = TextVerticalJustificationConstants.igVerticalTextTop;
                                       break;


                               }
                               ((DrawingObjectBase)textBox).GetKeyPoint(0, out dragX, out dragY, out dragZ, out keyPointType, out handleType);
                               // Changing justification can shift where key point 0 lies, so the
                               // box is moved back by the difference. If the key point was at (2,
                               // 3) before and (5, 3) after, the move is (-3, 0), which restores
                               // the box's position.
                               transform.DefineByMove2d(x - dragX, y - dragY);
                               ((DrawingObjectBaseEx)textBox).Transform(transform);

                               // The transform is defined again for each text box, so one object
                               // created by the using block serves every box and is disposed when
                               // the block ends.
                               textBox = null;
                           }//end if( resID == IDS_TextBox )
                       }//end foreach(object drawingObject in drawingObjects)
                   }//end if( drawingObjects != null)
               }
           }
           catch (Exception e)
           {
               Logger.HandleRADError(e, "Error in MSymbolLabel.ResetLabelTextBoxJustifications");
           }

           // Calculation is turned back on whether the loop finished or an error was logged.
           if (g_Application != null) g_Application.ActiveDocument.CalculateOn();

           if (Logger.m_log.IsLogging())
           {
               Logger.m_log.LogFunctionEnd("MSymbolLabel.ResetLabelTextBoxJustifications");
           }

       }

       #endregion
   }
}
