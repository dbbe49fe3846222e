/*
 * Wraps one named hatch pattern style so that scripts can add hatch definitions and read or change
 * each definition's rotation, origin, spacing, shift, colour, width, dash type, dash gaps and
 * display order. Every public member follows the same cycle. It logs its inputs when logging is
 * on, gets a fresh COM style through ComRadObject, makes a single COM call, and then calls
 * ReleaseComHatchPatternStyle in a finally block. The cached COM field may hold only one object at
 * a time, so these calls must not overlap. Callers use zero-based display indices, and each member
 * adds one before passing the index to COM.
 */
using System;
using System.Drawing;
using System.Linq; 

using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Keeps no COM reference between calls. The only state shared across members is
    /// m_oComHatchPatternStyle, which must be null on entry to every member and is set back to null
    /// by the release step. Colours travel in both directions as a 24-bit blue-green-red value that
    /// ColorTranslator.FromWin32 also reads.
    /// </summary>
    public class HatchPatternStyle : TransientObjectBase
    {
        /// <summary>
        /// Set once the base cleanup has run, so repeated Dispose calls do not run base.Dispose
        /// again.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Name used to look up the style in the parent document's HatchPatternStyles collection.
        /// Only the name-taking constructor assigns it, so it stays null on instances built by the
        /// other constructor.
        /// </summary>
        private string m_sStyleName = null;
        private int m_iIndex = 0;
        
        
        /////IMPORTANT  to initialize this to null.  We will call GetHatchPatternStyle
        /////when user accesses ComRadObject.  We will call Marshal.ReleaseComObject on the returned
        /////object after this very function is used.
        private Interop.RAD2D.HatchPatternStyle m_oComHatchPatternStyle = null;

        /// <summary>
        /// Builds a wrapper tied to a parent cache key, a parent key and a parent type, and keeps
        /// the given index. The COM lookup in ComRadObject uses the parent type and this index.
        /// </summary>
        internal HatchPatternStyle(string sParentCacheKey, int iParentKey, Document oDocument, ObjectType parentType, int index)
            : base(sParentCacheKey, iParentKey, oDocument, (Interop.RAD2D.ObjectType)parentType)
        {
              m_iIndex = index;
        }

        /// <summary>
        /// Builds a wrapper from a parent cache key and a style name. ComRadObject later uses that
        /// name to fetch the COM style from the document's collection.
        /// </summary>
        internal HatchPatternStyle(string sParentCacheKey, Document oDocument, string styleName)
            : base(sParentCacheKey, oDocument)
        {
            m_sStyleName = styleName;
        }


        /// <summary>
        /// The finalizer runs the shared Dispose path with bDisposing false. That path throws if a
        /// COM style is still held.
        /// </summary>
        ~HatchPatternStyle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Resolves the COM style afresh on each read and stores it in m_oComHatchPatternStyle.
        /// Every read must be matched by one ReleaseComHatchPatternStyle call before the next read,
        /// or the guard below throws.
        /// </summary>
        internal Interop.RAD2D.HatchPatternStyle ComRadObject
        {
            get
            {
                // A non-null field means an earlier fetch was never released. The property refuses
                // to overwrite it, because the overwritten reference could no longer be released.
                if (m_oComHatchPatternStyle != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComHatchPatternStyle with COM object elevated.  m_oComHatchPatternStyle should be null.", m_log);
                }
                // The parent comes from the base class. Without it there is no document to search,
                // so the property fails here before making any COM call.
                object oParent = this.ParentObject;
                if (oParent == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for HatchPatternStyle", m_log);
                }
                // Only a document parent leads to a lookup. For any other parent type the field
                // stays null, and the null check below throws.
                if (this.ParentType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igDocument)
                {
                    // The cast relies on the parent-type check above. A document-type parent is
                    // expected to be the wrapper's Document class.
                    Document oParentDoc = (Document)oParent;
                    
                    Interop.RAD2D.Document oComDoc = oParentDoc.GetInternalComDocument();

                    // The collection is a separate COM object. It is released below as soon as the
                    // item has been read from it.
                    Interop.RAD2D.HatchPatternStyles styleSet = oComDoc.HatchPatternStyles;

                    try
                    {
                        // Looks the style up by name, or by the stored index when no name was
                        // given. A failed lookup is logged and swallowed here, so the field stays
                        // null and the failure is reported once by the null check further down.
                        m_oComHatchPatternStyle = (m_sStyleName != null) ? styleSet.get__Item(m_sStyleName) : styleSet[m_iIndex];
                    }
                    catch
                    {
                        string sError = string.Format("Could not retrieve {0} from PointStyles collection", m_sStyleName);
                        m_log.LogException(sError);
                    }
                    // Releases only the collection wrapper. The style item fetched from it is a
                    // separate reference that the caller releases later through
                    // ReleaseComHatchPatternStyle.
                    int i = Marshal.ReleaseComObject(styleSet);
                }

                // One check covers two cases: a lookup that threw, and a parent that is not a
                // document. In both the caller gets an exception and the field remains null, so a
                // later fetch is not blocked.
                if (m_oComHatchPatternStyle == null)
                {
                    throw new Rad2dInvalidComStyle("GetComPointStyle failed", m_log);
                }

                return m_oComHatchPatternStyle;
            }
        }

        /// <summary>
        /// The counterpart to ComRadObject. It releases the held COM style and clears the field so
        /// the next member can fetch again. Calling it with nothing held is treated as a broken
        /// fetch/release pairing and throws.
        /// </summary>
        internal void ReleaseComHatchPatternStyle()
        {
            if (m_oComHatchPatternStyle == null)
            {
                throw new RAD2dComObjNotReleased("Calling ReleaseComHatchPatternStyle with null COM object.  m_oComHatchPatternStyle should not be null.", m_log);
            }
            // Drops the runtime callable wrapper's reference to the COM object. The returned count
            // is not used.
            int i = Marshal.ReleaseComObject(m_oComHatchPatternStyle);
            // Clearing the field keeps the invariant that lets the next ComRadObject read and the
            // Dispose check pass.
            m_oComHatchPatternStyle = null;
        }

        /// <summary>
        /// Hands out the freshly fetched COM style through the base-class hook. The field now holds
        /// the object, so the caller becomes responsible for calling ReleaseComHatchPatternStyle
        /// before this wrapper is used again.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        } 

        /// <summary>
        /// This function Adds hatching to an existing pattern style. Parameters that control hatching 
        /// include rotation, and hatch origin. The spacing between hatch lines,hatch shift, 
        /// color, width, and dash type may be adjusted.
        /// </summary>
        /// <param name="Rotation">Angle of the hatch line.</param>
        /// <param name="XOrigin">X-value of The hatch origin.</param>
        /// <param name="YOrigin">Y-value of the hatch origin.</param>
        /// <param name="Spacing">Spacing between the hatch lines</param>
        /// <param name="Shift">The hatch line topology. Zero values yield continuous lines. 
        /// For dashed lines, the topology of the dash gap must be entered as the shift value.</param>
        /// <param name="cColor">Color of the hatch lines.</param>
        /// <param name="Width">Real value of the width of the hatch line. Values 
        /// less than 0.07 are filled to 0.07 of a view unit</param>
        /// <param name="DashTypeName">Dash type of hatch lines.It accepts the following stock dash types.
        /// Continuous_Dash, DashedLineA_Dash_L_Dash, DashedLineA_Dash_S_Dash, DashedLineB_Dash_L_Dash,
        /// DashedLineB_Dash_S_Dash, DashedLineC_Dash_L_Dash, DashedLineC_Dash_S_Dash, DashedLineD_Dash_L_Dash, 
        /// DashedLineD_Dash_S_Dash, DashedLineE_Dash_L_Dash,DashedLineE_Dash_S_Dash, DashedLineF_Dash_L_Dash, 
        /// DashedLineF_Dash_S_Dash, DashedLineG_Dash_L_Dash, DashedLineG_Dash_S_Dash, Dot_LineStyle, 
        /// InvisibleDashedLineA_LineStyle, InvisibleDashedLineC_LineStyle, InvisibleDashedLineG_LineStyle, 
        /// SmallDash_7_57_LineStyle.</param>
        /// <returns>Index of the new Hatching</returns>
        public int AddHatch(double Rotation, double XOrigin, double YOrigin, double Spacing, double Shift, System.Drawing.Color cColor, double Width, string DashTypeName)
        
        {
            // Logs all eight inputs before any COM work, so the log shows the attempted call even
            // when the fetch or the add fails.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.AddHatch", this, 1);
                m_log.LogParameter("In", "System.Double", Rotation.ToString());
                m_log.LogParameter("In", "System.Double", XOrigin.ToString());
                m_log.LogParameter("In", "System.Double", YOrigin.ToString());
                m_log.LogParameter("In", "System.Double", Spacing.ToString());
                m_log.LogParameter("In", "System.Double", Shift.ToString());
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());
                m_log.LogParameter("In", "System.Double", Width.ToString());
                m_log.LogParameter("In", "System.String", DashTypeName);
            }

            // Starts at 0, which the check after the finally treats as failure. If the COM call
            // never assigns it, the method throws instead of returning -1.
            int iReturnIndex = 0;
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            
            try
            {
              
                // The fetch sits inside the try so that the finally below releases the COM style
                // whatever happens after it is obtained.
                oComHatchPatternStyle = this.ComRadObject;

                // Only the red, green and blue channels are taken, so any alpha in cColor is not
                // passed to COM.
                byte colorR = cColor.R;
                byte colorG = cColor.G;
                byte colorB = cColor.B;

                UInt32 mask;
                // Packs the colour as blue<<16 | green<<8 | red, the layout that
                // ColorTranslator.FromWin32 reads back. Example: R=0x12, G=0x34, B=0x56 gives
                // 0x563412.
                mask = ((UInt32)(((Int32)colorB << 16) | ((Int32)colorG << 8) | (Int32)colorR));
                // Keeps only the low 24 bits. After the shifts above this changes nothing, but it
                // guarantees the top byte is zero before the cast.
                mask = mask & 0xFFFFFF;
                // ColorConstants is used as a carrier for the packed integer. The value need not
                // match a named member of the enum.
                Valnovex.RAD2D.Interop.RAD2D.ColorConstants enuColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)mask;

                // COM returns a one-based index for the new hatch, which is converted to
                // zero-based below.
                iReturnIndex = oComHatchPatternStyle.AddHatch(Rotation, XOrigin, YOrigin, Spacing, Shift, enuColor, Width,DashTypeName);

            }
            catch (Exception ex)
            {
                // If control returns from HandleRADError instead of throwing, iReturnIndex is
                // still 0 and the check below raises RAD2dInvalidInput.
                this.HandleRADError(ex, "Error in HatchPatternStyle.AddHatch");
            }
            finally
            {
                // Releases only when the fetch succeeded. Calling the release with a null field
                // would itself throw.
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    // Logs the zero-based value the caller will receive. On failure this appears
                    // as -1 even though the method then throws.
                    m_log.LogParameter("Return", "System.Int32", (iReturnIndex - 1).ToString());
                    m_log.LogFunctionEnd("HatchPatternStyle.AddHatch");
                }

            }

            // A COM result of 0 or less counts as a failed add, because subtracting one would give
            // an invalid zero-based index.
            if (iReturnIndex <= 0)
            {
                throw new RAD2dInvalidInput("HatchPatternStyle.AddHatch, Error in adding the Hatch", m_log);

            }

            // Converts to the zero-based display index used by every other member. Example: COM
            // returns 3, so the caller gets 2 and passes 2 back to GetColor, which sends 3 to COM.
            return iReturnIndex - 1;

        }

        
      
        /// <summary>This property accesses the name of the Pattern Style\BaseStyle used to create the current style.</summary>
        public string BaseStyleName
        { 
            get
            {
                // Declared before the try so the finally can tell whether a COM style was actually
                // fetched and needs releasing.
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
                string sReturn = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.BaseStyleName", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // The name is read straight from COM on each access, and nothing is cached in
                    // this wrapper.
                    sReturn = oComHatchPatternStyle.BaseStyleName;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.BaseStyleName");
                }
                finally
                {
                    // The same release guard as the other members. It keeps the field null for the
                    // next call even when reading the name failed.
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sReturn);
                        m_log.LogFunctionEnd("HatchPatternStyle.BaseStyleName");
                    }
                }
                return sReturn;
            }
        }

        /// <summary>The number of hatching definitions in the current pattern style.</summary>
        public int Count
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
                int iReturn = 0;
                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.Count", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Number of hatch definitions. With the plus-one conversion used elsewhere,
                    // zero-based indices 0 through Count-1 map to COM items 1 through Count.
                    iReturn = oComHatchPatternStyle.Count;
                    
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.Count");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("HatchPatternStyle.Count");
                    }
                }
                // Returns 0 if the read failed and HandleRADError returned without throwing.
                return iReturn;
            }
        }

        /// <summary>This function obtains the number of gaps in a hatching dash pattern.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Number of the gaps</returns>
        public int DashGapCount(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                // Only the index is logged. The returned gap count is not written to the log.
                m_log.LogFunctionStart("HatchPatternStyle.DashGapCount", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            int iReturn = 0;
            
            try
            {
                // Negative indices are rejected before any COM object is fetched, so the finally
                // finds nothing to release.
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.DashGapCount, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Shifts the zero-based index to COM's one-based numbering. Example: 0 asks COM
                // about its first hatch.
                iReturn = oComHatchPatternStyle.DashGapCount(DisplayIndex + 1);
            
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.DashGapCount");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("HatchPatternStyle.DashGapCount");
                }

            }
            return iReturn;
        }

        /// <summary>This function reports the color of the hatching lines.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Color of the hatching line</returns>
        public System.Drawing.Color GetColor(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetColor", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            // Starts as an empty Color (all ARGB components zero). That value is logged and
            // returned if the fetch or the read fails.
            System.Drawing.Color oCurColor = new System.Drawing.Color();
            
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetColor, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // COM hands back the packed blue-green-red value typed as ColorConstants. The cast
                // recovers the integer for translation.
                int oCurComColor = (int) oComHatchPatternStyle.GetColor(DisplayIndex + 1);
                // FromWin32 reads the low byte as red, the next as green and the next as blue,
                // which reverses the packing used by AddHatch and SetColor.
                oCurColor = ColorTranslator.FromWin32(oCurComColor);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetColor");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    // Logs the colour as a signed ARGB integer, so an opaque colour shows up as a
                    // negative number.
                    m_log.LogParameter("Return", oCurColor.GetType().ToString(), oCurColor.ToArgb().ToString());
                    m_log.LogFunctionEnd("HatchPatternStyle.GetColor");
                }
            }


            return oCurColor;
        }

        /// <summary>This function reports the dash gap array of a dashed hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="ArrayCount">Count of the gap array defines.</param>
        /// <param name="DashGapArray">Array that contains the gap increments in pairs.</param>
        public void GetDashGap(int DisplayIndex, ref int ArrayCount, ref object DashGapArray)
        
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetDashGap", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Int32", ArrayCount.ToString());
                // Logs the incoming array object before COM overwrites it. The returned contents
                // are not logged.
                m_log.LogParameter("In", DashGapArray);

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetDashGap, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                
                // COM fills both ref arguments directly, so the caller's ArrayCount and
                // DashGapArray hold COM's result after the call. If the call fails they keep
                // whatever COM left in them.
                oComHatchPatternStyle.GetDashGap(DisplayIndex +1, ref ArrayCount, ref DashGapArray);
                
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetDashGap");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    
                    m_log.LogFunctionEnd("HatchPatternStyle.GetDashGap");
                
                }
            }


        }

        /// <summary>This function accesses the DashType of the hatching line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Name of the DashType</returns>
        public string GetDashType(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetDashType", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            string sReturn = null;
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetDashType, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Returns the dash type name as COM reports it. The string stays null if the read
                // fails.
                sReturn = oComHatchPatternStyle.GetDashType(DisplayIndex + 1);
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetDashType");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("HatchPatternStyle.GetDashType");
                }
            }

            return sReturn;
        }

        /// <summary>This function reports the individual properties of a hatching definition.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Rotation">Angle of the hatch line.</param>
        /// <param name="XOrigin">X-value of The hatch origin.</param>
        /// <param name="YOrigin">Y-value of the hatch origin.</param>
        /// <param name="Spacing">Spacing between the hatch lines</param>
        /// <param name="Shift">The hatch line topology.</param>
        /// <param name="cColor">Color of the hatch lines.</param>
        /// <param name="Width">Real value of the width of the hatch line. </param>
        /// <param name="DashTypeName">Dash type of hatch lines.It accepts the following stock dash types.
        /// Continuous_Dash, DashedLineA_Dash_L_Dash, DashedLineA_Dash_S_Dash, DashedLineB_Dash_L_Dash,
        /// DashedLineB_Dash_S_Dash, DashedLineC_Dash_L_Dash, DashedLineC_Dash_S_Dash, DashedLineD_Dash_L_Dash, 
        /// DashedLineD_Dash_S_Dash, DashedLineE_Dash_L_Dash,DashedLineE_Dash_S_Dash, DashedLineF_Dash_L_Dash, 
        /// DashedLineF_Dash_S_Dash, DashedLineG_Dash_L_Dash, DashedLineG_Dash_S_Dash, Dot_LineStyle, 
        /// InvisibleDashedLineA_LineStyle, InvisibleDashedLineC_LineStyle, InvisibleDashedLineG_LineStyle, 
        /// SmallDash_7_57_LineStyle.</param>
        public void GetHatch (int DisplayIndex, ref double Rotation, ref double XOrigin, ref double YOrigin, ref double Spacing, ref double Shift, ref System.Drawing.Color cColor, ref double Width, ref string DashTypeName)
        {
            if (m_bIsLogging)
            {
                // The ref arguments are logged with their incoming values. The values COM writes
                // back are not logged.
                m_log.LogFunctionStart("HatchPatternStyle.GetHatch", this, 9);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("Ref", "System.Double", Rotation.ToString());
                m_log.LogParameter("Ref", "System.Double", XOrigin.ToString());
                m_log.LogParameter("Ref", "System.Double", YOrigin.ToString());
                m_log.LogParameter("Ref", "System.Double", Spacing.ToString());
                m_log.LogParameter("Ref", "System.Double", Shift.ToString());
                m_log.LogParameter("Ref", cColor.GetType().ToString(), cColor.ToArgb().ToString());
                m_log.LogParameter("Ref", "System.Double", Width.ToString());
                m_log.LogParameter("Ref", "System.String", DashTypeName);
               
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
          
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetHatch, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // The incoming colour is packed and passed to COM even though GetHatch only reads.
                // COM overwrites enuColor through the ref argument.
                byte colorR = cColor.R;
                byte colorG = cColor.G;
                byte colorB = cColor.B;

                UInt32 mask;
                // Uses the same blue<<16 | green<<8 | red packing as AddHatch. Example: pure red
                // (R=255) packs to 0x0000FF.
                mask = ((UInt32)(((Int32)colorB << 16) | ((Int32)colorG << 8) | (Int32)colorR));
                mask = mask & 0xFFFFFF;
                Valnovex.RAD2D.Interop.RAD2D.ColorConstants enuColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)mask;  

                // COM writes all eight properties back through the ref parameters. The doubles and
                // the dash type go straight to the caller, while the colour comes back in
                // enuColor.
                oComHatchPatternStyle.GetHatch( DisplayIndex +1, ref Rotation, ref XOrigin, ref YOrigin, ref Spacing, ref Shift, ref enuColor, ref Width, ref DashTypeName);
                // Turns the packed result back into a Color. Example: 0x563412 becomes R=0x12,
                // G=0x34, B=0x56.
                int sOutcolor = (int)enuColor;
                // cColor is assigned only after the COM call succeeds. On failure the caller's
                // colour is left unchanged.
                cColor = ColorTranslator.FromWin32(sOutcolor);
             
               
            
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetHatch");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {
                    
                    m_log.LogFunctionEnd("HatchPatternStyle.GetHatch");
                    
                }
            }

          

        }

        /// <summary>This function reports the origin of a hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="x">passed value of x coordinate</param>
        /// <param name="y">passed value of y coordinate</param>
        public void GetOrigin(int DisplayIndex, ref double x, ref double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetOrigin", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                // x and y are logged as inputs before COM replaces them. Their returned values do
                // not appear in the log.
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetOrigin, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // COM writes the origin into the caller's x and y through the ref arguments.
                oComHatchPatternStyle.GetOrigin(DisplayIndex+1, ref x, ref y);
             
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetOrigin");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.GetOrigin");
                }
            }

        }

        /// <summary>This function reports the value of rotation of a hatched line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Value of rotation angle</returns>
        public double GetRotation(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetRotation", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            double dReturn = 0.0;
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetRotation, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Returns 0.0 if the fetch or the read fails and HandleRADError returns without
                // throwing.
                dReturn = oComHatchPatternStyle.GetRotation(DisplayIndex + 1);  
              
            }
            catch (Exception ex)
            {
                 this.HandleRADError(ex, "Error in HatchPatternStyle.GetRotation");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.GetRotation");
                }
            }

            return dReturn;

        }

        /// <summary>This function reports the shift of the hatching lines.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Shift Value</returns>
        public double GetShift(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetShift", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            double dReturn = 0.0;
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetShift, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // The shift is read for the one-based COM index. Example: DisplayIndex 1 reads COM
                // item 2.
                dReturn = oComHatchPatternStyle.GetShift(DisplayIndex + 1);
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetShift");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.GetShift");
                }
            }

            return dReturn;

        }       

       /// <summary>This function accesses the value of spacing of a hatched line.</summary>
       /// <param name="DisplayIndex">Display index of a hatching.</param>
       /// <returns>Value of spacing</returns>
        public double GetSpacing(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetSpacing", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            double dReturn = 0.0;
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetSpacing, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Gets the spacing. On failure the 0.0 default set above is returned.
                dReturn = oComHatchPatternStyle.GetSpacing(DisplayIndex + 1);
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetSpacing");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.GetSpacing");
                }
            }

            return dReturn;

        }

        /// <summary>This function reports the value of the width of hatching.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <returns>Value of Width</returns>
        public double GetWidth(int DisplayIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.GetWidth", this, 1);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;
            double dReturn = 0.0;
            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.GetWidth, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Gets the width as COM stores it. Any clamping of small widths happens inside
                // COM, not in this wrapper.
                dReturn = oComHatchPatternStyle.GetWidth(DisplayIndex + 1);
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.GetWidth");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.GetWidth");
                }
            }

            return dReturn;
        }

        /// <summary>This function sets\gets the value of IsEditable flag that enables or restricts the 
        /// user to edit the pattern style. </summary>
        public bool IsEditable
         { 
            get
                {
                // Defaults to false, which is also what the caller sees if reading the flag fails.
                bool bReturn = false;
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.IsEditable", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // The getter and the setter each fetch and release their own COM style.
                    // Reading and then writing the flag therefore takes two separate fetch/release
                    // cycles.
                    bReturn = oComHatchPatternStyle.IsEditable;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.Name");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                        m_log.LogFunctionEnd("HatchPatternStyle.IsEditable");
                    }
                }
                return bReturn;
            }
            set 
            {
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.IsEditable", this, 1);
                    m_log.LogParameter("In", value.ToString());
                }
                
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Writes the flag straight to COM. Nothing in this wrapper checks the flag
                    // before any of the Set methods run.
                    oComHatchPatternStyle.IsEditable = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting HatchPatternStyle.IsEditable value. ");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("HatchPatternStyle.IsEditable");
                    }
                }

            }
        }

        /// <summary>This function accesses the name of the current hatchpatternstyle.</summary>
        public string Name
        {
            get
            {
                string sReturn = null;
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.Name", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Gets the style's name from COM rather than returning m_sStyleName, which was
                    // only the lookup key.
                    sReturn = oComHatchPatternStyle.Name;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.Name");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.String", sReturn);
                        m_log.LogFunctionEnd("HatchPatternStyle.Name");
                    }
                }
                return sReturn;
            }
        }

        /// <summary>This function sets the color of the hatching line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="cColor">Color of the hatching line.</param>
        public void SetColor(int DisplayIndex, System.Drawing.Color cColor)
        {
            if (m_bIsLogging)
            {
                // The last argument to LogFunctionStart differs across members: it is 1 here in
                // the getters and 2, 3 or 9 in the setters. The value is only passed on to the
                // logger.
                m_log.LogFunctionStart("HatchPatternStyle.SetColor", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetColor, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // Only red, green and blue are kept, so the alpha of cColor is dropped.
                byte colorR = cColor.R;
                byte colorG = cColor.G;
                byte colorB = cColor.B;

                UInt32 mask;
                // Packs the colour in the same blue<<16 | green<<8 | red form as AddHatch. A
                // colour written here reads back through GetColor with alpha 255.
                mask = ((UInt32)(((Int32)colorB << 16) | ((Int32)colorG << 8) | (Int32)colorR));
                mask = mask & 0xFFFFFF;
                Valnovex.RAD2D.Interop.RAD2D.ColorConstants enuColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)mask;  

                // Sets the colour of COM hatch DisplayIndex + 1. Example: DisplayIndex 0 changes
                // the first hatch.
                oComHatchPatternStyle.SetColor( DisplayIndex + 1, enuColor);
                
               
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in  setting HatchPatternStyle.SetColor");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetColor");
                }
            }

        }

        /// <summary>This function sets the dash gap array of a dashed hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="ArrayCount">Count of the gap array defines.</param>
        /// <param name="DashGapArray">Array that contains the gap increments in pairs.</param>
        public void SetDashGap(int DisplayIndex, int ArrayCount, object DashGapArray)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetDashGap", this, 3);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Int32", ArrayCount.ToString());
                // Logs the array object passed in. How it is formatted depends on the logger's
                // object overload.
                m_log.LogParameter("In", DashGapArray);

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetDashGap, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // Passes the count and the array to COM unchanged. This wrapper does not check
                // that ArrayCount matches the array's length.
                oComHatchPatternStyle.SetDashGap(DisplayIndex+1, ArrayCount, DashGapArray);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetDashGap");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetDashGap");

                }
            }
        }
        
        /// <summary>This function sets a dashing patter of a dashed hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="DashTypeName">Dash type of hatch lines.It accepts the following stock dash types.
        /// Continuous_Dash, DashedLineA_Dash_L_Dash, DashedLineA_Dash_S_Dash, DashedLineB_Dash_L_Dash,
        /// DashedLineB_Dash_S_Dash, DashedLineC_Dash_L_Dash, DashedLineC_Dash_S_Dash, DashedLineD_Dash_L_Dash, 
        /// DashedLineD_Dash_S_Dash, DashedLineE_Dash_L_Dash,DashedLineE_Dash_S_Dash, DashedLineF_Dash_L_Dash, 
        /// DashedLineF_Dash_S_Dash, DashedLineG_Dash_L_Dash, DashedLineG_Dash_S_Dash, Dot_LineStyle, 
        /// InvisibleDashedLineA_LineStyle, InvisibleDashedLineC_LineStyle, InvisibleDashedLineG_LineStyle, 
        /// SmallDash_7_57_LineStyle.</param>
        public void SetDashType(int DisplayIndex, ref string DashTypeName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetDashType", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.String", DashTypeName);
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetDashType, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // The dash type name is passed by ref, so COM can write back into the caller's
                // string.
                oComHatchPatternStyle.SetDashType(DisplayIndex + 1, ref DashTypeName);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in  setting HatchPatternStyle.SetDashType");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetDashType");
                }
            }
        }

        /// <summary>This function changes the position of a hatch using the display index.</summary>
        /// <param name="CurrentIndex">Current Display index of a hatching.</param>
        /// <param name="NewIndex">Display index value with which we need to change the current index</param>
        public void SetDisplayIndex(int CurrentIndex, int NewIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetDisplayIndex", this, 2);
                m_log.LogParameter("In", "System.Int32", CurrentIndex.ToString());
                m_log.LogParameter("In", "System.Int32", NewIndex.ToString());

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                // Both indices are validated together, and a negative value in either rejects the
                // call before any COM fetch.
                if (CurrentIndex < 0 || NewIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetDisplayIndex, Index should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // Shifts both indices to one-based numbering. Example: moving zero-based 0 to 2
                // asks COM to move item 1 to position 3, which changes the zero-based indices
                // other members see afterwards.
                oComHatchPatternStyle.SetDisplayIndex(CurrentIndex + 1, NewIndex + 1);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in  setting HatchPatternStyle.SetDisplayIndex");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetDisplayIndex");

                }
            }
        }

        /// <summary>This function sets individual  properties of a hatching definition.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Rotation">Angle of the hatch line.</param>
        /// <param name="XOrigin">X-value of The hatch origin.</param>
        /// <param name="YOrigin">Y-value of the hatch origin.</param>
        /// <param name="Spacing">Spacing between the hatch lines</param>
        /// <param name="Shift">The hatch line topology. Zero values yield continuous lines. 
        /// For dashed lines, the topology of the dash gap must be entered as the shift value.</param>
        /// <param name="cColor">Color of the hatch lines.</param>
        /// <param name="Width">Real value of the width of the hatch line. Values 
        /// less than 0.07 are filled to 0.07 of a view unit</param>
        /// <param name="DashTypeName">Dash type of hatch lines.It accepts the following stock dash types.
        /// Continuous_Dash, DashedLineA_Dash_L_Dash, DashedLineA_Dash_S_Dash, DashedLineB_Dash_L_Dash,
        /// DashedLineB_Dash_S_Dash, DashedLineC_Dash_L_Dash, DashedLineC_Dash_S_Dash, DashedLineD_Dash_L_Dash, 
        /// DashedLineD_Dash_S_Dash, DashedLineE_Dash_L_Dash,DashedLineE_Dash_S_Dash, DashedLineF_Dash_L_Dash, 
        /// DashedLineF_Dash_S_Dash, DashedLineG_Dash_L_Dash, DashedLineG_Dash_S_Dash, Dot_LineStyle, 
        /// InvisibleDashedLineA_LineStyle, InvisibleDashedLineC_LineStyle, InvisibleDashedLineG_LineStyle, 
        /// SmallDash_7_57_LineStyle.</param>
        public void SetHatch(int DisplayIndex, double Rotation, double XOrigin, double YOrigin, double Spacing, double Shift, System.Drawing.Color cColor, double Width, ref string DashTypeName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetHatch", this, 9);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Double", Rotation.ToString());
                m_log.LogParameter("In", "System.Double", XOrigin.ToString());
                m_log.LogParameter("In", "System.Double", YOrigin.ToString());
                m_log.LogParameter("In", "System.Double", Spacing.ToString());
                m_log.LogParameter("In", "System.Double", Shift.ToString());
                m_log.LogParameter("In", cColor.GetType().ToString(), cColor.ToArgb().ToString());
                m_log.LogParameter("In", "System.Double", Width.ToString());
                // The dash type is logged as a ref argument because COM receives it by reference
                // below.
                m_log.LogParameter("Ref", "System.String", DashTypeName);

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetHatch, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // Only red, green and blue are passed on to COM, as in AddHatch.
                byte colorR = cColor.R;
                byte colorG = cColor.G;
                byte colorB = cColor.B;

                UInt32 mask;
                // Packs the colour in the same blue<<16 | green<<8 | red form used by the other
                // writers.
                mask = ((UInt32)(((Int32)colorB << 16) | ((Int32)colorG << 8) | (Int32)colorR));
                mask = mask & 0xFFFFFF;
                Valnovex.RAD2D.Interop.RAD2D.ColorConstants enuColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)mask;  
                // Replaces all properties of one existing hatch in a single COM call. The index is
                // shifted to one-based as elsewhere.
                oComHatchPatternStyle.SetHatch(DisplayIndex + 1, Rotation, XOrigin, YOrigin, Spacing, Shift, enuColor, Width, ref DashTypeName);

               

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetHatch");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetHatch");

                }
            }



        }

        /// <summary>This function sets the origin of a hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="x">The new X coordinate value</param>
        /// <param name="y">The new Y coordinate value</param>
        public void SetOrigin(int DisplayIndex, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetOrigin", this, 3);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Int32", x.ToString());
                m_log.LogParameter("In", "System.Int32", y.ToString());

            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetOrigin, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;

                // Sets the origin of COM hatch DisplayIndex + 1. The coordinates are passed
                // through unchanged.
                oComHatchPatternStyle.SetOrigin(DisplayIndex + 1,x, y);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetOrigin");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetOrigin");

                }
            }
        }

        /// <summary>This function sets or changes the value of the rotation angle of a hatch line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Rotation">Value of rotation angle</param>
        public void SetRotation(int DisplayIndex,double Rotation)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetRotation", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Double", Rotation.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetRotation, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Passes the rotation through unchanged. Units and range are whatever COM accepts.
                oComHatchPatternStyle.SetRotation(DisplayIndex + 1,Rotation);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetRotation");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetRotation");

                }
            }


        }

        /// <summary>This function sets\changes the value of the shift of the hatching lines.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Shift">The new shift value</param>
        public void SetShift(int DisplayIndex, double Shift)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetShift", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Double", Shift.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetShift, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Passes the shift value through to COM without any check.
                oComHatchPatternStyle.SetShift(DisplayIndex + 1, Shift);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetShift");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetShift");

                }
            }


        }

        /// <summary>This function sets\changes the value of spacing of a hatched line.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Spacing">The new spacing value</param>
        public void SetSpacing(int DisplayIndex, double Spacing)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetSpacing", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Double", Spacing.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetSpacing, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Passes the spacing through unchanged. This wrapper does not validate zero or
                // negative spacing.
                oComHatchPatternStyle.SetSpacing(DisplayIndex + 1, Spacing);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetSpacing");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetSpacing");

                }
            }
        }
        
        /// <summary>This function changes the value of the width of hatching.</summary>
        /// <param name="DisplayIndex">Display index of a hatching.</param>
        /// <param name="Width">New value of the hatched line width</param>
        public void SetWidth(int DisplayIndex, double Width)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("HatchPatternStyle.SetWidth", this, 2);
                m_log.LogParameter("In", "System.Int32", DisplayIndex.ToString());
                m_log.LogParameter("In", "System.Double", Width.ToString());
            }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

            try
            {
                if (DisplayIndex < 0)
                {
                    throw new RAD2dInvalidInput("HatchPatternStyle.SetWidth, DisplayIndex should be >= 0", m_log);
                }
                oComHatchPatternStyle = this.ComRadObject;
                // Passes the width through to COM as given. Any minimum width is applied by COM.
                oComHatchPatternStyle.SetWidth(DisplayIndex + 1, Width);

            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in HatchPatternStyle.SetWidth");
            }
            finally
            {
                if (oComHatchPatternStyle != null)
                {
                    this.ReleaseComHatchPatternStyle();
                }
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("HatchPatternStyle.SetWidth");

                }
            }
        }

        /// <summary>This property accesses the value of the style type BaseStyle .</summary>
        public override ObjectType Type
        {
            get
            {
                // Default returned when the fetch or the read fails and HandleRADError returns
                // without throwing.
                ObjectType eReturn = ObjectType.igActiveXControlWindow;
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.Type", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Casts COM's type value into this library's ObjectType enum.
                    eReturn = (ObjectType)oComHatchPatternStyle.Type;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.Type ");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", eReturn.GetType().ToString(), eReturn.ToString());
                        m_log.LogFunctionEnd("HatchPatternStyle.Type");
                    }
                }
                return eReturn;
            }
        }
        
        /// <summary>This property gets and sets the units of this modeless style.</summary>
        public StyleUnitsConstants Units
        {
            get
            {
                // Default returned when the units cannot be read.
                StyleUnitsConstants eReturn = StyleUnitsConstants.igWorldStyleUnits;
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.Units", this, 1);
                }
                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Converts COM's units value into the public StyleUnitsConstants type seen by
                    // callers.
                    eReturn = (StyleUnitsConstants)oComHatchPatternStyle.Units;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting HatchPatternStyle.Units ");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", eReturn.GetType().ToString(), eReturn.ToString());
                        m_log.LogFunctionEnd("HatchPatternStyle.Units");
                    }
                }
                return eReturn;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("HatchPatternStyle.Units", this, 1);



                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyle oComHatchPatternStyle = null;

                try
                {
                    oComHatchPatternStyle = this.ComRadObject;
                    // Casts back to the interop enum before assigning, which mirrors the
                    // conversion in the getter.
                    oComHatchPatternStyle.Units = (Interop.RAD2D.StyleUnitsConstants)value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting HatchPatternStyle.Units value. ");
                }
                finally
                {
                    if (oComHatchPatternStyle != null)
                    {
                        this.ReleaseComHatchPatternStyle();
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("HatchPatternStyle.Units");
                    }
                }
            }
        }


        /// <summary>
        /// Explicit disposal. It suppresses finalization only after Dispose(true) has finished, so
        /// if that call throws, the finalizer will still run later.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared cleanup for Dispose and the finalizer. It requires that no COM style is currently
        /// held.
        /// </summary>
        protected override void Dispose(bool bDisposing) 
        {
            // This check runs before the disposed flag is tested. Any Dispose call made while the
            // field is set throws, including a repeated one.
            if (m_oComHatchPatternStyle != null)
            {
                throw new RAD2dComObjNotReleased("HatchPatternStyle being disposed COM object elevated.  objComHatchPatternStyle should be null.", m_log);
            }
            // The flag makes base cleanup run at most once, however many times Dispose or the
            // finalizer reaches this point.
            if (!m_bDisposed)
            {
                // base.Dispose runs before the flag is set. If the base call throws, the flag
                // stays false and a later Dispose call tries the cleanup again.
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }
    }
}
