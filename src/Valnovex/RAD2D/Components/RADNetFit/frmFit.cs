/*
 * Zooms the active sheet window when the command control raises its Activate event.
 * igCommand1_Activate reads the application from igCommand1 and passes a non-empty selection to
 * FitSelectSet. It fits the whole window when the selection is empty or FitSelectSet returns
 * false. FitSelectSet builds one model-space box around the visible selected objects, pads a box
 * with no width or height in window units, saves the current view and zooms to the box. Both
 * handlers mark the command done, the isLogging flag read in the constructor gates every logging
 * call, and errors go to the shared error handler instead of propagating.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnovex.RAD2D.Components.RADNetFit
{
    public partial class frmFit : Form
    {
        public frmFit()
        {
            InitializeComponent();

            // Logging state is read once here, so a later change to the logger's setting does not
            // affect this form instance.
            isLogging = ErrorLogger.Logger.m_log.IsLogging();
        }

        private void igCommand1_Activate(object sender, EventArgs e)
        {
            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmFit.igCommand1_Activate", this, 2);
                ErrorLogger.Logger.m_log.LogParameter("In", sender);
                ErrorLogger.Logger.m_log.LogParameter("In", e);
            }

            // Stays false unless FitSelectSet issued a zoom, and that alone decides the
            // whole-sheet fallback below.
            bool drewRectangle = false;

            try
            {
                // If this is null nothing is zoomed, but the finally block still marks the command
                // done.
                Application radApplication = this.igCommand1.Application.RADApplication;

                if (radApplication != null)
                {
                    if (radApplication.ActiveSelectSet.Count > 0)
                    {
                        // When FitSelectSet returns true it has already stored the previous view
                        // itself, so the view is stored exactly once on every path.
                        drewRectangle = FitSelectSet(ref radApplication, radApplication.ActiveSelectSet);

                        if (!drewRectangle)
                        {
                            // Storing the view before Fit lets the user step back to what was
                            // shown before the command ran.
                            radApplication.ActiveWindow.StoreAsPreviousView();
                            radApplication.ActiveWindow.Fit();
                        }
                    }
                    else
                    {
                        radApplication.ActiveWindow.StoreAsPreviousView();
                        radApplication.ActiveWindow.Fit();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in frmFit.igCommand1_Activate");
            }
            finally
            {
                try
                {
                    // Set in finally so the command ends even when the zoom threw; a failure here
                    // is handled separately and cannot hide the earlier error.
                    this.igCommand1.Done = true;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Logger.HandleRADError(ex, "frmFit.igCommand1_Activate : Error in setting igCommand1 to done.");
                }
            }

            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmFit.igCommand1_Activate");
            }
        }

        /// <summary>
        /// Returns true only when at least one visible object was found and the zoom was issued;
        /// null arguments, a selection with no visible objects, or any exception give false.
        /// </summary>
        private bool FitSelectSet(ref Application radApplication, SelectSet selectSet)
        {
            bool retVal = false;
            bool firstTime = false;
            double left = 0.0;
            double right = 0.0;
            double top = 0.0;
            double bottom = 0.0;
            double tempLeft = 0.0;
            double tempRight = 0.0;
            double tempTop = 0.0;
            double tempBottom = 0.0;
            // Tolerance for the single-point test below, ten times looser than the zero-side test.
            double minDist = 0.000001;
            int x1 = 0;
            int x2 = 0;
            int y1 = 0;
            int y2 = 0;
            int winX = 0;
            int winY = 0;

            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmFit.FitSelectSet", this, 3);
                ErrorLogger.Logger.m_log.LogParameter("In", radApplication);
                ErrorLogger.Logger.m_log.LogParameter("In", selectSet);
            }

            try
            {
                if (radApplication == null || selectSet == null)
                {
                    retVal = false;
                }
                else
                {
                    // firstTime stays true until the first visible object seeds the box, so after
                    // the loop a true value means no visible object was found.
                    firstTime = true;
                    foreach (DrawingObjectBase curObject in selectSet)
                    {
                        if (curObject.Visible == true)
                        {
                            // Range fills the four temps with the object's extent in model
                            // coordinates; each later object can only grow the box.
                            curObject.Range(out tempLeft, out tempBottom, out tempRight, out tempTop);

                            if (firstTime)
                            {
                                left = tempLeft;
                                bottom = tempBottom;
                                right = tempRight;
                                top = tempTop;
                                firstTime = false;
                            }
                            else
                            {
                                // Example: boxes (0,0)-(2,1) and (1,-1)-(3,4) merge to left 0,
                                // bottom -1, right 3, top 4.
                                if (tempLeft < left) left = tempLeft;
                                if (tempBottom < bottom) bottom = tempBottom;
                                if (tempRight > right) right = tempRight;
                                if (tempTop > top) top = tempTop;
                            }
                        }
                    }

                    if (firstTime)
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = true;

                        SheetWindow radWindow = radApplication.ActiveWindow;
                        // Saved before any padding or zoom, so stepping back returns to the view
                        // shown before the command.
                        radWindow.StoreAsPreviousView();

                        // A box with no width or no height, such as a horizontal line from (0,5)
                        // to (10,5), is padded in window space so a fixed margin gives it visible
                        // size at any zoom.
                        if ((Math.Abs(left - right) <= 0.0000001) |
                            (Math.Abs(bottom - top) <= 0.0000001))
                        {
                            // Both corners are converted to window units, padded, then converted
                            // back into left/bottom and right/top.
                            radWindow.ModelToWindow(left, bottom, out winX, out winY);
                            x1 = winX;   //lower left
                            y1 = winY;
                            radWindow.ModelToWindow(right, top, out winX, out winY);
                            x2 = winX;   //upper right
                            y2 = winY;

                            // Example: for the horizontal line only bottom equals top, so y1 and
                            // y2 move 25 apart each way while x1 and x2 stay at the line's ends.
                            if (Math.Abs(left - right) <= 0.0000001)
                            {
                                x1 = x1 - 25;
                                x2 = x2 + 25;
                            }

                            if (Math.Abs(bottom - top) <= 0.0000001)
                            {
                                y1 = y1 - 25;
                                y2 = y2 + 25;
                            }

                            radWindow.WindowToModel(x1, y1, out left, out bottom);
                            radWindow.WindowToModel(x2, y2, out right, out top);
                        }
                        else
                        if (Math.Abs(left - right) <= minDist && Math.Abs(left - bottom) <= minDist && Math.Abs(left-top) <= minDist ||
                            Math.Abs(left - right) <= minDist && Math.Abs(bottom - top) <= minDist)
                        {
                            radWindow.ModelToWindow(left, bottom, out winX, out winY);
                            x1 = winX -25 ;   //lower left
                            y1 = winY - 25;
                            x2 = winX + 25;   //upper right
                            y2 = winY + 25;

                            radWindow.WindowToModel(x1, y1, out left, out bottom);
                            radWindow.WindowToModel(x2, y2, out right, out top);
                        }

                        // The box passed here is in model coordinates, whether padded or taken
                        // straight from the objects.
                        radWindow.ZoomArea2(left, bottom, right, top, 8);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "error in FitSelectSet");
                // Any exception yields false, so the caller falls back to fitting the whole
                // window.
                retVal = false;
            }

            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", retVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmForm.FitSelectSet");
            }

            return retVal;
        }

        private void frmFit_FormClosing(object sender, FormClosingEventArgs eventArgs)
        {
            // Captured at entry and written back at the end, so this handler never changes whether
            // the form closes.
            bool cancelClosing = eventArgs.Cancel;
            CloseReason closingReason = eventArgs.CloseReason;

            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmFit.FitSelectSet", this, 2);
                ErrorLogger.Logger.m_log.LogParameter("In", sender);
                ErrorLogger.Logger.m_log.LogParameter("In", eventArgs);
            }

            try
            {
                // Only a user close hands control back; other close reasons leave Interactive and
                // Done untouched.
                if (closingReason == CloseReason.UserClosing)
                {
                    this.igCommand1.Application.RADApplication.Interactive = true;

                    this.igCommand1.Done = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in frmFit_FormClosing");
            }

            if (isLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmForm.frmFit_FormClosing");
            }

            eventArgs.Cancel = cancelClosing;
        }
    }
}
