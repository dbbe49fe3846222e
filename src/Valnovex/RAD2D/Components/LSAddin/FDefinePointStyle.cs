/*
 * Redefines the symbol of a point style named on the command line, using the current selection. On
 * initialize, CreateAndTestNewGraphic walks the selection through CreateGraphics, which
 * recursively duplicates supported objects into m_oColGraphics and halts on unsupported ones. The
 * duplicates are grouped, and the group is assigned to the style only for as long as it takes to
 * check internal line styles and patterns for self-use. The old graphic is then put back. Mouse
 * moves draw an origin marker, and a left click moves the group and stores it as the style's
 * graphic. Terminate releases the display and deletes any group that was never committed.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MouseCtrl;

namespace Valnovex.RAD2D.Components.LSAddin
{
    /// <summary>
    /// A hidden form that hosts the command and mouse controls; the command's Initialize, Terminate
    /// and mouse events drive all the work.
    /// </summary>
    public class FDefinePointStyle : Form
    {
        /// <summary>
        /// Resource string identifiers passed to MStyleEditorAddin.GetResourceString for message
        /// text and captions.
        /// </summary>
        private const int IDS_STYLE_EDITOR = 100;
        private const int IDS_SELECT_SET_MUST_BE_DEFINED = 106;
        private const int IDS_SYMBOLS_MUST_BE_CONVERTED = 156;
        private const int IDS_UNSUPPORTED_OBJECT_IN_SELECTSET = 158;
        private const int IDS_UNSUPPORTED_OBJECT_TYPE_IS = 159;
        private const int IDS_GRAPHICS_CAUSE_RECURSIVE_PS = 147;
        private const int IDS_CLICK_TO_DEFINE_ORIGIN = 103;

        private Application m_oApp = null;
        /// <summary>
        /// Dynamic display that draws the origin marker under the cursor; it is created in
        /// Initialize and cleared in Terminate.
        /// </summary>
        private DynamicsDisplay2d m_oDynOriginDisp = null;
        private Image m_bmpOrigin = null;
        /// <summary>
        /// Point style name copied from the command-line arguments and used as the key into
        /// m_oPointStyles.
        /// </summary>
        private string m_strPointStyle = null;
        private PointStyles m_oPointStyles = null;
        private PointStyle m_oPointStyle = null;
        private Cursor m_oCursor = null;
        /// <summary>
        /// The group built from the duplicated selection; it is non-null only while a candidate
        /// symbol exists that has not yet been committed or deleted.
        /// </summary>
        private dynamic m_oNewGraphic = null;
        /// <summary>
        /// Holds m_nNewGraphics slots that DeleteNewGraphic walks, deleting or clearing each of
        /// them.
        /// </summary>
        private DrawingObjectBase[] m_aNewGraphics = null;
        private int m_nNewGraphics = 0;
        private bool m_bIsLogging = false;
        /// <summary>
        /// Scratch list of duplicates, non-null only while CreateAndTestNewGraphic runs;
        /// CreateGraphics adds nothing when it is null.
        /// </summary>
        private Collection<DrawingObjectBase> m_oColGraphics;

        private System.ComponentModel.IContainer components = null;
        private IgMouse igMouse1;
        public IgCommand igCommand1;

        public FDefinePointStyle()
        {
            InitializeComponent();
            m_bIsLogging = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging();
        }

        /// <summary>
        /// Checks preconditions in order and ends the command (Done = true) at the first that
        /// fails: a non-empty selection, non-blank arguments, a PointStyles collection, and a style
        /// with that name.
        /// </summary>
        private void igCommand1_Initialize(object sender, EventArgs e)
        {
            try
            {
                igMouse1.WantsWrappers(false);

                // The resource library must be loaded before any GetResourceString or
                // GetResPicture call below.
                m_oApp = igCommand1.Application.RADApplication;

                // Load the resource library
                MStyleEditorAddin.LoadResourceLibrary(m_oApp);

                if (m_oApp.ActiveSelectSet.Count == 0)
                {
                    MessageBox.Show(this,
                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_SELECT_SET_MUST_BE_DEFINED),
                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    igCommand1.Done = true;
                    return;
                }

                // String.Copy throws on null, so null arguments are rejected before the copy.
                if (igCommand1.CmdLineArgs == null)
                {
                    igCommand1.Done = true;
                    return;
                }

                // Save current pointstyle name
                m_strPointStyle = System.String.Copy(igCommand1.CmdLineArgs);
                if (System.String.IsNullOrWhiteSpace(m_strPointStyle))
                {
                    igCommand1.Done = true;
                    return;
                }

                m_oPointStyles = m_oApp.ActiveDocument.PointStyles;
                if (System.Object.ReferenceEquals(m_oPointStyles, null))
                {
                    igCommand1.Done = true;
                    return;
                }

                m_oPointStyle = m_oPointStyles[m_strPointStyle];
                if (System.Object.ReferenceEquals(m_oPointStyle, null))
                {
                    igCommand1.Done = true;
                    return;
                }

                // The display and marker image are set up before the graphic is built, because the
                // mouse handlers use both once the command runs.
                m_oDynOriginDisp = m_oApp.AddDynamicsDisplay2d();

                m_bmpOrigin = MStyleEditorAddin.GetResPicture(101);

                // Any failure inside sets Done itself; if a group is left behind, Terminate
                // removes it through DeleteNewGraphic.
                CreateAndTestNewGraphic();
            }
            catch (System.Exception ex)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(ex, "Error in FDefinePointStyle.igCommand1_Initialize");
            }
        }

        /// <summary>
        /// Calculation is turned off for the whole trial. The finally block always turns it back
        /// on, restores the style's previous graphic and drops the scratch list, even on an early
        /// return or an exception.
        /// </summary>
        private void CreateAndTestNewGraphic()
        {
            int i = 0;
            DrawingObjectBase oOldGraphic = null;

            try
            {
                m_oApp.ActiveDocument.CalculateOff();

                oOldGraphic = (DrawingObjectBase)m_oPointStyle.Graphic;
                m_oColGraphics = new Collection<DrawingObjectBase>();

                bool bOk;
                if (!System.Object.ReferenceEquals(m_oColGraphics, null) && !System.Object.ReferenceEquals(m_oApp.ActiveSelectSet, null) && m_oApp.ActiveSelectSet.Count > 0)
                {
                    // Stops at the first object CreateGraphics rejects; that call has already
                    // reselected the offending object and warned the user.
                    foreach (DrawingObjectBase oGraphic in m_oApp.ActiveSelectSet)
                    {
                        bOk = CreateGraphics(oGraphic);
                        if (bOk == false)
                        {
                            foreach (DrawingObjectBase oDup in m_oColGraphics)
                            {
                                oDup.Delete();
                            }
                            igCommand1.Done = true;
                            return;
                        }
                    }

                    m_nNewGraphics = m_oColGraphics.Count;
                    if (m_nNewGraphics > 0)
                    {
                        m_aNewGraphics = new DrawingObjectBase[m_nNewGraphics];
                        for (i = 0; i < m_nNewGraphics; i++)
                        {
                            m_aNewGraphics[i] = m_oColGraphics[i];
                        }
                        // All collected duplicates become one group on the active sheet, and that
                        // group is the candidate symbol.
                        m_oNewGraphic = m_oApp.ActiveDocument.ActiveSheet.Groups.AddByObjects(m_oColGraphics, true);
                    }
                }

                // The list is released here because its members now belong to the group.
                m_oColGraphics = null;

                if (!System.Object.ReferenceEquals(m_oNewGraphic, null))
                {
                    // re-assign point style graphic again
                    m_oPointStyle.Graphic = m_oNewGraphic;

                    // If the style is not in use, no recursion is possible and the checks are
                    // skipped.
                    if (m_oPointStyle.IsStyleUsed)
                    {
                        // Only internal line styles are checked. A style is rejected if this point
                        // style is its start or end terminator and the candidate graphic makes it
                        // use that line style.
                        foreach (LinearStyle oStyle in m_oApp.ActiveDocument.LinearStyles)
                        {
                            if (oStyle.IsInternal)
                            {
                                if (!System.Object.ReferenceEquals(oStyle.StartTerminator, null)
                                    && System.Object.ReferenceEquals(m_oPointStyle, oStyle.StartTerminator)
                                    && m_oPointStyle.IsGivenStyleUsed(oStyle))
                                {
                                    MessageBox.Show(this,
                                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_GRAPHICS_CAUSE_RECURSIVE_PS),
                                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    igCommand1.Done = true;
                                    return;
                                }

                                if (!System.Object.ReferenceEquals(oStyle.EndTerminator, null)
                                    && System.Object.ReferenceEquals(m_oPointStyle, oStyle.EndTerminator)
                                    && m_oPointStyle.IsGivenStyleUsed(oStyle))
                                {
                                    MessageBox.Show(this,
                                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_GRAPHICS_CAUSE_RECURSIVE_PS),
                                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    igCommand1.Done = true;
                                    return;
                                }
                            }
                        }

                        // The same test for internal patterns: any stroke whose point style is
                        // this one, combined with the pattern being used by the new graphic, ends
                        // the command.
                        foreach (LinearPattern oPattern in m_oApp.ActiveDocument.LinearPatterns)
                        {
                            if (oPattern.IsInternal)
                            {
                                // The Strokes collection is disposed after each pattern is
                                // scanned.
                                using (Strokes oStrokes = oPattern.Strokes)
                                {
                                    foreach (Stroke oStroke in oStrokes)
                                    {
                                        if (!System.Object.ReferenceEquals(oStroke.PointStyle, null)
                                            && System.Object.ReferenceEquals(m_oPointStyle, oStroke.PointStyle)
                                            && m_oPointStyle.IsGivenStyleUsed(oPattern))
                                        {
                                            MessageBox.Show(this,
                                                MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_GRAPHICS_CAUSE_RECURSIVE_PS),
                                                MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            igCommand1.Done = true;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No group was made, for example because every selected object was of a
                    // skipped type or failed to duplicate, so nothing can be defined.
                    igCommand1.Done = true;
                    return;
                }

            }
            finally
            {
                // Restores only when the style had a graphic before; a style with none keeps
                // whatever was assigned during the test.
                if (!System.Object.ReferenceEquals(oOldGraphic, null))
                {
                    m_oPointStyle.Graphic = oOldGraphic;
                    oOldGraphic = null;
                }

                m_oApp.ActiveDocument.CalculateOn();

                m_oColGraphics = null;
            }
        }

        /// <summary>
        /// Returns true to keep going and false to stop the whole definition. Groups with nested
        /// members recurse, so a false from any depth passes up through each caller. Null input or
        /// a missing scratch list is treated as success with nothing added.
        /// </summary>
        private bool CreateGraphics(DrawingObjectBase oGraphic)
        {
            bool bRetVal = true;
            DrawingObjectBase oNewGraphic = null;
            dynamic oGraphicObject;

            oGraphicObject = oGraphic;
            if (System.Object.ReferenceEquals(oGraphic, null))
            {
                return bRetVal;
            }

            if (System.Object.ReferenceEquals(m_oColGraphics, null))
            {
                return bRetVal;
            }

            switch (oGraphic.Type)
            {
                // These types are duplicated in place with offsets of zero and added to the
                // scratch list.
                case ObjectType.igCircle2d:
                case ObjectType.igBsplineCurve2d:
                case ObjectType.igArc2d:
                case ObjectType.igEllipse2d:
                case ObjectType.igEllipticalArc2d:
                case ObjectType.igLineString2d:
                case ObjectType.igBoundary2d:
                case ObjectType.igLine2d:
                case ObjectType.igRectangle2d:
                case ObjectType.igTextBox:
                    try
                    {
                        oNewGraphic = oGraphicObject.Duplicate(0, 0);
                        m_oColGraphics.Add(oNewGraphic);
                        oNewGraphic = null;
                        break;
                    }
                    catch (System.Exception oEx)
                    {
                        Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(oEx, "Cannot Duplicate in FDefinePointStyle.CreateGraphics");
                        break;
                    }
                // This container type is enumerated directly, and each child is handled
                // recursively.
                case ObjectType.igGroup:
                    {
                        bool bOk;

                        foreach (DrawingObjectBase oChildGraphic in oGraphicObject)
                        {
                            bOk = false;
                            bOk = CreateGraphics(oChildGraphic);
                            if (bOk == false)
                            {
                                bRetVal = false;
                                return bRetVal;
                            }
                        }
                        break;
                    }
                // This type exposes its members through DrawingObjects, which is walked
                // recursively in the same way.
                case ObjectType.igComplexString2d:
                    {
                        bool bOk;

                        foreach (DrawingObjectBase oChildGraphic in oGraphicObject.DrawingObjects)
                        {
                            bOk = false;
                            bOk = CreateGraphics(oChildGraphic);
                            if (bOk == false)
                            {
                                bRetVal = false;
                                return bRetVal;
                            }
                        }
                        break;
                    }
                // These types are ignored silently: nothing is added and processing continues.
                case ObjectType.igSymmetricRelation2d:
                case ObjectType.igEqualRelation2d:
                case ObjectType.igColinearRelation2d:
                case ObjectType.igVerticalAlignRelation2d:
                case ObjectType.igOffsetRelation2d:
                case ObjectType.igFixRelation2d:
                case ObjectType.igHorizontalAlignRelation2d:
                case ObjectType.igFilletRelation2d:
                case ObjectType.igOffsetWithHintRelation2d:
                case ObjectType.igHorizontalRelation2d:
                case ObjectType.igVerticalRelation2d:
                case ObjectType.igPointOnRelation2d:
                case ObjectType.igFlexSetRelation2d:
                case ObjectType.igParallelRelation2d:
                case ObjectType.igPerpendicularRelation2d:
                case ObjectType.igTangentRelation2d:
                case ObjectType.igKeyPointRelation2d:
                case ObjectType.igSetRelation2d:
                case ObjectType.igIntersectRelation2d:
                case ObjectType.igChamferRelation2d:
                case ObjectType.igConcentricRelation2d:
                    break;
                // This type is rejected with a request to convert it first. The selection is
                // narrowed to the offending object so the user can find it.
                case ObjectType.igSymbol2d:
                    MessageBox.Show(this,
                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_SYMBOLS_MUST_BE_CONVERTED),
                        MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    m_oApp.ActiveSelectSet.RemoveAll();
                    m_oApp.ActiveSelectSet.Add(oGraphic);

                    bRetVal = false;
                    return bRetVal;
                // Any other type is reported as unsupported, and the offending object alone is
                // left selected. The selection set is changed only just before returning false,
                // and the caller stops iterating at that point.
                default:
                    {
                        string strMsg = MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_UNSUPPORTED_OBJECT_IN_SELECTSET);
                        string strType = oGraphic.GetType().Name;
                        if (strType.CompareTo("Object") != 0)
                        {
                            strMsg = strMsg + System.Environment.NewLine + MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_UNSUPPORTED_OBJECT_TYPE_IS) + strType + ".";
                        }

                        MessageBox.Show(this,
                            strMsg,
                            MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_STYLE_EDITOR),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        m_oApp.ActiveSelectSet.RemoveAll();
                        m_oApp.ActiveSelectSet.Add(oGraphic);

                        bRetVal = false;
                        return bRetVal;
                    }
            }
            return bRetVal;
        }

        /// <summary>
        /// Order matters here: the marker is cleared while m_oDynOriginDisp is still set, and any
        /// uncommitted group is deleted before the application reference is dropped.
        /// </summary>
        private void igCommand1_Terminate(object sender, EventArgs e)
        {
            try
            {
                m_bmpOrigin = null;

                ClearDisplay();

                m_oDynOriginDisp = null;

                m_oPointStyles = null;
                m_oPointStyle = null;

                // After a commit, m_nNewGraphics is already 0 and m_oNewGraphic is null, so
                // nothing is deleted.
                DeleteNewGraphic();

                m_oApp.StatusBar = "";
                m_oApp = null;
            }
            catch (System.Exception oEx)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(oEx, "Error in FDefinePointStyle.igCommand1_Terminate");
            }
        }

        /// <summary>
        /// Clear followed by EndAdd removes the marker drawn by the last mouse move.
        /// </summary>
        private void ClearDisplay()
        {
            if (!System.Object.ReferenceEquals(m_oDynOriginDisp, null))
            {
                m_oDynOriginDisp.Clear();
                m_oDynOriginDisp.EndAdd();
            }
        }

        /// <summary>
        /// With bCommitted false, the group is deleted and m_oNewGraphic is nulled, so the loop
        /// only clears array slots. With bCommitted true, m_oNewGraphic stays set, so each slot's
        /// object is also deleted. For example, 3 graphics run the loop for i = 0, 1 and 2. State is
        /// always reset at the end, even after an exception.
        /// </summary>
        private void DeleteNewGraphic(bool bCommitted = false)
        {
            int i = 0;

            try
            {
                dynamic oOldChild = null;

                if (m_nNewGraphics >= 1)
                {
                    if (!System.Object.ReferenceEquals(m_oNewGraphic, null))
                    {
                        m_oNewGraphic.Delete();
                        if (bCommitted == false)
                        {
                            m_oNewGraphic = null;
                        }
                    }
                }

                for (i = 0; i < m_nNewGraphics; i++)
                {
                    if (!System.Object.ReferenceEquals(m_oNewGraphic, null))
                    {
                        oOldChild = m_aNewGraphics[i];
                        oOldChild.Delete();
                    }

                    m_aNewGraphics[i] = null;
                }
            }
            catch (System.Exception oEx)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(oEx, "Exception in FDefinePointStyle.DeleteNewGraphic");
            }

            m_aNewGraphics = null;
            m_nNewGraphics = 0;
            m_oNewGraphic = null;
        }

        /// <summary>
        /// Any button ends the command, but only the left button commits the symbol.
        /// </summary>
        private void igMouse1_MouseDown(object sender, MouseDownEventArgs e)
        {
            if (e.button == Keys.LButton)
            {
                if (!System.Object.ReferenceEquals(m_oNewGraphic, null))
                {
                    m_oApp.ActiveDocument.CalculateOff();

                    // Move gets the click point and 0,0, so the clicked location becomes the
                    // symbol's origin before the group is stored on the style.
                    m_oNewGraphic.Move(e.x, e.y, 0.0, 0.0);

                    // re-assign point style graphic
                    m_oPointStyle.Graphic = m_oNewGraphic;

                    // Once the style holds the graphic, the sheet's group and its members are
                    // deleted; true lets the member objects be deleted as well.
                    DeleteNewGraphic(true);

                    m_oApp.ActiveDocument.CalculateOn();
                }
            }
            igCommand1.Done = true;
        }

        /// <summary>
        /// Each move refreshes the status prompt and redraws the origin marker, anchored
        /// bottom-left at the cursor in the active window.
        /// </summary>
        private void igMouse1_MouseMove(object sender, MouseMoveEventArgs e)
        {
            m_oApp.StatusBar = MStyleEditorAddin.GetResourceString(FDefinePointStyle.IDS_CLICK_TO_DEFINE_ORIGIN);
            m_oDynOriginDisp.SetWindow(m_oApp.ActiveWindow);
            m_oDynOriginDisp.AddImage(e.x, e.y, m_bmpOrigin,
                Valnovex.RAD2D.BitmapJustificationConstants.igBottomLeft,
                (DrawingObjectBase)null, (System.Drawing.Color?)null, (System.Drawing.Color?)null, (System.Drawing.Color?)null);
            m_oDynOriginDisp.EndAdd();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Initialize and Terminate on the command control and MouseDown and MouseMove on the
        /// mouse control; the control state comes from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDefinePointStyle));
            this.igCommand1 = new IgCommand();
            this.igMouse1 = new IgMouse();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse1)).BeginInit();
            this.SuspendLayout();
            //
            // igCommand1
            //
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(12, 12);
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
            this.igCommand1.Size = new System.Drawing.Size(28, 28);
            this.igCommand1.TabIndex = 0;
            this.igCommand1.Terminate += new System.EventHandler(this.igCommand1_Terminate);
            this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
            //
            // igMouse1
            //
            this.igMouse1.Location = new System.Drawing.Point(58, 12);
            this.igMouse1.Name = "igMouse1";
            this.igMouse1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igMouse1.OcxState")));
            this.igMouse1.Size = new System.Drawing.Size(28, 28);
            this.igMouse1.TabIndex = 1;
            this.igMouse1.MouseDown += new MouseDownEventHandler(this.igMouse1_MouseDown);
            this.igMouse1.MouseMove += new MouseMoveEventHandler(this.igMouse1_MouseMove);
            //
            // FDefinePointStyle
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.igMouse1);
            this.Controls.Add(this.igCommand1);
            this.Name = "FDefinePointStyle";
            this.Text = "FDefinePointStyle";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
