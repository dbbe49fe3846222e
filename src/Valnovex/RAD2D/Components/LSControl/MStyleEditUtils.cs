/*
 * Supports the style editor's dialogs by filling combo boxes with the document's linear styles,
 * linear patterns, hatch patterns and point styles. It also checks whether a named style exists,
 * copies fill and hatch settings between styles, sets up unit edit and combo controls from the
 * document's readout settings, parses numbers leniently and swaps control captions for resource
 * strings. All state is static: GetResourceHandler creates one resource handler, and
 * GetResourceString and LocalizeFormControl then use it, so GetResourceHandler must run before
 * either of them.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Valnovex.RAD2D;
using System.Drawing.Drawing2D;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Components.LSControl
{
	/// <summary>
	/// Static and never instantiated; every member is shared by all callers in the process, so a
	/// change to StringNone or to the cached handler is seen everywhere.
	/// </summary>
	internal static class MStyleEditUtils
	{
		// Constants
		public const string LINEARSTYLES = "LinearStyles";
		/// <summary>
		/// This and LINEARSTYLES, POINTSTYLES and FILLSTYLES are the keys StyleExists switches on;
		/// the match is case-sensitive string equality, so callers must pass these constants or
		/// identical text.
		/// </summary>
		public const string LINEARPATTERNS = "LinearPatterns";
		public const string RADWORKINGSTYLE = "{WORKINGSTYLE}";
		public const string TEMPLINEARSTYLENAME = "RADStyleEditorTempLinearStyle";
		public const string TEMPLINEARPATTERNNAME = "RADStyleEditorTempLinearPattern";
		public const string TEMPFILLSTYLENAME = "RADStyleEditorTempFillStyle";
		public const string POINTSTYLES = "PointStyles";
		public const string FILLSTYLES = "FillStyles";
		public const string STR_Version = "420";
		public const string STR_Version412 = "412";

		public static StyleUnitsConstants[] iComboUnitsData;
        
		#region Fields

        /// <summary>
        /// Created once by GetResourceHandler and reused from then on; it stays null until that
        /// first call.
        /// </summary>
        private static SPRes m_oSPRes = null;
		/// <summary>
		/// Placed as the first entry by the linear style, linear pattern and point style loaders;
		/// it is empty until a caller sets StringNone.
		/// </summary>
		private static string m_strNone = "";
		#endregion Fields
	
		#region Methods



		/// <summary>
		/// Builds the shared handler lazily on the first call. Later calls ignore their argument
		/// and return the same instance, so the AppPath worked out from the first application's
		/// ProgID stays in effect.
		/// </summary>
		public static SPRes GetResourceHandler(Application RADApplication)
		{
			if (m_oSPRes == null)
			{
				m_oSPRes = new SPRes();
				// ApplicationPath returns an empty string when the registry lookup finds nothing
				// usable, so AppPath can be empty.
				m_oSPRes.AppPath = ApplicationPath(RADApplication.ProgID);
				m_oSPRes.SPCompName = "igrStyleEditor";
			}

			return m_oSPRes;
		}



		/// <summary>
		/// Only reads through the cached handler and never creates it, so a call made before
		/// GetResourceHandler throws.
		/// </summary>
		public static string GetResourceString(int iResourceID)
		{
			if (m_oSPRes == null)
			{
				throw new Exception("Resource Handler not initialized");
			}
			return m_oSPRes.GetString(iResourceID);
		}

		public static string StringNone
		{
			get { return m_strNone; }
			set { m_strNone = value; }
		}

		/// <summary>
		/// Clears the list first so that repeated loads do not duplicate entries. The none text
		/// always sits at index 0, so the nth style in document order lands at index n, counting
		/// from 1.
		/// </summary>
		public static void LoadLinearStylesToCBO(Document oDoc, ComboBox cbo)
		{
			cbo.Items.Clear();
			cbo.Items.Add(StringNone);
			foreach (LinearStyle oLS in oDoc.LinearStyles)
			{
				cbo.Items.Add(oLS.StyleName);
			}
		}

        /// <summary>
        /// With bInternalOnly false every pattern is listed; with it true, only patterns whose
        /// IsInternal is set are added after the none entry.
        /// </summary>
        public static void LoadLinearPatternsToCBO(Document oDoc, ComboBox cbo, bool bInternalOnly)
		{
			cbo.Items.Clear();
			cbo.Items.Add(StringNone);
			foreach (LinearPattern oLP in oDoc.LinearPatterns)
			{
                if (!bInternalOnly || oLP.IsInternal)
                {
				    cbo.Items.Add(oLP.StyleName);
                }
			}
		}

		/// <summary>
		/// Unlike the other loaders, the first entry is a literal empty string rather than
		/// StringNone, and the items come from each hatch pattern's Name instead of a StyleName.
		/// </summary>
		public static void LoadFillPatternsToCBO(Document oDoc, ComboBox cbo)
		{
            cbo.Items.Clear();
            cbo.Items.Add("");
			foreach (HatchPatternStyle oFS in oDoc.HatchPatternStyles)
			{
				cbo.Items.Add(oFS.Name);
			}
		}

		/// <summary>
		/// Looks the name up in the collection chosen by sStyleType and returns true when a
		/// non-null object comes back, handing that object out through oStyleObject. An unknown
		/// sStyleType matches no case, leaves oStyleObject null and returns false. A
		/// Rad2dStyleNotFound raised by the lookup also gives false, while any other exception goes
		/// on to the caller.
		/// </summary>
		public static bool StyleExists(Document oDoc, string sStyleType, string sStyleName, out RADObject oStyleObject)
		{
			// The out parameter must be assigned on every path, including the not-found exception
			// path.
			oStyleObject = null;
			bool ret = false;

			try
			{
				switch (sStyleType)
				{
					case LINEARSTYLES:
						oStyleObject = oDoc.LinearStyles[sStyleName];
						break;
 
					case LINEARPATTERNS:
						oStyleObject = oDoc.LinearPatterns[sStyleName];
						break;

					case POINTSTYLES:
						oStyleObject = oDoc.PointStyles[sStyleName];
						break;
                    case FILLSTYLES:
                        oStyleObject = oDoc.FillStyles[sStyleName];
                        break;
				}
			}
			catch(Exception ex)
			{
                // Compares the exact runtime type, so an exception derived from Rad2dStyleNotFound
                // is not treated as not-found and is rethrown.
                if (ex.GetType() == typeof(Rad2dStyleNotFound))
                {
                    ret = false;
                }
                else
                {
                    throw ex;
                }
			}

			if (oStyleObject != null)
			{
				ret = true;
			}
			return ret;
		}

		
		#endregion MyCLASSMethods

		/// <summary>
		/// Finds the folder that holds the application's executable. It opens the ProgID's key
		/// under HKEY_LOCAL_MACHINE, reads the default value of its RADEXE subkey and keeps the
		/// path up to the last backslash. A missing key, an empty value or a value not ending in
		/// .exe (checked case-insensitively) gives an empty string.
		/// </summary>
		private static string ApplicationPath(string sAppProgID)
		{

			string ret = "";
            string _strReg = @"Software\Pelrenor\Applications";
            // Puts a backslash between the base key and the ProgID when the caller did not start
            // the ProgID with one.
            if (!sAppProgID.StartsWith("\\"))
            {
                _strReg += "\\" + sAppProgID;
            }
            else
            {
                _strReg += sAppProgID;
            }

            Microsoft.Win32.RegistryKey oReg = null;
			try 
			{
				oReg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_strReg);
				if (oReg != null) 
				{
					Microsoft.Win32.RegistryKey oApp = null;
					try 
					{
						oApp = oReg.OpenSubKey("RADEXE");
						if (oApp != null) 
						{
							// Get Key Value
							string sValue = (string) oApp.GetValue("");
							if (!string.IsNullOrEmpty(sValue) && sValue.ToLower().EndsWith(".exe")) 
							{
								// Cuts off the file name, then truncates at the first
								// case-sensitive occurrence of debug. For example,
								// C:\Tools\bin\debug\app.exe becomes C:\Tools\bin\debug and then
								// C:\Tools\bin\, with the trailing backslash kept.
								int j = sValue.LastIndexOf('\\');
								ret = sValue.Substring(0, j);
								j = ret.IndexOf("debug");
								if (j >= 0)
								{
									ret = ret.Substring(0, j);
								}
							}
						}
					} 
					finally 
					{
						// Runs even when reading the value throws, so the subkey handle is
						// released before the outer finally closes the parent key.
						if (oApp != null) 
						{
							oApp.Close();
							oApp = null;
						}
					}
				}
			} 
			finally 
			{
				if (oReg != null) 
				{
					oReg.Close();
					oReg = null;
				}
			}

			return ret;
		}

        #region "Copy Object Functions"
        /// <summary>
        /// Copies fill settings field by field onto an existing destination. The pattern name is
        /// copied only when the source has one; with an empty source name the destination keeps its
        /// current pattern, while rotation, color, transparency, background, scale and units are
        /// always overwritten.
        /// </summary>
        public static void CopyFillStyle(FillStyle oDestinationStyle, FillStyle oSourceStyle)
        {
            if (oSourceStyle.PatternName.Length > 0)
            {
                oDestinationStyle.PatternName = string.Copy(oSourceStyle.PatternName);
            }

            oDestinationStyle.Rotation = oSourceStyle.Rotation;
            oDestinationStyle.FillColor = oSourceStyle.FillColor;
            oDestinationStyle.FillTransparency = oSourceStyle.FillTransparency;
            oDestinationStyle.FillBackground = oSourceStyle.FillBackground;
            oDestinationStyle.ScaleFactor = oSourceStyle.ScaleFactor;
            oDestinationStyle.Units = oSourceStyle.Units;
        }

		/// <summary>
		/// Appends the source's hatch lines to the destination: for each index it reads rotation,
		/// origin, spacing, shift, color, width and dash type and passes them to AddHatch. Indices
		/// 0 through Count - 1 are read, so a Count of 3 copies entries 0, 1 and 2. Nothing already on
		/// the destination is removed.
		/// </summary>
		public static void CopyHatchPatternStyle(HatchPatternStyle oDestinationStyle, HatchPatternStyle oSourceStyle)
		{
			int i = 0;
            double dRotn = 0.0;
            double dx = 0;
            double dy = 0.0;
            double dSpacing = 0.0;
            double dShift = 0.0;
            Color oColor = Color.Black;
            double dWidth = 0;
            string sDash = "";

            for(i = 0; i < oSourceStyle.Count; i++)
            {
                dRotn = oSourceStyle.GetRotation(i);
                // GetOrigin fills dx and dy through ref parameters; the same locals are reused on
                // every pass, so each AddHatch call gets the values just read.
                oSourceStyle.GetOrigin(i, ref dx, ref dy);
                dSpacing = oSourceStyle.GetSpacing(i);
                dShift = oSourceStyle.GetShift(i);
                oColor = oSourceStyle.GetColor(i);
                dWidth = oSourceStyle.GetWidth(i);
                sDash = string.Copy(oSourceStyle.GetDashType(i));
				
				oDestinationStyle.AddHatch(dRotn, dx, dy, dSpacing,
					dShift, oColor, dWidth, sDash);
            }

		}


		#endregion "Copy Object Functions"

        #region "put in common codebase"
        // Using the Document, set all properties of an igrUnitEdit control
        public static void LoadDistanceEdit(Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit ue, Document objDoc)
        {
            if (objDoc == null)
            {
                return;
            }

            ue.UnitType = 1;
            ue.LeadingZero = true;

            switch (objDoc.DistanceUnit)
            {
                case ReadoutUnitConstants.igunitDistanceMeter:
                case ReadoutUnitConstants.igunitDistanceCentimeter:
                case ReadoutUnitConstants.igunitDistanceMillimeter:
                case ReadoutUnitConstants.igDistanceMicron:
                case ReadoutUnitConstants.igunitDistanceKilometer:
                case ReadoutUnitConstants.igunitDistanceInch:
                case ReadoutUnitConstants.igunitDistanceFoot:
                case ReadoutUnitConstants.igunitDistanceYard:
                case ReadoutUnitConstants.igunitDistanceMile:
                case ReadoutUnitConstants.igDistanceNauticalMile:
                case ReadoutUnitConstants.igunitDistanceNanometer:
                case ReadoutUnitConstants.igDistancePicometer:
                case ReadoutUnitConstants.igDistanceDecimeter:
                case ReadoutUnitConstants.igDistanceDecameter:
                case ReadoutUnitConstants.igDistanceHectometer:
                case ReadoutUnitConstants.igDistanceAngstrom:
                case ReadoutUnitConstants.igDistanceLightYear:
                case ReadoutUnitConstants.igDistanceAstronomical:
                case ReadoutUnitConstants.igDistanceParsec:
                case ReadoutUnitConstants.igDistanceThou:
                    // Single units are cast straight across, which relies on each listed member
                    // having the same numeric value in the JControls enum; a secondary unit of
                    // igNone keeps the control to one unit.
                    ue.PrimaryUnit = (Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants)objDoc.DistanceUnit;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitNotSet;
                    break;
                // Compound readouts split into two simple units; for example, igUnitCentimeterInch
                // shows centimeters as the primary unit and inches as the secondary.
                case ReadoutUnitConstants.igUnitCentimeterInch:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceCentimeter;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceInch;
                    break;
                case ReadoutUnitConstants.igUnitVariableMM:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igDistanceMicron;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    break;
                case ReadoutUnitConstants.igUnitVariableE:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igDistancePicometer;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceNanometer;
                    break;
                // Any unit not listed above falls back to inches with no secondary unit.
                default:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceInch;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitNotSet;
                    break;
            }

            // Only decimal and fraction modes are handled; for any other mode the control keeps
            // its previous Mode, Precision and Denominator.
            if (objDoc.DistanceUnitMode == ReadoutUnitModeConstants.igunitDecimalMode)
            {
                ue.Mode = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitModeConstants.igunitDecimalMode;

                // Maps the precision constant to a digit count, so igPrecThree gives 3 decimal
                // places; a constant not listed here leaves Precision as it was.
                switch (objDoc.DistanceDecimalPrecision)
                {
                    case PrecisionConstants.igPrecisionOnes:
                        ue.Precision = 0;
                        break;
                    case PrecisionConstants.igPrecisionTenths:
                        ue.Precision = 1;
                        break;
                    case PrecisionConstants.igPrecisionHundredths:
                        ue.Precision = 2;
                        break;
                    case PrecisionConstants.igPrecisionThousandths:
                        ue.Precision = 3;
                        break;
                    case PrecisionConstants.igPrecisionTenThousandths:
                        ue.Precision = 4;
                        break;
                    case PrecisionConstants.igPrecisionHundredThousandths:
                        ue.Precision = 5;
                        break;
                    case PrecisionConstants.igPrecisionMillionths:
                        ue.Precision = 6;
                        break;
                    case PrecisionConstants.igPrecisionTenMillionths:
                        ue.Precision = 7;
                        break;
                }
            }
            else if (objDoc.DistanceUnitMode == ReadoutUnitModeConstants.igunitFractionalMode)
            {
                ue.Mode = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitModeConstants.igunitFractionalMode;

                // Maps the fractional constant to a denominator, so igFrac_1_16 gives 16 and
                // igPrecNone gives 1; a constant not listed here leaves Denominator unchanged.
                switch (objDoc.DistanceFractionalPrecision)
                {
                    case PrecisionConstants.igPrecisionOnes:
                        ue.Denominator = 1;
                        break;
                    case PrecisionConstants.igPrecisionHalves:
                        ue.Denominator = 2;
                        break;
                    case PrecisionConstants.igPrecisionQuarters:
                        ue.Denominator = 4;
                        break;
                    case PrecisionConstants.igPrecisionEighths:
                        ue.Denominator = 8;
                        break;
                    case PrecisionConstants.igPrecisionSixteenths:
                        ue.Denominator = 16;
                        break;
                    case PrecisionConstants.igPrecisionThirtySecondths:
                        ue.Denominator = 32;
                        break;
                    case PrecisionConstants.igPrecisionSixtyFourths:
                        ue.Denominator = 64;
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as LoadDistanceEdit for angles: UnitType 2 and units taken from
        /// AngleUnit, with no mode or precision set. Compound angle readouts use three units; for
        /// example, igAngleDegreeMinSec becomes degree, minute and second.
        /// </summary>
        public static void LoadAngleEdit(Valnovex.RAD2D.MacroControls.JControls.igrUnitEdit ue, Document objDoc)
        {
            if (objDoc == null)
            {
                return;
            }

            ue.UnitType = 2;
            ue.LeadingZero = true;

            switch (objDoc.AngleUnit)
            {
                case ReadoutUnitConstants.igunitAngleDegree:
                case ReadoutUnitConstants.igunitAngleRadian:
                case ReadoutUnitConstants.igunitAngleGradian:
                case ReadoutUnitConstants.igunitAngleMinute:
                case ReadoutUnitConstants.igunitAngleSecond:
                case ReadoutUnitConstants.igAngleMillesimal:
                case ReadoutUnitConstants.igAngleNatoMil:
                case ReadoutUnitConstants.igAngleSoviet:
                case ReadoutUnitConstants.igAngleSwedish:
                    // As with distances, the cast relies on these members having the same numeric
                    // values in both enums.
                    ue.PrimaryUnit = (Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants)objDoc.AngleUnit;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitNotSet;
                    break;
                case ReadoutUnitConstants.igunitAngleDegreeMinuteSecond:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitAngleDegree;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitAngleMinute;
                    ue.TertiaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitAngleSecond;
                    break;
                case ReadoutUnitConstants.igAngleNatoMilSoviet:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igAngleNatoMil;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igAngleSoviet;
                    ue.TertiaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igAngleSwedish;
                    break;
                // Any angle unit not listed falls back to degrees alone.
                default:
                    ue.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitAngleDegree;
                    ue.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitNotSet;
                    break;
            }
        }


        /// <summary>
        /// Sets up the width combo for the active document. Units are always inches with no
        /// secondary unit. Only when the application's UseDocumentUnitsInWeightDropDown is on are
        /// the mode and the precision or denominator copied from the document, mapped as in
        /// LoadDistanceEdit. With no application or no active document, the combo is left
        /// untouched.
        /// </summary>
        public static void LoadWidthCombo(Valnovex.RAD2D.MacroControls.JControls.igrUnitComboBox cbo, Application objApp)
        {
            if (objApp == null)
            {
                return;
            }

            if (objApp.ActiveDocument == null)
            {
                return;
            }

            cbo.UnitType = 1;
            cbo.LeadingZero = true;
            cbo.PrimaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitDistanceInch;
            cbo.SecondaryUnit = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants.igunitNotSet;

            // When this is off, Mode, Precision and Denominator keep whatever values the combo
            // already had.
            if (objApp.UseDocumentUnitsInWeightDropDown)
            {
                if (objApp.ActiveDocument.DistanceUnitMode == ReadoutUnitModeConstants.igunitDecimalMode)
                {
                    cbo.Mode = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitModeConstants.igunitDecimalMode;

                    switch (objApp.ActiveDocument.DistanceDecimalPrecision)
                    {
                        case PrecisionConstants.igPrecisionOnes:
                            cbo.Precision = 0;
                            break;
                        case PrecisionConstants.igPrecisionTenths:
                            cbo.Precision = 1;
                            break;
                        case PrecisionConstants.igPrecisionHundredths:
                            cbo.Precision = 2;
                            break;
                        case PrecisionConstants.igPrecisionThousandths:
                            cbo.Precision = 3;
                            break;
                        case PrecisionConstants.igPrecisionTenThousandths:
                            cbo.Precision = 4;
                            break;
                        case PrecisionConstants.igPrecisionHundredThousandths:
                            cbo.Precision = 5;
                            break;
                        case PrecisionConstants.igPrecisionMillionths:
                            cbo.Precision = 6;
                            break;
                        case PrecisionConstants.igPrecisionTenMillionths:
                            cbo.Precision = 7;
                            break;
                    }
                }
                else if (objApp.ActiveDocument.DistanceUnitMode == ReadoutUnitModeConstants.igunitFractionalMode)
                {
                    cbo.Mode = Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitModeConstants.igunitFractionalMode;

                    // igFrac_1_4 gives a denominator of 4; constants not listed leave Denominator
                    // unchanged.
                    switch (objApp.ActiveDocument.DistanceFractionalPrecision)
                    {
                        case PrecisionConstants.igPrecisionOnes:
                            cbo.Denominator = 1;
                            break;
                        case PrecisionConstants.igPrecisionHalves:
                            cbo.Denominator = 2;
                            break;
                        case PrecisionConstants.igPrecisionQuarters:
                            cbo.Denominator = 4;
                            break;
                        case PrecisionConstants.igPrecisionEighths:
                            cbo.Denominator = 8;
                            break;
                        case PrecisionConstants.igPrecisionSixteenths:
                            cbo.Denominator = 16;
                            break;
                        case PrecisionConstants.igPrecisionThirtySecondths:
                            cbo.Denominator = 32;
                            break;
                        case PrecisionConstants.igPrecisionSixtyFourths:
                            cbo.Denominator = 64;
                            break;
                    }
                }
            }
        }

        #endregion "put in common codebase"

        /// <summary>
        /// Resource IDs for GetResourceString. They are mutable static fields rather than
        /// constants, so they cannot serve as case labels and any caller could reassign them.
        /// </summary>
        public static int IDS_STYLE_EDITOR = 100;
        public static int IDS_ADDIN_DESC = 101;
        public static int IDS_CLICK_TO_PLACE_GRAPHICS = 102;
        public static int IDS_CLICK_TO_DEFINE_ORIGIN = 103;
        public static int IDS_SELECT_SET_MUST_BE_DEFINED = 106;
        public static int IDS_SINGLE_GRAPHIC_FOR_NEW_PS = 107;
        public static int IDS_IN_USE_CANT_DELETE = 108;
        public static int IDS_USING = 109;
        public static int IDS_PS_CAUSES_RECURSIVE_STYLE = 110;
        public static int IDS_ENDPS_CAUSES_RECURSIVE_STYLE = 111;
        public static int IDS_STARTPS_CAUSES_RECURSIVE_STYLE = 112;
        public static int IDS_LP_CAUSES_RECURSIVE_STYLE = 113;
        public static int IDS_FRACTION_FIRST_DASH = 114;
        public static int IDS_POSITION_ALONG_STROKE = 115;
        public static int IDS_LS_NAMED = 116;
        public static int IDS_LP_NAMED = 117;
        public static int IDS_PS_NAMED = 118;
        public static int IDS_ALREADY_EXISTS = 119;
        public static int IDS_NONE = 120;
        public static int IDS_DASH_LENGTH = 121;
        public static int IDS_GAP_LENGTH = 122;
        public static int IDS_NORMAL = 123;
        public static int IDS_SINGLE_STROKE = 124;
        public static int IDS_AUTO_PHASING = 125;
        public static int IDS_RELATIVE = 126;
        public static int IDS_ABSOLUTE = 127;
        public static int IDS_ALWAYS_UP = 128;
        public static int IDS_POINT_STYLES = 129;
        public static int IDS_LINEAR_PATTERNS = 130;
        public static int IDS_LINEAR_STYLES = 131;
        public static int IDS_LP_PROPERTIES = 132;
        public static int IDS_READ_ONLY = 133;
        public static int IDS_LS_PROPERTIES = 134;
        public static int IDS_COPY_OF = 135;
        public static int IDS_COPY_LS = 136;
        public static int IDS_COPY_LP = 137;
        public static int IDS_COPY_PS = 138;
        public static int IDS_BASED_ON = 139;
        public static int IDS_CREATE_NEW_LS = 140;
        public static int IDS_NEW_LS = 141;
        public static int IDS_CREATE_NEW_LP = 142;
        public static int IDS_NEW_LP = 143;
        public static int IDS_CREATE_NEW_PS = 144;
        public static int IDS_NEW_PS = 145;
        public static int IDS_PS_PROPERTIES = 146;
        public static int IDS_GRAPHICS_CAUSE_RECURSIVE_PS = 147;
        public static int IDS_ROUND = 148;
        public static int IDS_SQUARE = 149;
        public static int IDS_FLAT = 150;
        public static int IDS_MITER = 151;
        public static int IDS_BEVEL = 152;
        public static int IDS_TRIANGLE = 153;
        public static int IDS_TRANSPARENCY = 154;
        public static int IDS_ZERO_LENGTH = 155;
        public static int IDS_SYMBOLS_MUST_BE_CONVERTED = 156;
        public static int IDS_OF = 157;
        public static int IDS_UNSUPPORTED_OBJECT_IN_SELECTSET = 158;
        public static int IDS_UNSUPPORTED_OBJECT_TYPE_IS = 159;


		#region "New units listings 04.01.2005"
		public static int PaperIndex = 0;
		public static int WorldIndex = 1;
		public static int ViewIndex = 2;

		public static int IDS_PAPER = 160;
		public static int IDS_WORLD = 161;
		public static int IDS_VIEW = 162;

		public static int IDS_NO_CROSSOVER = 163;
		public static int IDS_TOP_RIGHT = 164;
		public static int IDS_TOP_LEFT = 165;
		public static int IDS_BOTTOM_RIGHT = 166;
		public static int IDS_BOTTOM_LEFT = 167;

		public static int IDS_FS_PROPERTIES = 168;
		public static int IDS_FS_NAMED = 169;
		public static int IDS_CREATE_NEW_FS = 170;
		public static int IDS_NEW_FS = 171;
		public static int IDS_BASED_ON_PATTERN = 172;
		public static int IDS_COPY_FS = 173;
		public static int IDS_FILL_STYLES = 174;

        /// <summary>
        /// Fills the combo with the none text and then the document's point styles, filtered by
        /// IsInternal when bInternalOnly is set. Any exception is swallowed, so a failure partway
        /// leaves the entries added so far in place. The combo comes first in the argument list,
        /// unlike the other loaders.
        /// </summary>
        public static void LoadPointStylesToCBO(ComboBox cbo, Document oDocument, bool bInternalOnly)
        {
            // Load the point styles from the point styles
            try
            {
                cbo.Items.Clear();
                cbo.Items.Add(StringNone);
                foreach (PointStyle oPs in oDocument.PointStyles)
                {
                    if (!bInternalOnly || oPs.IsInternal)
                    {
                        cbo.Items.Add(oPs.StyleName);
                    }
                }
            }catch{
            }
        }

		public static bool IsNumericDouble(string sValue)
		{
			bool bRet = false;
			try
			{
				Convert.ToDouble(sValue);
				bRet = true;
			}
			catch(Exception)
			{
			}
			//Return True if no exception is raised
			return bRet;
		}

		/// <summary>
		/// Applies the same test to whole numbers. A sign and surrounding spaces are accepted, but
		/// 3.5 fails on format and 2147483648 fails on overflow, and both return false; null again
		/// returns true.
		/// </summary>
		public static bool IsNumericInt32(string sValue)
		{
			bool bRet = false;
			try
			{
				Convert.ToInt32(sValue);
				bRet = true;
			}
			catch(Exception)
			{
			}
			//Return True if no exception is raised
			return bRet;
		}

		/// <summary>
		/// Returns 0 for any text that cannot be converted, so a caller cannot tell bad input from
		/// a real zero without also calling IsNumericDouble.
		/// </summary>
		public static double GetNumericDouble(string sValue)
		{
			double dReturn=0.0;
			try
			{
				dReturn = Convert.ToDouble(sValue);
			}
			catch(Exception)
			{
			}
			return dReturn;
		}

		/// <summary>
		/// Falls back to 0 on a format or overflow failure; LocalizeFormControl relies on that 0 to
		/// skip captions that do not start with an ID.
		/// </summary>
		public static int GetNumericInt32(string sValue)
		{
			int iReturn=0;
			try
			{
				iReturn = Convert.ToInt32(sValue);
			}
			catch(Exception)
			{
			}
			return iReturn;
		}
		
		/// <summary>
		/// Walks the control tree and replaces each caption of the form ID,text with the resource
		/// string for that ID, parsing the part before the first comma as an integer. For example,
		/// 131,Linear Styles becomes the string for ID 131, while abc,def parses to 0 and stays as
		/// written. Children are visited whether or not their parent changed. GetResourceHandler
		/// must have run first, since GetResourceString throws otherwise.
		/// </summary>
		public static void LocalizeFormControl(Control.ControlCollection oControls)
		{
			int iResourceID = 0;
			int iEndOfID = 0;
			string sString = "";
			
			foreach(Control ctl in oControls)
			{
				sString = string.Copy(ctl.Text);
				if(sString.Contains(","))
				{
					iEndOfID = sString.IndexOf(",",0);
					sString = sString.Substring(0,iEndOfID );
					iResourceID = GetNumericInt32(sString);
					// Only positive IDs are looked up; a 0 from a failed parse and any negative
					// number leave the caption as it is.
					if(iResourceID > 0)
					{
						ctl.Text = GetResourceString(iResourceID);
					}
				}
				// The recursion reaches nested containers at any depth.
				if(ctl.Controls.Count > 0)
				{
					LocalizeFormControl(ctl.Controls);
				}
			}
		}


		#endregion "New units listings 04.01.2005" 04.01.2005
	}
}
