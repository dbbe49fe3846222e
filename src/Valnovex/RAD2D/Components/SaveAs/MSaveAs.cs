/*
 * Exports the active drawing to a foreign format by working on a temporary copy rather than the
 * user's document. SaveForeignAttachments saves and reopens that copy and can first clone each
 * detail view into its own detail file. It then hands the copy to
 * SaveForeignAttachmentsLinksEmbeds, which walks the active sheet and its background and passes
 * every smart frame to ProcessEachSmartFrame. ProcessEachSmartFrame turns linked and embedded
 * drawings into separately saved files, re-points frames at them and recurses through
 * ProcessNestedDocument for drawings nested inside them. The processed-link lists, the embed
 * counter and the list of files to delete are passed by ref through the whole recursion. The
 * static fields must be set before any of these methods run.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Valnovex.RAD2D.Components.SPResource;
using Microsoft.Win32;

using System.IO;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.Components.ErrorLogger;


namespace Valnovex.RAD2D.Components.SaveAs
{
	/// <summary>
	/// This module contains public definitions used throughout the
	/// 2D Component.
	/// </summary>
	class MSaveAs
	{
        #region enumerations

        public enum igSaveMode
        {
            igSaveAs,
            igSaveCopyAs
        }
        public enum igSaveToMode
        {
            igSaveAsNormal,
            igSaveAsDGN,
            igSaveAsDWG,
            igSaveAsDXF,
            igSaveAsOld,
            igSaveAsSym,
            igSaveAsPDF
        }
        #endregion

        #region Constants

        /// <summary>
        /// STR_ForeignDataServer is compared against an upper-cased ObjectType in
        /// ProcessEachSmartFrame, so it must stay in upper case to match.
        /// </summary>
        public const string STR_ProjectName = "SaveAs";
		private const string	STR_ModuleName	= "MSaveAs";
        public const string STR_ForeignDataServer = "PELRENOR 2D FOREIGN DATA SERVER";

        /// <summary>
        /// Unit codes compared against Document.DistanceUnit values in GetUnitScale. The three feet
        /// codes are treated as one unit, so adding another feet code means adding it to every feet
        /// test there.
        /// </summary>
        private const int DU_METERS = 59;
        private const int DU_MILLIMETERS = 61;
        private const int DU_CENTIMETERS = 62;
        private const int DU_INCHES = 64;
        private const int DU_FEET = 65;
        private const int DU_FEET_VARIANT1 = 2049;
        private const int DU_FEET_VARIANT2 = 2050;
        #endregion

        #region Global definitions

        /// <summary>
        /// Used only when the active document's name has no dot, which holds for a drawing that has
        /// not been saved yet. Its last three characters become the extension of the temporary
        /// copy, so it must be at least three characters long.
        /// </summary>
        public static string m_strDocExtension;
		/// <summary>
		/// Optional progress sink; every status update checks it for null first, so leaving it
		/// unset only suppresses progress text.
		/// </summary>
		public static DialogbarControl m_objDialogBarControl;
		/// <summary>
		/// Application object used to open the temporary copy, to switch calculation off and on
		/// around layer changes, and to build the per-application registry subkey from its ProgID.
		/// It must be set before SaveForeignAttachments or DeleteSavingMasterDocKey runs.
		/// </summary>
		public static Application m_objRADApp;
		/// <summary>
		/// Source of the status-bar and dialog-bar strings, looked up by numeric resource id.
		/// </summary>
		private static SPRes objResource  = new SPRes();
		#endregion

		#region Native Declarations
        [DllImport("User32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);
        
		public const int SWP_NOSIZE = 0x1;
		public const int SWP_NOMOVE = 0x2;
		#endregion
		
		/// <summary>
		/// Evaluated once, when the type is first initialized; later changes to the logger's state
		/// are not seen here.
		/// </summary>
		static bool m_bIsLogging = Logger.m_log.IsLogging();

		public static int m_hResourceLib;
		/// <summary>
		/// When true, SaveForeignAttachments clones detail views into separate detail files, but
		/// only for non-AutoCAD targets.
		/// </summary>
		public static bool m_bProcessDetailViews;
        /// <summary>
        /// ProgIDs compared case-insensitively with a frame's ObjectType by IsBrotherApp. It must
        /// be non-null before any frame is processed, because IsBrotherApp reads its Count.
        /// </summary>
        public static ArrayList m_strBrotherApps;
        /// <summary>
        /// Compared with the frame's ObjectType after ToUpper, so it must hold an upper-case value
        /// or it will never match.
        /// </summary>
        public static string m_strObjectType;
        public static bool m_bNative;

		/// <summary>
		/// All of these fields are static, so finalizing any instance clears the state shared by
		/// every caller. A save still in progress at that moment would then meet null application
		/// and list references.
		/// </summary>
		~MSaveAs()
		{
			objResource = null;
			m_strDocExtension = null;
			m_objDialogBarControl = null;
			m_objRADApp = null;
			m_hResourceLib = 0;
            m_strBrotherApps = null;
            m_strObjectType = null;
        }

        /// <summary>
        /// Linear, case-insensitive scan of m_strBrotherApps for the frame's ObjectType. It returns
        /// false for an empty list and stops at the first match, so duplicate entries do no harm.
        /// </summary>
        public static bool IsBrotherApp(ref SmartFrame2d objSmartFrame)
        {
            bool functionReturnValue = false;

            short i = 0;

            functionReturnValue = false;
            for (i = 0; i <= (m_strBrotherApps.Count - 1); i++)
            {
                string strProgID = null;

                strProgID = (string)m_strBrotherApps[i];
                if (string.Compare(strProgID, objSmartFrame.ObjectType, true) == 0)
                {
                    functionReturnValue = true;
                    break;
                }
            }

            return functionReturnValue;
        }
        /// <summary>
        /// Processes one nested document exactly like the master. It runs over the active sheet and
        /// then its background, and passes each frame to ProcessEachSmartFrame with the same shared
        /// lists, so a link already converted anywhere in the tree is reused rather than saved
        /// twice. ProcessEachSmartFrame's result is ignored, so one failing frame does not stop the
        /// others. The method returns false only when the depth limit is hit.
        /// </summary>
        public static bool ProcessNestedDocument(ref Application objApplication, ref Document objDocument, ref string sForeignFileExt, ref bool bIsAutoCAD, ref string strNewName, ref string sSaveToFileNameNoPath, ref ArrayList colLinkMonikers, ref ArrayList colLinksAlreadyProcessed, ref ArrayList colEmbedFilenames, ref int lEmbedCounter, ref int nestedDepth, ref SaveAsFilterType enuSaveToMode)
        {
            bool functionReturnValue = false;
            int nMasterUnits = 0;
            int j = 0;
            int nSheetIndex = 0;
            int nCount = 0;
            Sheet objSheet;
            SmartFrames2d objSmartFrames;
            SmartFrame2d objSmartFrame;

            // Top-level frames are processed at depth 1 and each opened nested document adds 1.
            // Chains of documents linking to each other therefore stop once depth reaches 20, and
            // that document is left untouched.
            if (nestedDepth >= 20)
            {
                functionReturnValue = false;
                return functionReturnValue;
            }

            // The second pass swaps in the background sheet; the loop breaks when the active sheet
            // has none, so a document without a background is walked only once.
            for (nSheetIndex = 1; nSheetIndex <= 2; nSheetIndex++)
            {
                objSheet = objDocument.ActiveSheet;

                if (nSheetIndex != 1)
                {
                    if (object.ReferenceEquals(objSheet.Background, null))
                    {
                        break;
                    }
                    objSheet = objSheet.Background;
                }

                // Master units are read on every pass. They are the units that GetUnitScale
                // converts a nested document's units into.
                nMasterUnits = (short)(int)objDocument.DistanceUnit;

                objSmartFrames = objSheet.SmartFrames2d;
                nCount = objSmartFrames.Count;

                // The count is taken once before the loop, so frames beyond the original count,
                // such as duplicates created while processing, are not visited by this pass.
                for (j = 0; j <= (nCount - 1); j++)
                {
                    objSmartFrame = objSmartFrames[j];

                    ProcessEachSmartFrame(ref objApplication, ref objSmartFrame, ref strNewName, ref colLinkMonikers, ref colLinksAlreadyProcessed, ref colEmbedFilenames, ref sForeignFileExt, ref sSaveToFileNameNoPath, ref lEmbedCounter, ref bIsAutoCAD, ref objDocument, ref objSheet, ref nMasterUnits, ref nestedDepth, ref enuSaveToMode);

                    objSmartFrame = null;
                }
            }

            objSmartFrame = null;
            objSmartFrames = null;
            objSheet = null;

            functionReturnValue = true;
            return functionReturnValue;
        }
        /// <summary>
        /// Reduces a link moniker to a bare file name. Any "!" suffix is cut, then the path and
        /// extension are dropped, so "C:\dwg\part.abc!Sheet1" becomes "part". The method returns
        /// null for null or whitespace input, and a "!" at index 0 is not treated as a separator.
        /// </summary>
        public static string GetFileNameNoPath(ref string linkName)
        {
            string newFileName = null;

            if (!string.IsNullOrWhiteSpace(linkName))
            {
                newFileName = linkName;
                int length = linkName.IndexOf('!');
                if (length > 0)
                {
                    newFileName = linkName.Substring(0, linkName.IndexOf('!'));
                }

                newFileName = System.IO.Path.GetFileNameWithoutExtension(newFileName);
            }

            return newFileName;
        }
        /// <summary>
        /// Keeps generated names for DGN, PID and CEL targets (matched case-insensitively) within
        /// 64 characters including the extension; every other target gets the proposed name back
        /// unchanged. The name is measured after the directory and the text from the first dot
        /// onward are split off. When it is too long, it is rebuilt from strPath,
        /// strFileNameNoPath, a suffix and strCounter, with the dot part re-added if there was one.
        /// Names within the limit are returned exactly as proposed.
        /// </summary>
        public static string CheckFileNameLength(ref string strProposedFileName, ref string strFileNameNoPath, ref string strAppendString, ref string strExtension, ref string strCounter)
        {
            string functionReturnValue = null;
            string strSaveToFileName = null;
            int nNameLength = 0;
            int nOverage = 0;
            int nAppStrLen = 0;
            string strMakeShorter = null;
            int nFileExtLen = 0;
            bool bProcessDot = false;
            string strOrigName = null;
            string strPath = null;
            string strDot = null;
            bool isDgn = false;
            int nCounterLen = 0;
            int nPathSlash = 0;
            int nDisplayNameLength = 0;


            // Only the DGN family is length-checked; DWG, DXF and PDF names pass straight through.
            if (strExtension.ToUpper() == "DGN" | strExtension.ToUpper() == "PID" | strExtension.ToUpper() == "CEL")
            {
                isDgn = true;
            }
            else
            {
                functionReturnValue = strProposedFileName;
                return functionReturnValue;
            }

            // keep a pristine copy
            strOrigName = strProposedFileName;
            strSaveToFileName = "";
            strPath = "";
            bProcessDot = false;
            nCounterLen = strCounter.Length;
            strDot = "";
            nNameLength = 0;
            nNameLength = strProposedFileName.Length;

            // Splits at the last backslash. A backslash at index 0 does not count as a path, and
            // the stem kept still starts with the backslash, so that character counts toward the
            // length.
            nPathSlash = strProposedFileName.LastIndexOf("\\");
            if (nPathSlash > 0)
            {
                strPath = strProposedFileName.Substring(0, nPathSlash + 1);
                strProposedFileName = strProposedFileName.Substring(nPathSlash);
                nNameLength = strProposedFileName.Length;
            }

            // The text after the first dot is kept in strDot and put back onto the rebuilt name;
            // nNameLength then measures only the stem before it.
            nPathSlash = strProposedFileName.IndexOf(".");
            if (nPathSlash > 0)
            {
                strDot = strProposedFileName.Substring(nPathSlash + 1);
                strProposedFileName = strProposedFileName.Substring(0, nPathSlash - 1);
                bProcessDot = true;
                nNameLength = strProposedFileName.Length;
            }

            // calculate overage
            nFileExtLen = 0;// a.k.a DWG (4) or DXF (4) or PDF(4)
            nFileExtLen = strExtension.Length + 1;  // added 1 for "."

            // For "DGN", nFileExtLen is 3 + 1 = 4, so the stem may use 64 - 4 = 60 characters.
            nDisplayNameLength = 64 - nFileExtLen;

            if (nNameLength > nDisplayNameLength)
            {
                nOverage = nNameLength - nDisplayNameLength;
                nAppStrLen = strAppendString.Length;
                // If the overage can be absorbed by shortening the suffix, the whole base name is
                // kept. For "-Linked" (7 characters), an overage of up to 5 is handled by writing
                // "-L" instead; any other suffix becomes "-E". Example: a stem of 63 characters
                // against a limit of 60 gives an overage of 3, which is at most 7 - 2 = 5, so case
                // 1 applies.
                if (nOverage <= (nAppStrLen - 2))
                {
                    // case 1: remove some or all of the append string
                    strMakeShorter = "";
                    if (strAppendString == "-Linked")
                    {
                        strMakeShorter = "-L";
                    }
                    else
                    {
                        strMakeShorter = "-E";
                    }
                    if (bProcessDot)
                    {
                        strSaveToFileName = strPath + strFileNameNoPath + strMakeShorter + strCounter + "." + strDot;
                    }
                    else
                    {
                        strSaveToFileName = strPath + strFileNameNoPath + strMakeShorter + strCounter;
                    }

                }
                else
                {
                    // case 2: truncate filename.
                    strMakeShorter = "";
                    // Case 2 keeps the full suffix and cuts the overage from the end of
                    // strFileNameNoPath. An overage at least as long as that name makes Substring
                    // throw; ProcessEachSmartFrame's catch turns that into a false result.
                    strMakeShorter = strFileNameNoPath.Substring(0, strFileNameNoPath.Length - nOverage);

                    if (bProcessDot)
                    {
                        strSaveToFileName = strPath + strMakeShorter + strAppendString + strCounter + "." + strDot;
                    }
                    else
                    {
                        strSaveToFileName = strPath + strMakeShorter + strAppendString + strCounter;
                    }

                }
            }
            else
            {
                // Within the limit, the untouched original, including its path, is returned.
                strSaveToFileName = strOrigName;
            }
            functionReturnValue = strSaveToFileName;
            return functionReturnValue;
        }
        /// <summary>
        /// Tags a frame's description with the frame name so the original and its replacement can
        /// be paired. A colon is prepended only when none appears after the first character.
        /// Example: description "Frame" and name "SF 3" give ":Frame&lt;SF 3&gt;" on the original
        /// and ":Frame&lt;SF 3&gt;DUPLICATE" on the copy.
        /// </summary>
        public static void AppendNameToSmartFrameDescription(ref SmartFrame2d objSmartFrame, ref string strAppendDescription, ref bool bIsDuplicate)
        {
            string strTempDescrip = null;
            int nHitAt = 0;

            strTempDescrip = "";
            strTempDescrip = objSmartFrame.Description;

            nHitAt = strTempDescrip.IndexOf(":");

            if (nHitAt > 0)
            {
                strTempDescrip = strTempDescrip + "<" + strAppendDescription + ">";
            }
            else
            {
                strTempDescrip = ":" + strTempDescrip + "<" + strAppendDescription + ">";
            }
            if (bIsDuplicate)
            {
                strTempDescrip = strTempDescrip + "DUPLICATE";
            }
            objSmartFrame.Description = strTempDescrip;
        }
        /// <summary>
        /// Converts one qualifying frame's source into a file of the target format and re-points
        /// the frame at it. There are four cases: a link seen before gets a duplicate pointing at
        /// the earlier output; a link already in the target format is copied next to the output and
        /// the original frame is re-linked; any other link is opened, recursed into, saved as
        /// foreign and attached to a duplicate; an embed is extracted and then handled like one of
        /// the two link cases. The frame's origin and translation are reapplied afterwards, with
        /// the X scale converted into master units for AutoCAD targets. Any exception yields false
        /// after the background visibility is restored.
        /// </summary>
        public static bool ProcessEachSmartFrame(ref Application objApplication, ref SmartFrame2d objSmartFrame, ref string strNewName, ref ArrayList colLinkMonikers, ref ArrayList colLinksAlreadyProcessed, ref ArrayList colEmbedFilenames, ref string sForeignFileExt, ref string sSaveToFileNameNoPath, ref int lEmbedCounter, ref bool bIsAutoCAD, ref Document objDocument, ref Sheet objSheet, ref int nMasterUnits, ref int nestedDepth, ref SaveAsFilterType enuSaveToMode)
        {
            bool functionReturnValue = false;

            double dUnitScale = 0;
            bool bReplace = false;
            double dOriginX = 0;
            double dOriginY = 0;
            double dOffsetX = 0;
            double dOffsetY = 0;
            double dScaleX = 0;
            double dScaleY = 0;
            string strMoniker = null;
            int nIndex = 0;
            SmartFrame2d objDuplicate = null;
            string strFileName = null;
            string strOriginalFileName = null;
            Document objForeignDoc = null;
            int nDistanceUnit = 0;
            string strDirectoryName = null;
            string strLink = null;
            Document objLinkDoc = null;
            string strLinkName = null;
            bool bIsScaled = false;
            bool bIsDuplicate = false;
            string strDescrip = null;
            Sheet objSourceSheet = null;
            Section Section;
            bool bIsBrotherApp = false;
            string strBrotherName = null;
            string strFilterCounter = null;
            string strExtensionCounter = null;
            string strCounterValue = null;
            int nPathSlash = 0;
            bool bgModified = false;
            bool bIsBackGround = false;


            // A null frame is thrown inside this try, so the method's own catch turns it into a
            // false return rather than an exception for the caller.
            try
            {
                if ((objSmartFrame == null))
                {
                    throw new System.ArgumentNullException("MSaveAs.ProcessEachSmartFram: The argument for objSmartFrame is null and halted proper execution.");
                }

                // cache whether we are a brother app
                bIsBrotherApp = IsBrotherApp(ref objSmartFrame);

                // A frame qualifies if its type matches m_strObjectType or the foreign data
                // server, if it carries the detail-view attribute set, or if it belongs to a
                // brother application. Any other frame is left alone and still counts as success.
                if ((objSmartFrame.ObjectType != null))
                {
                    if (objSmartFrame.ObjectType.ToUpper() == m_strObjectType || objSmartFrame.ObjectType.ToUpper() == STR_ForeignDataServer || ((RadObjectEX)objSmartFrame).IsAttributeSetPresent(Constnts.STR__DetailView) || bIsBrotherApp)
                    {
                        // Update runs before the geometry is read. Origin and translation are
                        // captured before any source change, so a duplicate can later be put back
                        // at the same place and scale as the original.
                        objSmartFrame.Update();
                        dUnitScale = 1;
                        bReplace = false;
                        objSmartFrame.GetOrigin(out dOriginX, out dOriginY);
                        objSmartFrame.GetTranslation(out dOffsetX, out dOffsetY, out dScaleX, out dScaleY);
                        // The size mode is switched so that the frame follows the extents of its
                        // external file once the source changes.
                        objSmartFrame.Style.SizeMode = SizeModeConstants.igSizeToExternalFileExtents;
                        // strDirectoryName ends with a backslash here, and names built from it
                        // rely on that separator.
                        strDirectoryName = Path.GetDirectoryName(strNewName) + "\\";
                        if ((objSmartFrame.IsLink))
                        {
                            // Check if the link was already processed,	if so then add a duplicate
                            strLink = "";
                            strLink = objSmartFrame.LinkMoniker;
                            strMoniker = strLink;

                            // GetIndex matches the full moniker exactly and case-sensitively,
                            // including any "!" part. The same index is then read from
                            // colLinksAlreadyProcessed, so the two lists must always be appended
                            // together.
                            nIndex = GetIndex(ref colLinkMonikers, ref strMoniker);

                            if (nIndex >= 0)
                            {
                                // The original keeps its source and is only tagged; the duplicate
                                // is tagged DUPLICATE and switched to the file produced the first
                                // time this moniker was seen.
                                objDuplicate = (SmartFrame2d)((DrawingObjectBaseEx)objSmartFrame).Duplicate(0, 0);
                                // duplicate
                                bIsDuplicate = false;
                                strDescrip = ((DrawingObjectBase)objSmartFrame).Name(false);
                                AppendNameToSmartFrameDescription(ref objSmartFrame, ref strDescrip, ref bIsDuplicate);
                                bIsDuplicate = true;
                                AppendNameToSmartFrameDescription(ref objDuplicate, ref strDescrip, ref bIsDuplicate);
                                strFileName = (string)colLinksAlreadyProcessed[nIndex];
                                objDuplicate.ChangeSource(OLEInsertionTypeConstant.igOLELinked, strFileName, false);
                                bReplace = true;
                                strFileName = null;
                            }
                            else
                            {
                                // the link path may be relative to the master document,
                                // convert it to a full path if it is relative.
                                if ((strLink.Contains("!")))
                                {
                                    // Only the file part before "!" is tested and opened, while
                                    // strMoniker keeps the full moniker as the lookup key.
                                    strLink = strLink.Substring(0, strLink.IndexOf('!'));
                                }
                                // A link whose file does not exist is left unchanged. bReplace
                                // stays false, so for AutoCAD targets only the original's
                                // translation is reset below.
                                if ((File.Exists(strLink)))
                                {
                                    // The extension test compares the last three characters, so it
                                    // assumes three-letter extensions. Example: "C:\a\b.dgn" with
                                    // target "DGN" takes the copy branch.
                                    if ((strLink.Substring(strLink.Length - 3).ToUpper() == (sForeignFileExt.ToUpper())))
                                    {
                                        // Example: strDirectoryName "C:\out\", base "Plan",
                                        // counter 1 and extension "dgn" give
                                        // "C:\out\Plan-Linked1.DGN", which is then length-checked.
                                        strOriginalFileName = strDirectoryName + sSaveToFileNameNoPath + "-Linked" + lEmbedCounter.ToString() + "." + sForeignFileExt.ToUpper();
                                        strFilterCounter = "-Linked";
                                        strExtensionCounter = sForeignFileExt.ToUpper();
                                        strCounterValue = lEmbedCounter.ToString();
                                        // check names here and update accordingly
                                        strOriginalFileName = CheckFileNameLength(ref strOriginalFileName, ref sSaveToFileNameNoPath, ref strFilterCounter, ref strExtensionCounter, ref strCounterValue);
                                        // The counter is shared by links and embeds across the
                                        // whole recursion, so every generated "-Linked" or
                                        // "-Embed" name gets a distinct number.
                                        lEmbedCounter = (lEmbedCounter + 1);
                                        if ((File.Exists(strOriginalFileName)))
                                        {
                                            File.Delete(strOriginalFileName);
                                        }
                                        // The copy overwrites any existing file. In this branch
                                        // the original frame itself is re-linked and no duplicate
                                        // is made, so the translation code below touches the
                                        // original only for AutoCAD targets.
                                        File.Copy(strLink, strOriginalFileName, true);
                                        strFileName = strOriginalFileName;
                                        objSmartFrame.ChangeSource(OLEInsertionTypeConstant.igOLELinked, strFileName, false);
                                        // Both lists grow together, keeping the moniker and its
                                        // output file at the same index.
                                        colLinkMonikers.Add(strMoniker);
                                        colLinksAlreadyProcessed.Add(strFileName);
                                        strFileName = null;
                                    }
                                    else
                                    {
                                        // A link containing a backslash is opened as given; a bare
                                        // name is resolved against the folder of strNewName.
                                        if ((strLink.Contains("\\")))
                                        {

                                            // The recent-files setting is turned off only around
                                            // the open and then restored, so helper documents
                                            // never appear in the user's recent files.
                                            bool currentSetting = objApplication.DisplayDocumentFilesInRecentFiles;
                                            objApplication.DisplayDocumentFilesInRecentFiles = false;
                                            objLinkDoc = objApplication.Documents.Open(strLink, true);
                                            objApplication.DisplayDocumentFilesInRecentFiles = currentSetting;
                                        }
                                        else
                                        {
                                            strDirectoryName = strNewName;
                                            nPathSlash = 0;
                                            nPathSlash = strDirectoryName.LastIndexOf("\\");
                                            if ((nPathSlash > 0))
                                            {
                                                strDirectoryName = strNewName.Substring(0, nPathSlash + 1);
                                            }
                                            bool currentSetting2 = objApplication.DisplayDocumentFilesInRecentFiles;
                                            objApplication.DisplayDocumentFilesInRecentFiles = false;
                                            objLinkDoc = objApplication.Documents.Open(strDirectoryName + strLink, true);
                                            objApplication.DisplayDocumentFilesInRecentFiles = currentSetting2;
                                        }

                                        // Unit conversion applies only to AutoCAD targets; every
                                        // other target keeps dUnitScale at 1.
                                        nDistanceUnit = (short)objLinkDoc.DistanceUnit;
                                        if (bIsAutoCAD)
                                        {
                                            dUnitScale = GetUnitScale(ref nMasterUnits, ref nDistanceUnit, ref bIsScaled);
                                        }

                                        // Lets queued window messages run between opening the
                                        // document and the long nested processing that follows.
                                        System.Windows.Forms.Application.DoEvents();

                                        // The output name is made by replacing the last three
                                        // characters of the link path. Nested documents for DXF
                                        // targets are still named with "dwg". Example:
                                        // "C:\a\b.abc" with target "dgn" becomes "C:\a\b.dgn".
                                        if (sForeignFileExt.ToUpper() != "DXF")
                                        {
                                            strLinkName = strLink.Substring(0, strLink.Length - 3) + sForeignFileExt;
                                        }
                                        else
                                        {
                                            strLinkName = strLink.Substring(0, strLink.Length - 3) + "dwg";
                                        }

                                        objApplication.StatusBar = objResource.GetString(1009) + strLinkName;
                                        // If the link's folder differs from the output folder, the
                                        // file name is moved into the output folder. Example:
                                        // strNewName "C:\out\Plan.dgn" and strLinkName
                                        // "D:\src\part.dgn" give folders "C:\out" and "D:\src", so
                                        // the name becomes "C:\out\part.dgn".
                                        strDirectoryName = strNewName;
                                        nPathSlash = 0;
                                        nPathSlash = strDirectoryName.LastIndexOf("\\");
                                        if ((nPathSlash > 0))
                                        {
                                            strDirectoryName = strNewName.Substring(0, nPathSlash);
                                        }
                                        strFileName = strLinkName;
                                        nPathSlash = 0;
                                        nPathSlash = strFileName.LastIndexOf("\\");
                                        if ((nPathSlash > 0))
                                        {
                                            strFileName = strLinkName.Substring(0, nPathSlash);
                                        }
                                        if ((strDirectoryName != strFileName))
                                        {
                                            strLinkName = strDirectoryName + strLinkName.Substring(nPathSlash);
                                        }

                                        // Files written while recursing into this document are
                                        // named after the linked file rather than after the
                                        // master; the master's base name is used when the moniker
                                        // yields nothing.
                                        strBrotherName = "";
                                        strBrotherName = objSmartFrame.LinkMoniker;
                                        strBrotherName = GetFileNameNoPath(ref strBrotherName);

                                        if (string.IsNullOrWhiteSpace(strBrotherName))
                                        {
                                            strBrotherName = sSaveToFileNameNoPath;
                                        }

                                        // RECURSIVE CALL
                                        int newDepth = nestedDepth + 1;
                                        // The recursion re-points the nested document's own frames
                                        // before it is saved, so the saved foreign file already
                                        // refers to converted nested files.
                                        ProcessNestedDocument(ref objApplication, ref objLinkDoc, ref sForeignFileExt, ref bIsAutoCAD, ref strLinkName, ref strBrotherName, ref colLinkMonikers, ref colLinksAlreadyProcessed, ref colEmbedFilenames, ref lEmbedCounter, ref newDepth, ref enuSaveToMode);


                                        // Line patterns are scaled by the frame's X scale as
                                        // captured, before dUnitScale is applied to it.
                                        ScaleLinearPatterns(ref objApplication, ref objLinkDoc, ref dScaleX, ref bIsAutoCAD);

                                        objSourceSheet = objLinkDoc.ActiveSheet;
                                        // The background is hidden only for the duration of the
                                        // save and then shown again. The catch at the end restores
                                        // it if the save throws.
                                        bgModified = ModifyBgSheetVisibilty(ref objSourceSheet);
                                        objLinkDoc.SaveAsEx(strLinkName, enuSaveToMode);
                                        if (bgModified)
                                        {
                                            objSourceSheet.BackgroundVisible = true;
                                        }
                                        objSourceSheet = null;
                                        //
                                        objLinkDoc.Close(false);
                                        objLinkDoc = null;

                                        // dupcopy objects for replacement
                                        objDuplicate = (SmartFrame2d)((DrawingObjectBaseEx)objSmartFrame).Duplicate(0, 0);    // duplicate
                                        bIsDuplicate = false;
                                        strDescrip = ((DrawingObjectBase)objSmartFrame).Name(false);
                                        AppendNameToSmartFrameDescription(ref objSmartFrame, ref strDescrip, ref bIsDuplicate);
                                        bIsDuplicate = true;
                                        AppendNameToSmartFrameDescription(ref objDuplicate, ref strDescrip, ref bIsDuplicate);

                                        objDuplicate.ChangeSource(OLEInsertionTypeConstant.igOLELinked, strLinkName, false);
                                        bReplace = true;
                                        // Recorded under the original moniker, so later frames
                                        // linking the same file take the duplicate branch above.
                                        colLinkMonikers.Add(strMoniker);
                                        colLinksAlreadyProcessed.Add(strLinkName);
                                        strLinkName = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Embed names carry no extension, for example "C:\out\Plan-Embed2".
                            // CreateDocumentFromEmbed writes the file and returns the name it
                            // actually used through strFileName.
                            strOriginalFileName = strDirectoryName + sSaveToFileNameNoPath + "-Embed" + lEmbedCounter.ToString();
                            strFilterCounter = "-Embed";
                            strExtensionCounter = sForeignFileExt.ToUpper();
                            strCounterValue = lEmbedCounter.ToString();
                            // check names here and update accordingly
                            strOriginalFileName = CheckFileNameLength(ref strOriginalFileName, ref sSaveToFileNameNoPath, ref strFilterCounter, ref strExtensionCounter, ref strCounterValue);
                            // The counter advances even if extraction later yields no file, so
                            // numbers can skip.
                            lEmbedCounter = (lEmbedCounter + 1);

                            if ((File.Exists(strOriginalFileName)))
                            {
                                File.Delete(strOriginalFileName);
                            }

                            bool currentSetting3 = objApplication.DisplayDocumentFilesInRecentFiles;
                            objApplication.DisplayDocumentFilesInRecentFiles = false;
                            objSmartFrame.CreateDocumentFromEmbed(strOriginalFileName, out strFileName, true);
                            objApplication.DisplayDocumentFilesInRecentFiles = currentSetting3;

                            // An empty returned name means nothing was extracted, and the frame is
                            // left as it is.
                            if (!string.IsNullOrWhiteSpace(strFileName))
                            {
                                // An embed already in the target format is simply re-linked, with
                                // no duplicate and no further conversion.
                                if ((strFileName.Substring(strFileName.Length - 3).ToUpper() == sForeignFileExt.ToUpper()))
                                {
                                    // replace with external link
                                    objSmartFrame.ChangeSource(OLEInsertionTypeConstant.igOLELinked, strFileName, false);
                                    bReplace = true;
                                    // add monikers to ArrayList
                                    colLinkMonikers.Add(strOriginalFileName);
                                    // The proposed embed name is used as the lookup key, paired
                                    // with the actual extracted file at the same index.
                                    colLinksAlreadyProcessed.Add(strFileName);
                                    strFileName = null;
                                }
                                else
                                {

                                    bool currentSetting4 = objApplication.DisplayDocumentFilesInRecentFiles;
                                    objApplication.DisplayDocumentFilesInRecentFiles = false;
                                    // strOriginalFileName now holds the extracted file, which is
                                    // later queued for deletion; strFileName becomes the output
                                    // name formed by swapping the last three characters.
                                    objForeignDoc = objApplication.Documents.Open(strFileName, true);
                                    objApplication.DisplayDocumentFilesInRecentFiles = currentSetting4;
                                    strOriginalFileName = strFileName;
                                    strFileName = strFileName.Substring(0, strFileName.Length - 3);
                                    nDistanceUnit = (short)objForeignDoc.DistanceUnit;
                                    if (bIsAutoCAD)
                                    {
                                        dUnitScale = GetUnitScale(ref nMasterUnits, ref nDistanceUnit, ref bIsScaled);
                                    }

                                    System.Windows.Forms.Application.DoEvents();

                                    if (sForeignFileExt.ToUpper() != "DXF")
                                    {
                                        strFileName = strFileName + sForeignFileExt;
                                        // "C:\TEMP\1996-03-01_10-58-13.dgn"
                                    }
                                    else
                                    {
                                        strFileName = strFileName + "dwg";
                                        // ( "C:\TEMP\1996-03-01_10-58-13.dgn" ) => "C:\TEMP\1996-03-01_10-58-13.dwg"
                                    }
                                    // REF to self recursive call
                                    int newDepth = nestedDepth + 1;
                                    // Nested documents keep the master's base name for their
                                    // generated files, unlike links, which use their own file
                                    // name.
                                    ProcessNestedDocument(ref objApplication, ref objForeignDoc, ref sForeignFileExt, ref bIsAutoCAD, ref strFileName, ref sSaveToFileNameNoPath, ref colLinkMonikers, ref colLinksAlreadyProcessed, ref colEmbedFilenames, ref lEmbedCounter, ref newDepth, ref enuSaveToMode);

                                    //  May not need this delete
                                    if ((File.Exists(strFileName)))
                                    {
                                        File.Delete(strFileName);
                                    }

                                    objApplication.StatusBar = objResource.GetString(1009) + strFileName;

                                    ScaleLinearPatterns(ref objApplication, ref objForeignDoc, ref dScaleX, ref bIsAutoCAD);

                                    objSourceSheet = objForeignDoc.ActiveSheet;
                                    bgModified = ModifyBgSheetVisibilty(ref objSourceSheet);
                                    // The background flag is reset on objSourceSheet before the
                                    // document is closed, so that reset acts on an open document.
                                    objForeignDoc.SaveAsEx(strFileName, enuSaveToMode);
                                    if (bgModified)
                                    {
                                        objSourceSheet.BackgroundVisible = true;
                                    }
                                    objSourceSheet = null;
                                    objForeignDoc.Close(false);    // always close here, do not do a force close
                                    objForeignDoc = null;

                                    // dupcopy objects for replacement
                                    objDuplicate = (SmartFrame2d)((DrawingObjectBaseEx)objSmartFrame).Duplicate(0, 0);    // duplicate
                                    strDescrip = ((DrawingObjectBase)objSmartFrame).Name(false);
                                    bIsDuplicate = false;
                                    AppendNameToSmartFrameDescription(ref objSmartFrame, ref strDescrip, ref bIsDuplicate);
                                    bIsDuplicate = true;
                                    AppendNameToSmartFrameDescription(ref objDuplicate, ref strDescrip, ref bIsDuplicate);

                                    // DGN and AutoCAD targets link the duplicate to the saved
                                    // file. For other targets the duplicate takes the saved file
                                    // with the plain-file insertion type, and that file is queued
                                    // for deletion at the end, so the frame must not depend on it
                                    // remaining on disk.
                                    if (sForeignFileExt.ToUpper() == "DGN" | bIsAutoCAD)
                                    {
                                        objDuplicate.ChangeSource(OLEInsertionTypeConstant.igOLELinked, strFileName, false);

                                    }
                                    else
                                    {
                                        objDuplicate.ChangeSource(OLEInsertionTypeConstant.igOLEEmbedded, strFileName, false);
                                        colEmbedFilenames.Add(strFileName);
                                    }
                                    bReplace = true;
                                    // The extracted file is kept only when both it and the target
                                    // are DGN; in every other case it is queued for deletion with
                                    // the rest.
                                    if ((sForeignFileExt.ToUpper() == "DGN" & strOriginalFileName.Substring(strOriginalFileName.Length - 3).ToUpper() == "DGN"))
                                    {
                                        // don't erase a product native filetype
                                    }
                                    else
                                    {
                                        colEmbedFilenames.Add(strOriginalFileName);
                                    }

                                }
                            }
                        }

                        // Converts the X scale into master units. Example: master in inches,
                        // nested document in millimetres, scale 1 gives 1 x 0.03937007874015748 =
                        // 0.0394. dScaleY is not converted.
                        dScaleX = (dScaleX * dUnitScale);

                        // The duplicate gets the captured translation and origin when one was
                        // made. Otherwise the original is reset, but only for AutoCAD targets,
                        // where the unit scale may have changed.
                        if (bReplace && ((Object)objDuplicate != null))
                        {
                            objDuplicate.SetTranslation(dOffsetX, dOffsetY, dScaleX, dScaleY);
                            objDuplicate.SetOrigin(dOriginX, dOriginY);
                        }
                        else if (bIsAutoCAD)
                        {
                            objSmartFrame.SetTranslation(dOffsetX, dOffsetY, dScaleX, dScaleY);
                            objSmartFrame.SetOrigin(dOriginX, dOriginY);
                        }

                        if (bReplace && ((Object)objDuplicate != null))
                        {
                            // The window is repainted only when the frame's sheet belongs to a
                            // background section.
                            Section = objSheet.Section;
                            objDocument.Sheets.GetBackgroundFlag(Section.Name, ref bIsBackGround);
                            if ((bIsBackGround))
                            {
                                objApplication.ActiveWindow.Repaint();
                            }
                            Section = null;
                        }
                        objDuplicate = null;

                    }
                }
                objDuplicate = null;
                objLinkDoc = null;
                objForeignDoc = null;

                functionReturnValue = true;
                return functionReturnValue;
            }
            catch (Exception)
            {
                // The background is restored only if it was hidden and a source sheet was still
                // referenced when the exception occurred.
                if (bgModified && ((Object)objSourceSheet != null))
                {
                    objSourceSheet.BackgroundVisible = true;
                }
                try
                {
                    if ((Object)objLinkDoc != null)
                    {
                        objLinkDoc.Close(false);
                    }
                    if ((Object)objForeignDoc != null)
                    {
                        colEmbedFilenames.Add(strOriginalFileName);
                        objForeignDoc.Close(false);
                    }
                }
                catch (Exception)
                {
                }
                functionReturnValue = false;
                return functionReturnValue;
            }
        }
        /// <summary>
        /// Top-level walk over the master copy's active sheet and its background. It starts fresh
        /// lists and an embed counter of 1, processes every frame at depth 1, and then deletes
        /// every queued intermediate file, last first. The result is a boxed true, or false after
        /// the same deletion when anything throws.
        /// </summary>
        public static object SaveForeignAttachmentsLinksEmbeds(ref Application objApplication, ref Document objDocument, ref string sSaveToFileName, ref string sForeignFileExt, ref bool bIsAutoCAD, ref string strNewName, ref string sSaveToFileNameNoPath, ref SaveAsFilterType enuSaveToMode)
        {
            object functionReturnValue = null;
            int nMasterUnits = 0;
            int lEmbedCounter = 1;
            ArrayList colLinksAlreadyProcessed = new ArrayList();
            System.Collections.ArrayList colEmbedFilenames = new System.Collections.ArrayList();
            System.Collections.ArrayList colLinkMonikers = new System.Collections.ArrayList();
            Sheet objSheet;
            SmartFrames2d objSmartFrames;
            SmartFrame2d objSmartFrame;
            int i = 0;
            int j = 0;
            int nSheetIndex = 0;
            int nCount = 0;
            try
            {
                for (nSheetIndex = 1; nSheetIndex <= 2; nSheetIndex++)
                {
                    objSheet = objDocument.ActiveSheet;
                    if (nSheetIndex != 1)
                    {
                        if (object.ReferenceEquals(objSheet.Background, null))
                        {
                            break;
                        }
                        objSheet = objSheet.Background;
                    }
                    // Master units are read before the frames, and every nested unit conversion
                    // uses them.
                    nMasterUnits = (int)objDocument.DistanceUnit;
                    objSmartFrames = objSheet.SmartFrames2d;
                    nCount = objSmartFrames.Count;

                    // rewrite it if it exists
                    DeleteSavingMasterDocKey();

                    // The saving flag is cleared before each sheet's frames are processed, so it
                    // is never set during this walk; SaveForeignAttachments sets it only after
                    // this method returns.
                    for (j = 0; j <= (nCount - 1); j++)
                    {
                        // feedback code here
                        if ((m_objDialogBarControl != null))
                        {
                            // The position shown is zero-based, so the first frame reports 0 of
                            // nCount.
                            m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1021) + j + objResource.GetString(1022) + nCount);
                        }
                        //
                        objSmartFrame = objSmartFrames[j];
                        // Depth is reset to 1 on every iteration because it is passed by ref.
                        i = 1;
                        ProcessEachSmartFrame(ref objApplication, ref objSmartFrame, ref strNewName, ref colLinkMonikers, ref colLinksAlreadyProcessed, ref colEmbedFilenames, ref sForeignFileExt, ref sSaveToFileNameNoPath, ref lEmbedCounter, ref bIsAutoCAD, ref objDocument, ref objSheet, ref nMasterUnits, ref i, ref enuSaveToMode);

                        objSmartFrame = null;
                    }
                }
                objSmartFrame = null;
                objSmartFrames = null;
                objSheet = null;
                colLinksAlreadyProcessed = null;
                colLinkMonikers = null;

                // File.Delete does not throw for a missing file, so a name queued twice or already
                // gone is harmless.
                for (j = (colEmbedFilenames.Count - 1); j >= 0; j += -1)
                {
                    File.Delete((string)colEmbedFilenames[j]);
                }
                colEmbedFilenames = null;
                functionReturnValue = true;
            }
            catch (Exception)
            {
                functionReturnValue = false;

                for (j = (colEmbedFilenames.Count - 1); j >= 0; j += -1)
                {
                    File.Delete((string)colEmbedFilenames[j]);
                }
                colEmbedFilenames = null;
                colLinksAlreadyProcessed = null;
                colLinkMonikers = null;

                // unwind errors here
                objSmartFrame = null;
                objSmartFrames = null;
                objSheet = null;
                colLinksAlreadyProcessed = null;
                colLinkMonikers = null;
                return functionReturnValue;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Entry point for a foreign save. It copies the active document to a temporary file with
        /// the original extension, opens that copy and does all the work there, leaving the user's
        /// document unchanged. It optionally clones detail views, converts links and embeds, and
        /// then saves the copy under the chosen name with the registry saving flag raised.
        /// Afterwards it closes the copy, deletes the detail and temporary files and reactivates
        /// the original document.
        /// </summary>
        public static bool SaveForeignAttachments(ref Application objApplication, string sSaveToFileName, ref string sForeignFileExt, string strNewName, ref SaveAsFilterType enuSaveToMode)
        {
            bool functionReturnValue = false;

            bool bIsAutoCAD = false;
            Document objDocument = null;
            Sheet objSheet = null;
            Sheet objDestSheet = null;
            SmartFrames2d objSmartFrames = null;
            SmartFrame2d objSmartFrame = null;
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel objSmartLabel = null;
            RADObject objRADObject = null;
            string strOriginalFile = null;
            string sSaveToFileNameNoPath = null;
            string sOriginalExt = null;
            string sNewDGNName = null;
            string sTempDGNName = null;
            string strTempDGNName = null;
            ArrayList tempFileNames = new System.Collections.ArrayList();
            string strSheetName = null;
            SmartFrame2dStyle objStyle = null;
            int i = 0;
            int j = 0;
            int nSheetIndex = 0;
            int detailCount = 0;

            double dOriginX = 0;
            double dOriginY = 0;
            double dOffsetX = 0;
            double dOffsetY = 0;
            double dScaleX = 0;
            double dScaleY = 0;
            double dTop = 0;
            double dBottom = 0;
            double dLeft = 0;
            double dRight = 0;
            double dStartX = 0;
            double dStartY = 0;
            double dEndX = 0;
            double dEndY = 0;
            double dVisibleMinX = 0;
            double dVisibleMaxX = 0;
            double dVisibleMinY = 0;
            double dVisibleMaxY = 0;

            SmartFrame2d objDuplicate = null;
            SmartFrame2d objSrcDuplicate = null;
            Boundary2d objBoundary = null;
            DrawingObjectBase objWatch = null;
            DependencyObjects objWatches = null;
            Document objDetDoc = null;
            bool bDetailEnvelopeFound = false;


            try
            {
                // DWG and DXF both count as AutoCAD targets. That turns on unit conversion and
                // hatch spacing scaling and turns off detail-view cloning.
                if ((sForeignFileExt.ToUpper() == "DWG") | (sForeignFileExt.ToUpper() == "DXF"))
                {
                    bIsAutoCAD = true;
                }
                else
                {
                    bIsAutoCAD = false;
                }

                objDocument = objApplication.ActiveDocument;
                strOriginalFile = objDocument.FullName;

                // Only the last three characters are dropped, so the dot stays. Example:
                // "C:\out\Plan.dwg" gives "C:\out\Plan.", and the extension is appended at the
                // final save.
                sNewDGNName = sSaveToFileName.Substring(0, sSaveToFileName.Length - 3);

                // A saved document supplies its own last three characters as the extension; an
                // unsaved one falls back to m_strDocExtension.
                if ((objDocument.Name.Contains(".")))
                {
                    sOriginalExt = objDocument.Name.Substring(objDocument.Name.Length - 3);
                }
                else
                {
                    sOriginalExt = m_strDocExtension.Substring(m_strDocExtension.Length - 3);
                }

                sSaveToFileNameNoPath = Path.GetFileNameWithoutExtension(sSaveToFileName);

                // GetTempFileName creates a unique .tmp file; its last three characters are
                // replaced with the original extension. Example: "C:\Temp\tmp1A2.tmp" becomes
                // "C:\Temp\tmp1A2.abc".
                sTempDGNName = Path.GetTempFileName();
                File.Delete(sTempDGNName);
                sTempDGNName = sTempDGNName.Substring(0, sTempDGNName.Length - 3);
                sTempDGNName = sTempDGNName + sOriginalExt;

                if ((File.Exists(sTempDGNName)))
                {
                    File.Delete(sTempDGNName);
                }

                // SaveCopyAs writes the copy without changing the user's open document, and every
                // edit that follows is made only in the copy.
                objDocument.SaveCopyAs(sTempDGNName, null, true);

                objDocument = null;



                bool currentSetting = objApplication.DisplayDocumentFilesInRecentFiles;
                objApplication.DisplayDocumentFilesInRecentFiles = false;
                objDocument = m_objRADApp.Documents.Open(sTempDGNName, true);
                objApplication.DisplayDocumentFilesInRecentFiles = currentSetting;

                // The path is re-read from the opened document, so later comparisons with FullName
                // use the application's own form of it.
                sTempDGNName = objDocument.FullName;

                if ((m_objDialogBarControl != null))
                {
                    m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1020));
                }

                // for each DetailEnvelope found, create a duplicate
                // detail view image.
                if ((m_bProcessDetailViews & !bIsAutoCAD))
                {

                    // First pass: for each detail-envelope label, the first non-group smart frame
                    // among its watches is found. Its sheet is activated and a full copy of the
                    // document is saved as the next free "-Detail" file, so each detail file opens
                    // on that frame's sheet.
                    detailCount = 1;

                    objWatches = objApplication.ActiveDocument.ActiveSheet.TagDependencyObjects("{D69F42DF-7717-11D1-9790-08003655F302}");

                    if ((objWatches != null))
                    {
                        for (i = 0; i < objWatches.Count; i++)
                        {
                            objSmartFrame = null;
                            objWatch = null;
                            objSmartLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objWatches[i];
                            // A label must carry the detail-envelope attribute set and have at
                            // least one watch; groups are skipped and only the first smart frame
                            // is used.
                            if (objSmartLabel.IsAttributeSetPresent(Constnts.STR__DetailEnvelope) & objSmartLabel.WatchCount > 0)
                            {
                                for (j = 0; j < objSmartLabel.WatchCount; j++)
                                {
                                    objWatch = (DrawingObjectBase)objSmartLabel.GetWatch(j);
                                    if (objWatch.Type != ObjectType.igGroup)
                                    {
                                        if (objWatch.Type == ObjectType.igSmartFrame2d)
                                        {
                                            objSmartFrame = (SmartFrame2d)objWatch;
                                            break;
                                        }
                                    }
                                }
                                objWatch = null;

                                if (objSmartFrame != null)
                                {
                                    objSheet = objDocument.ActiveSheet;
                                    strSheetName = ((Sheet)((RADObject)objSmartFrame).Parent).Name;
                                    for (nSheetIndex = 0; nSheetIndex < objDocument.Sheets.Count; nSheetIndex++)
                                    {
                                        objDestSheet = objDocument.Sheets[nSheetIndex];
                                        if (objDestSheet.Name == strSheetName)
                                        {
                                            objDestSheet.Activate();
                                            break;
                                        }
                                    }

                                    // Tries "-Detail1", "-Detail2" and so on until no file of that
                                    // name exists. Example: with "Plan-Detail1.abc" present,
                                    // "Plan-Detail2.abc" is used. The names carry no folder, so
                                    // they resolve against the current working directory.
                                    do
                                    {
                                        strTempDGNName = sSaveToFileNameNoPath + "-Detail" + detailCount + "." + sOriginalExt;
                                        detailCount = detailCount + 1;
                                    } while (!(!File.Exists(strTempDGNName)));
                                    objDocument.SaveCopyAs(strTempDGNName, null, true);
                                    // tempFileNames keeps the detail files in the order they were
                                    // made; the second pass reads them by position.
                                    tempFileNames.Add(strTempDGNName);
                                    //
                                    objSheet.Activate();
                                }

                            }
                        }
                    }

                    //
                    objSmartFrame = null;
                    // The second pass re-walks the same labels in the same order. A duplicate is
                    // created only for frames that also carry the detail-view attribute, and
                    // detailCount advances for every frame saved in the first pass, so
                    // tempFileNames[detailCount - 1] stays aligned.
                    objWatch = null;
                    objDestSheet = null;
                    objSheet = null;
                    objSmartFrame = null;
                    sTempDGNName = objDocument.FullName;
                    //
                    // make sure we are working on the original
                    objDetDoc = objApplication.ActiveDocument;
                    // The first pass may have changed the active document, so the copy is
                    // reactivated before frames are added to its active sheet.
                    if (objDetDoc.Name != objDocument.Name)
                    {
                        objDocument.Activate();
                    }
                    //
                    detailCount = 1;
                    // Every new detail frame is added to this one collection, the active sheet's
                    // frames, captured once.
                    objSmartFrames = objApplication.ActiveDocument.ActiveSheet.SmartFrames2d;
                    //

                    if ((objWatches != null))
                    {
                        for (i = 0; i < objWatches.Count; i++)
                        {
                            objSmartFrame = null;
                            objWatch = null;
                            objSmartLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objWatches[i];
                            if (objSmartLabel.IsAttributeSetPresent(Constnts.STR__DetailEnvelope) & objSmartLabel.WatchCount > 0)
                            {
                                for (j = 0; j < objSmartLabel.WatchCount; j++)
                                {
                                    objWatch = (DrawingObjectBase)objSmartLabel.GetWatch(j);
                                    if (objWatch.Type != ObjectType.igGroup)
                                    {
                                        if (objWatch.Type == ObjectType.igSmartFrame2d)
                                        {
                                            objSmartFrame = (SmartFrame2d)objWatch;
                                            break;
                                        }
                                    }
                                }
                                objWatch = null;

                                if (objSmartFrame != null && !((RadObjectEX)objSmartFrame).IsAttributeSetPresent(Constnts.STR__DetailView))
                                {
                                    detailCount = detailCount + 1;
                                }
                                if (objSmartFrame != null && ((RadObjectEX)objSmartFrame).IsAttributeSetPresent(Constnts.STR__DetailView))
                                {

                                    if ((m_objDialogBarControl != null))
                                    {
                                        m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1020) + detailCount);
                                    }

                                    // dupcopy objects for replacement
                                    objStyle = objSmartFrame.Style;
                                    // synchronize style
                                    ((DrawingObjectBase)objSmartFrame).Range(out dStartX, out dEndX, out dStartY, out dEndY);
                                    // Range, origin, translation, clipping boundary and crops are
                                    // captured from the source frame before the replacement is
                                    // built, so the replacement can take the same geometry.
                                    objSmartFrame.GetOrigin(out dOriginX, out dOriginY);
                                    objSmartFrame.GetTranslation(out dOffsetX, out dOffsetY, out dScaleX, out dScaleY);
                                    if ((objSmartFrame.ShapeOption == FrameShapeConstants.igBoundaryFrame))
                                    {
                                        objSmartFrame.GetClippingBoundary(out objBoundary);
                                    }

                                    dTop = objSmartFrame.CropTop;
                                    dBottom = objSmartFrame.CropBottom;
                                    dRight = objSmartFrame.CropRight;
                                    dLeft = objSmartFrame.CropLeft;
                                    objSheet = objApplication.ActiveDocument.ActiveSheet;
                                    // Ensures a "DetailViewData" layer exists without changing the
                                    // active layer; the returned layer is not used here.
                                    GetDetailViewDataLayer(ref objSheet);
                                    // The new frame covers the source's range and is later
                                    // re-linked to its own detail file.
                                    objDuplicate = objSmartFrames.AddBy2PointsEx("DetailViewStyle", dStartX, dEndX, dStartY, dEndY, true, strTempDGNName, null);
                                    // copy all properties and watches to create the new detail view.
                                    objDuplicate.Style = objStyle;
                                    objStyle = null;
                                    objDuplicate.ChangeCrop(dTop, dBottom, dLeft, dRight);
                                    objSheet = objApplication.ActiveDocument.ActiveSheet;
                                    // Layers hidden on the sheet are hidden inside the new frame
                                    // too.
                                    ManageLayerDisplay(ref objDuplicate, ref objSheet);

                                    // Visual properties, the detail-view attribute set, the link
                                    // to this frame's detail file, scale, translation, crop and
                                    // clipping are copied onto the new frame, and its
                                    // "DetailViewData" layer is hidden. The source then loses the
                                    // detail-view attribute, so ProcessEachSmartFrame no longer
                                    // selects it by that attribute alone.
                                    if ((objDuplicate != null))
                                    {
                                        objSrcDuplicate = objSmartFrame;
                                        // get only the layer display that needs to presevernced
                                        objSrcDuplicate.GetLayerDisplay("DetailViewData", out bDetailEnvelopeFound);
                                        ((DrawingObjectBase)objSrcDuplicate).Range(out dVisibleMinX, out dVisibleMaxX, out dVisibleMinY, out dVisibleMaxY);
                                        objDuplicate.BorderVisible = objSrcDuplicate.BorderVisible;
                                        objDuplicate.BorderColor = objSrcDuplicate.BorderColor;
                                        objDuplicate.BorderWidth = objSrcDuplicate.BorderWidth;
                                        objDuplicate.ContentsVisible = objSrcDuplicate.ContentsVisible;
                                        objDuplicate.ShapeOption = objSrcDuplicate.ShapeOption;
                                        objDuplicate.UsePhotographicStyleScale = objSrcDuplicate.UsePhotographicStyleScale;
                                        ((RadObjectEX)objDuplicate).AttributeSets.Add(Constnts.STR__DetailView);
                                        objDuplicate.CreateLink(tempFileNames[detailCount - 1].ToString(), null);
                                        objDuplicate.SetOrigin(dOriginX, dOriginY);
                                        objDuplicate.ScaleFactor = objSrcDuplicate.ScaleFactor;
                                        objDuplicate.SetTranslation(dOffsetX, dOffsetY, dScaleX, dScaleY);
                                        objDuplicate.ChangeCrop(dTop, dBottom, dLeft, dRight);
                                        if ((objBoundary != null))
                                        {
                                            objDuplicate.SetClippingBoundary(objBoundary);
                                        }
                                        objDuplicate.SetLayerDisplay("DetailViewData", false);

                                        objDuplicate.GetOrigin(out dOriginX, out dOriginY);
                                        objDuplicate.GetLayerDisplay("DetailViewData", out bDetailEnvelopeFound);
                                        ((DrawingObjectBase)objDuplicate).Range(out dVisibleMinX, out dVisibleMaxX, out dVisibleMinY, out dVisibleMaxY);
                                        objDuplicate.Update();
                                        // The counter advances here when a replacement is made,
                                        // and above for frames without the attribute, which keeps
                                        // it in step with the positions in tempFileNames.
                                        detailCount = detailCount + 1;
                                    }
                                    ((RadObjectEX)objSmartFrame).AttributeSets.Remove(Constnts.STR__DetailView);
                                }

                            }
                        }
                    }
                    objSmartFrames = null;
                    objSmartFrame = null;
                    objWatch = null;
                    objSmartLabel = null;
                    objDuplicate = null;
                    objBoundary = null;
                    //
                    // delete watches in reverse order, resolves collisions between nested
                    // DetailEnvelopes
                    if ((objWatches != null))
                    {
                        // Watches are cleared and member objects removed from the end, so that
                        // each removal does not shift an index still to be visited; only then is
                        // the label itself deleted.
                        for (i = (objWatches.Count - 1); i >= 0; i += -1)
                        {
                            objSmartLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objWatches[i];
                            if (objSmartLabel.IsAttributeSetPresent(Constnts.STR__DetailEnvelope))
                            {
                                for (j = (objSmartLabel.WatchCount - 1); j >= 0; j += -1)
                                {
                                    objSmartLabel.SetWatch(j, null);
                                }
                                for (j = (objSmartLabel.DrawingObjects.Count - 1); j >= 0; j += -1)
                                {
                                    objWatch = objSmartLabel.DrawingObjects[j];
                                    objSmartLabel.RemoveDrawingObject(objWatch);
                                }
                                objSmartLabel.Delete();
                                objSmartLabel = null;
                            }
                        }
                    }
                    objWatches = null;

                }
                //
                // Save all attachments as Normal for DGNs
                SaveForeignAttachmentsLinksEmbeds(ref objApplication, ref objDocument, ref sSaveToFileName, ref sForeignFileExt, ref bIsAutoCAD, ref strNewName, ref sSaveToFileNameNoPath, ref enuSaveToMode);



                // The copy's links and embeds have already been converted at this point. The
                // saving flag is raised only for the final save and is cleared again on both the
                // success and the failure path.
                SetSavingMasterDocKey();
                CRegistryUtilities.GetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\Pelrenor\\Applications\\" + m_objRADApp.ProgID, "SavingMasterDoc");

                objSmartFrame = null;
                objWatch = null;
                objSheet = null;
                objSmartFrames = null;
                objSmartFrame = null;
                objSmartLabel = null;
                objBoundary = null;
                objRADObject = null;
                objWatches = null;
                objStyle = null;

                // sNewDGNName still ends with the dot, so appending the extension gives the full
                // output name.
                objApplication.StatusBar = objResource.GetString(1009) + sNewDGNName + sForeignFileExt;


                try
                {
                    // If the final save fails, the copy is closed before the exception is
                    // rethrown.
                    objDocument.SaveAsEx(sNewDGNName + sForeignFileExt, enuSaveToMode);
                }
                catch (Exception ex)
                {
                    objDocument.Close(false);    // close on error
                    if (objApplication.ActiveDocument.FullName == sTempDGNName)
                    {
                        objApplication.ActiveDocument.Close(false);    // close on error
                    }

                    throw ex;
                }


                try
                {
                    // Close discarding changes and reopen the original
                    DeleteSavingMasterDocKey();


                    // The saving flag is cleared just before this close, and the copy is closed
                    // before its detail and temporary files are deleted.
                    objDocument.Close(true);

                    objDocument = null;

                    for (i = (tempFileNames.Count - 1); i >= 0; i += -1)
                    {
                        File.Delete(tempFileNames[i].ToString());
                    }
                    tempFileNames = null;

                    // Only a saved original has a path containing a dot, so only then can it be
                    // found among the open documents and reactivated.
                    if ((strOriginalFile.Contains(".")))
                    {
                        foreach (Document doc in objApplication.Documents)
                        {
                            if (doc.FullName == strOriginalFile)
                            {
                                doc.Activate();
                                break;
                            }
                        }
                    }

                    if ((File.Exists(sTempDGNName)))
                    {
                        File.Delete(sTempDGNName);
                    }


                    functionReturnValue = true;
                    return functionReturnValue;


                }
                catch
                {
                    // The cleanup here mirrors the success path, but the active document is closed
                    // only if it is the temporary copy, so the user's original is never closed.
                    functionReturnValue = false;

                    DeleteSavingMasterDocKey();


                    if ((tempFileNames != null))
                    {
                        for (i = (tempFileNames.Count - 1); i >= 0; i += -1)
                        {
                            File.Delete(tempFileNames[i].ToString());
                        }
                    }

                    if (objApplication.ActiveDocument.FullName == sTempDGNName)
                    {
                        objApplication.ActiveDocument.Close(false);    // close on error

                        if ((strOriginalFile.Contains(".")))
                        {
                            foreach (Document doc in objApplication.Documents)
                            {
                                if (doc.FullName == strOriginalFile)
                                {
                                    doc.Activate();
                                    break;
                                }
                            }
                        }

                        if ((File.Exists(sTempDGNName)))
                        {
                            File.Delete(sTempDGNName);
                        }

                    }

                }
            }
            catch
            {
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Returns the sheet's "DetailViewData" layer, creating it when no layer has that name. The
        /// layer index runs from 1 to Count. The layer that was active on entry is reactivated
        /// afterwards, so the caller finds the same active layer whether or not one was added.
        /// </summary>
        private static Layer GetDetailViewDataLayer(ref Sheet objSourceSheet)
        {
            Layer functionReturnValue = null;
            Layer objNewLayer = null;
            Layer objActiveLayer = null;
            Layers objLayers = null;
            int i = 0;


            objLayers = objSourceSheet.Layers;

            // Get active layer here and reset it back
            objActiveLayer = objLayers.ActiveLayer;

            // Look for a Layer named "DetailViewData"
            objNewLayer = null;
            for (i = 1; i <= objLayers.Count; i++)
            {
                if ((objLayers[i].Name == "DetailViewData"))
                {
                    objNewLayer = objLayers[i];
                    break;
                }
            }

            // Create Layer if necessary
            if (object.ReferenceEquals(objNewLayer, null))
            {
                objNewLayer = objLayers.Add("DetailViewData");
            }

            // set the source layer back here
            if ((objActiveLayer != null))
            {
                objActiveLayer.Activate();
            }
            functionReturnValue = objNewLayer;
            //
            objNewLayer = null;
            objActiveLayer = null;
            objLayers = null;

            return functionReturnValue;
        }
        /// <summary>
        /// Hides in the frame each layer that is hidden on the sheet. Layers visible on the sheet
        /// are left as the frame has them. Calculation is switched off around the changes and
        /// switched on again afterwards.
        /// </summary>
        private static void ManageLayerDisplay(ref SmartFrame2d objSmartFrame, ref Sheet objSheet)
        {
            // all SmartFrames should behave the same way, if a smart frame is a Detail View then
            // only those layers that are visible in the source should be visible in the detail
            // view, all others are not visible. If the detail envelope was turned OFF then it is
            // there in the detail but not visible.
            bool bCalcOff = false;
            //
            // get a list of currently visible layers and turn on selectively
            m_objRADApp.ActiveDocument.CalculateOff();
            bCalcOff = true;
            foreach (Layer objLayer in objSheet.Layers)
            {
                if (!objLayer.Display)
                {
                    objSmartFrame.SetLayerDisplay(objLayer.Name, false);
                }
            }
            if ((bCalcOff))
            {
                m_objRADApp.ActiveDocument.CalculateOn();
            }
        }
        /// <summary>
        /// Returns the index of the first entry whose string equals the moniker, compared
        /// case-sensitively. It returns -1 for a null list, an empty list or no match; the caller
        /// reads the same index from the parallel list of output files.
        /// </summary>
        private static int GetIndex(ref ArrayList colLinkMonikers, ref string strLinkMoniker)
        {
            int functionReturnValue = 0;
            int i = 0;

            if (colLinkMonikers == null)
            {
                functionReturnValue = -1;
                return functionReturnValue;
            }

            if (colLinkMonikers.Count <= 0)
            {
                functionReturnValue = -1;
                return functionReturnValue;
            }

            for (i = 0; i < colLinkMonikers.Count; i++)
            {
                if (colLinkMonikers[i].ToString() == strLinkMoniker)
                {
                    functionReturnValue = i;
                    return functionReturnValue;
                }
            }
            functionReturnValue = -1;
            return functionReturnValue;
        }
        /// <summary>
        /// Returns the length of one minor unit expressed in master units, which is used to
        /// multiply a frame's X scale. Example: master millimetres and minor inches give 25.4;
        /// master inches and minor millimetres give 0.03937007874015748. Equal units and pairs not
        /// listed return 1, and the three feet codes are treated alike on both sides.
        /// </summary>
        private static double GetUnitScale(ref int nMasterUnits, ref int nMinorUnits, ref bool bEmbed)
        {
            double functionReturnValue = 0;

            double dScale = 0;

            dScale = 1;

            if (nMasterUnits != nMinorUnits)
            {
                // Most common conversion to MU, used for all attachments
                if (nMasterUnits == DU_INCHES)
                {
                    if (nMinorUnits == DU_MILLIMETERS)
                    {
                        dScale = 0.03937007874015748;
                    }
                    else if (nMinorUnits == DU_METERS)
                    {
                        dScale = 39.37007874015748;
                    }
                    else if (nMinorUnits == DU_CENTIMETERS)
                    {
                        dScale = 0.3937007874015748;
                    }
                    else if (nMinorUnits == DU_FEET || nMinorUnits == DU_FEET_VARIANT1 || nMinorUnits == DU_FEET_VARIANT2)
                    {
                        dScale = 12;
                    }
                }
                else if (nMasterUnits == DU_MILLIMETERS)
                {
                    if (nMinorUnits == DU_INCHES)
                    {
                        dScale = 25.4;
                    }
                    else if (nMinorUnits == DU_METERS)
                    {
                        dScale = 1000;
                    }
                    else if (nMinorUnits == DU_CENTIMETERS)
                    {
                        dScale = 10;
                    }
                    else if (nMinorUnits == DU_FEET || nMinorUnits == DU_FEET_VARIANT1 || nMinorUnits == DU_FEET_VARIANT2)
                    {
                        dScale = 304.8;
                    }
                }
                else if (nMasterUnits == DU_CENTIMETERS)
                {
                    if (nMinorUnits == DU_INCHES)
                    {
                        dScale = 2.54;
                    }
                    else if (nMinorUnits == DU_METERS)
                    {
                        dScale = 100;
                    }
                    else if (nMinorUnits == DU_MILLIMETERS)
                    {
                        dScale = 0.1;
                    }
                    else if (nMinorUnits == DU_FEET || nMinorUnits == DU_FEET_VARIANT1 || nMinorUnits == DU_FEET_VARIANT2)
                    {
                        dScale = 30.48;
                    }
                }
                else if (nMasterUnits == DU_METERS)
                {
                    if (nMinorUnits == DU_INCHES)
                    {
                        dScale = 0.0254;
                    }
                    else if (nMinorUnits == DU_CENTIMETERS)
                    {
                        dScale = 0.01;
                    }
                    else if (nMinorUnits == DU_MILLIMETERS)
                    {
                        dScale = 0.001;
                    }
                    else if (nMinorUnits == DU_FEET || nMinorUnits == DU_FEET_VARIANT1 || nMinorUnits == DU_FEET_VARIANT2)
                    {
                        dScale = 0.3048;
                    }
                }
                else if (nMasterUnits == DU_FEET || nMasterUnits == DU_FEET_VARIANT1 || nMasterUnits == DU_FEET_VARIANT2)
                {
                    if (nMinorUnits == DU_INCHES)
                    {
                        dScale = 0.08333333333333333;
                    }
                    else if (nMinorUnits == DU_MILLIMETERS)
                    {
                        dScale = 0.00328083989501312;
                    }
                    else if (nMinorUnits == DU_CENTIMETERS)
                    {
                        dScale = 0.03280839895013123;
                    }
                    else if (nMinorUnits == DU_METERS)
                    {
                        dScale = 3.280839895013123;
                    }
                }
            }

            functionReturnValue = dScale;

            return functionReturnValue;
        }
        private static string GetDocProgID(ref string strAppProgID)
        {
            string functionReturnValue = null;
            string sDocProgID = null;
            sDocProgID = strAppProgID.Substring(0, strAppProgID.IndexOf(".")) + "Document";
            functionReturnValue = sDocProgID;
            return functionReturnValue;
        }
        /// <summary>
        /// Writes 1 under the current user's per-application key, named from m_objRADApp.ProgID.
        /// </summary>
        private static void SetSavingMasterDocKey()
        {
            CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\Pelrenor\\Applications\\" + m_objRADApp.ProgID, "SavingMasterDoc", 1, true);
        }
        /// <summary>
        /// Writes 0 first so the value surely exists; RegistryKey.DeleteValue with just a name
        /// throws when the value is missing. If the subkey cannot be opened, the value of 0 stays
        /// in place.
        /// </summary>
        public static void DeleteSavingMasterDocKey()
        {
            string sSubkey = null;
            CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\Pelrenor\\Applications\\" + m_objRADApp.ProgID, "SavingMasterDoc", 0, true);

            sSubkey = "SOFTWARE\\Pelrenor\\Applications\\" + m_objRADApp.ProgID;

            Microsoft.Win32.RegistryKey objLocalRegistry = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sSubkey, true);
            if (objLocalRegistry != null)
            {
                objLocalRegistry.DeleteValue("SavingMasterDoc");
                objLocalRegistry.Close();
            }
        }
        /// <summary>
        /// Shrinks the styles used by a document by the frame scale, so that content shown at that
        /// scale keeps the size it appeared at. Dash and gap lengths of used internal line patterns
        /// and used internal point graphics are divided by dScale; for AutoCAD targets, so are
        /// hatch spacings in working units. Nothing is changed when dScale does not exceed the
        /// tolerance, which also rules out dividing by zero or a negative value.
        /// </summary>
        private static void ScaleLinearPatterns(ref Application objApplication, ref Document objDocument, ref double dScale, ref bool bIsAutoCAD)
        {
            int nDashGapCount = 0;
            double[] DashGaps = new double[0];
            object pDashGaps = DashGaps;
            int i = 0;
            int j = 0;
            double Spacing = 0;
            if (dScale - Constnts.EXACT_TOLERANCE > 0)
            {
                
                // Example: with a frame scale of 2, a dash of 0.01 becomes 0.005. Values equal to
                // plus or minus 2147483647.0 are left unscaled. Each pattern object is disposed
                // after use.
                foreach (LinearPattern objLines in objDocument.LinearPatterns)
                {
                    if (objLines.IsInternal)
                    {
                        if (objLines.IsStyleUsed)
                        {
                            nDashGapCount = objLines.DashGapCount;
                            objLines.GetDashGap(ref nDashGapCount, ref pDashGaps);
                            DashGaps = (double[])pDashGaps;
                            for (i = 0; i < nDashGapCount; i++)
                            {
                                if (!(RADHelper.AreEqual(DashGaps[i], 2147483647.0)) && !(RADHelper.AreEqual(DashGaps[i], -2147483647.0)))
                                {
                                    DashGaps[i] = DashGaps[i] / dScale;
                                }
                            }
                            objLines.SetDashGap(nDashGapCount, ref DashGaps);
                        }
                    }
                    ((IDisposable)objLines).Dispose();
                }

                foreach (PointStyle objPoint in objDocument.PointStyles)
                {
                    if (objPoint.IsInternal)
                    {
                        if (objPoint.IsStyleUsed)
                        {
                            // The graphic is reached through dynamic, so ScaleObject is bound at
                            // run time and a missing member would fail only when called.
                            dynamic point = objPoint.Graphic;
                            point.ScaleObject(1 / dScale);

                        }
                    }
                }

                if (bIsAutoCAD)
                {
                    // test for scalable line patterns
                    foreach (HatchPatternStyle objHatch in objDocument.HatchPatternStyles)
                    {
                        // Only editable hatch styles in working units are rescaled; each of their
                        // spacings is divided by the same scale as the dashes.
                        if (objHatch.IsEditable & objHatch.Units == StyleUnitsConstants.igPhotographicStyleWorkingUnits)
                        {
                            for (j = 0; j < objHatch.Count; j++)
                            {
                                Spacing = objHatch.GetSpacing(j);
                                Spacing = Spacing / dScale;
                                objHatch.SetSpacing(j, Spacing);
                            }
                        }
                    }
                }
            }
        }

        private static bool ModifyBgSheetVisibilty(ref Sheet objActiveSheet)
        {
            bool functionReturnValue = false;

            // if a sheet has a fence against the empty background then it might
            // cause the AlignToSize to clip due to the AlignToSize unioning the
            // ranges of the background and active sheets.

            Sheet objBackGroundSheet = null;

            // Returns true only if it actually hid a visible background, so the caller restores
            // visibility only in that case and never shows a background that was already hidden.
            objBackGroundSheet = objActiveSheet.Background;
            if (!object.ReferenceEquals(objBackGroundSheet, null) & objActiveSheet.BackgroundVisible)
            {
                objActiveSheet.BackgroundVisible = false;
                functionReturnValue = true;
            }

            objBackGroundSheet = null;

            return functionReturnValue;
        }
    }
}
