/*
 * Gathers shared helpers: error text formatting and logging, resource strings, expanding an item
 * into its related items in SelectedItems, opening and closing report workbooks in Excel through
 * late-bound COM calls, and testing whether a file is held open. DocumentExtensions converts
 * between the XmlDocument and LINQ to XML document models.
 */
using SpelUtilities;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using Valnovex.Spel.RDESync.SyncBO;

namespace Valnovex.Spel.RDESync.Utils
{
    static class CommonUtils
    {
        internal static string GenerateGuid()
        {
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Joins message and stack trace on separate lines; this is the text
        /// LogStandardExceptionInfo writes.
        /// </summary>
        internal static string FormatErrorMessage(Exception ex)
        {
            string strFormat = ex.Message + Environment.NewLine + ex.StackTrace;
            return strFormat;
        }
        internal static void LogStandardExceptionInfo(Exception ex)
        {
            Pelrenor.Items.MainItem.General.LogError(CommonUtils.FormatErrorMessage(ex));
        }
        /// <summary>
        /// Returns an empty string when the resource text is null or empty or the lookup throws;
        /// the exception is logged, not rethrown.
        /// </summary>
        internal static string GetResString(Resource resource, int nResID)
        {
            string strValue = string.Empty;
            try
            {
                //get resource string
                strValue = resource.GetString(nResID);
                ///its considered as an special character here,so used a different character as no other idea now
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Every ampersand becomes an underscore, so a text Save & Close comes back as
                    // Save _ Close.
                    strValue = strValue.Replace("&", "_");
                }
                else
                    strValue = string.Empty;
                
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            
            return strValue;
        }

        /// <summary>
        /// Asks SyncItems for the items related to the main item and adds each one whose type is
        /// visible, or is RefTransformerComponent, to SelectedItems. Each added item's mandatory
        /// flag comes from its own reference-count queries, so a large related set runs many
        /// queries; any exception is logged and items added before it remain.
        /// </summary>
        internal static void AddRelatedItems(string strMainItemID, string strMainItemType, bool fullItem)
        {
            try
            {
              
                SpelPackages.SyncItems  bo = new SpelPackages.SyncItems();
                XmlDocument xDoc = bo.GetRelatedItems(strMainItemID, strMainItemType, RDESync.BOCommon.BODataPile  ,fullItem);

               

                XmlNodeList nodeList = xDoc.SelectNodes("//Item");
                foreach (XmlElement element in nodeList)
                {
                    var itemSPID = element.GetAttribute("SP_ID");
                    var itemTypeName = element.GetAttribute("ItemTypeName");
                    if (VisibleItemTypesList.Instance.ContainsKey(itemTypeName) || itemTypeName == "RefTransformerComponent")
                    {

                        ItemData itemData = new ItemData(itemTypeName);
                        itemData.IsMandatory = MandatoryFunctionLib.IsMandatoryItem(itemSPID, itemTypeName);
                        SelectedItems.Instance.AddItem(itemSPID, itemData);
                    }
                }

            }
            catch (Exception e)
            {
                CommonUtils.LogStandardExceptionInfo(e);
            }
        }

        /// <summary>
        /// Function to Open Excel report
        /// </summary>
        /// <param name="strReportFile"></param>
        /// <returns></returns>
        internal static int OpenReportWithExcel(string strReportFile)
        { 
            // Starts a new Excel instance from its ProgID, makes it visible and opens the file
            // through the Workbooks collection, all by reflection. Any exception returns
            // ERR_FAILURE from the inner catch; the finally still releases both wrappers, and
            // releasing them does not close the opened workbook.
            object objExcel = null;
            object objWBs = null;  //workbooks object
            try
            {
                try
                {
                    Type objExcelType = Type.GetTypeFromProgID("Excel.Application");
                    objExcel = Activator.CreateInstance(objExcelType);

                    objExcel.GetType().InvokeMember("Visible", // Opens Electronic Report in Excel
                                                    System.Reflection.BindingFlags.SetProperty,
                                                    null,
                                                    objExcel,
                                                    new object[] { true }); // objExcel.Visible = true;

                    objWBs = objExcel.GetType().InvokeMember("Workbooks",
                                                System.Reflection.BindingFlags.GetProperty,
                                                null,
                                                objExcel, null);

                    object[] objArray = { strReportFile };

                    objWBs.GetType().InvokeMember("Open",
                                                    System.Reflection.BindingFlags.InvokeMethod,
                                                    null,
                                                    objWBs, objArray);

                }
                catch (Exception)
                {
                    return Constants.Errors.ERR_FAILURE;
                }
            }
            finally
            {
                if (objExcel != null)
                    Marshal.ReleaseComObject(objExcel);
                if (objWBs != null)
                    Marshal.ReleaseComObject(objWBs);
            }

            return Constants.Errors.ERR_SUCCESS;
        }

        /// <summary>
        /// Attaches to the Excel instance already running, so with none running GetActiveObject
        /// throws and the method returns ERR_FAILURE. Workbooks are indexed from 1; one whose
        /// FullName equals the path exactly is closed without saving, dropping unsaved edits. Excel
        /// is then told to quit whether or not a match was found.
        /// </summary>
        internal static int CloseExcelWorkbook(string strReportFile)
        {
            object objExcel = null;
            object objWBs = null;  //workbooks object
            object objWB = null;
            try
            {

                Type objExcelType = Type.GetTypeFromProgID("Excel.Application");

                // Create Excel Objects
                objExcel = Marshal.GetActiveObject("Excel.Application");



                objWBs = objExcel.GetType().InvokeMember(
                        "Workbooks",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        objExcel, null);
                

                int Count = (int)objWBs.GetType().InvokeMember(
                            "Count",
                            System.Reflection.BindingFlags.GetProperty,
                            null,
                            objWBs, null);

                for (int i = Count; i >= 1; i--)
                {
                    object[] param = { i };
                    objWB = objWBs.GetType().InvokeMember(   // Get work book
                            "Item",
                            System.Reflection.BindingFlags.GetProperty,
                            null,
                            objWBs, param);

                    string s = (string)objWB.GetType().InvokeMember(
                                "FullName",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                objWB,
                                null);

                    if (s == strReportFile)
                    {
                        // Arguments follow Workbook.Close: save changes, file name, route
                        // workbook.
                        object[] args = { false, strReportFile, false };
                        objWB.GetType().InvokeMember(
                                    "Close",
                                    System.Reflection.BindingFlags.InvokeMethod,
                                    null,
                                    objWB,
                                    args);


                    }
                    Marshal.ReleaseComObject(objWB);
                    objWB = null;
                }

                objExcel.GetType().InvokeMember(
                        "Quit",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null,
                        objExcel,
                        null);

            }
            catch (Exception)
            {
                return Constants.Errors.ERR_FAILURE;
            }
            finally
            {
                if (objWB != null)
                    Marshal.ReleaseComObject(objWB);
                if (objWBs != null)
                    Marshal.ReleaseComObject(objWBs);
                if (objExcel != null)
                    Marshal.ReleaseComObject(objExcel);
            }
            return Constants.Errors.ERR_SUCCESS;
        }

        /// <summary>
        /// Opens the file for read and write with no sharing; any IOException, which includes a
        /// missing file or folder, reports true. Other exceptions, such as denied access, pass to
        /// the caller, and a successful open is closed again at once.
        /// </summary>
        internal static bool IsFileLocked(string strPath)
        {            
            FileStream fileStream = null;
            try
            {
                fileStream = File.Open(strPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();                    
                }
            }

            return false; // file is not locked
        }

    }

    public static class DocumentExtensions
    {
        /// <summary>
        /// Loads a new XmlDocument through the XDocument's reader, so the two documents are
        /// separate afterwards.
        /// </summary>
        public static XmlDocument ToXmlDocument(this XDocument xDocument)
        {
            XmlDocument xmlDocument = new XmlDocument();
            using (var xmlReader = xDocument.CreateReader())
            {
                xmlDocument.Load(xmlReader);
            }            
            return xmlDocument;
        }

        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (XmlNodeReader xmlNodeReader = new XmlNodeReader(xmlDocument))
            {
                // MoveToContent skips anything before the root element, such as a declaration or
                // leading comments, so those are not carried into the XDocument.
                xmlNodeReader.MoveToContent();
                return XDocument.Load(xmlNodeReader);
            }
        }
    }
}
