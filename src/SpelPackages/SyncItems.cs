/*
 * Moves reference data items between an SPDataPile and an XML package. Export builds an XML
 * document through Exporter and writes it under a fixed file name in a folder; the
 * selection-driven export also zips it with the attached document files it finds in the temp
 * folder. Import loads that XML into an ImportXmlReader and hands it to an Importer that inserts
 * the items. Every public method catches its own exceptions, stores the message in
 * LastErrorMessage, logs it, and reports failure through a return code or an empty document
 * instead of throwing. The only state kept between calls is that last error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using WelleLia;
using SpelPackages.Import;
using Pelrenor.Items.MainItem;
using SpelUtilities;
using General = Pelrenor.Items.MainItem.General;
using Valnovex.Spel.ProgressBar;





namespace SpelPackages
{
    /// <summary>
    /// Class wich is responsible for exporting/importing of the Reference Data' Items
    /// to/from the package
    /// </summary>
    public class SyncItems
    {
        /// <summary>
        /// Export and import both build paths from this fixed name through GetXmlFullName, so an
        /// export and a later import in the same folder use the same file, and a second export
        /// there overwrites the first.
        /// </summary>
        private const string XML_FILE_NAME = "RDESyncPackage.xml";
        private const string PACKAGE_FILE_NAME = "RDESyncPackage.zip";
        private const string XML_ITEM = "Item";
        private const string XML_ID = "SP_ID";
        private const string XML_ITEMS = "Items";
        /// <summary>
        /// These public names are also read from the selection XML in the BOM export: XML_PBS
        /// locates the element whose XML_NAME attribute is logged, and XML_ID and XML_ITEM_TYPE are
        /// reported when an item fails.
        /// </summary>
        public const string XML_ITEM_TYPE = "ItemType";
        public const string XML_PROJECTID = "ProjectID";
        public const string XML_PLANTID = "PlantID";
        public const string XML_NAME = "Name";
        public const string XML_IS_PROJECT = "IsProject";
        public const string XML_PBS = "PBS";
        /// <summary>
        /// Starts empty, so a caller that reads it before any failure gets an empty string; success
        /// never clears it, so it can still hold an earlier failure's message.
        /// </summary>
        private string _LastErrorMessage = string.Empty;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SyncItems()
        { 
        }

        /// <summary>
        /// Exports the Ref Data Items to the Package. 
        /// </summary>
        /// <param name="dataPile">Picked DataPile object </param>
        /// <param name="xmlFolderPath">The path to the save the XML file</param>
        /// <returns>0 if operation is successull otherwise non-zero value </returns>
        public int ExportRefItems(object dataPile, string xmlFolderPath)
        {
            // This overload returns the literals 0 for success and 1 for failure rather than
            // General.ErrorCode values.
            int retVal = 0;
            try
            {
                SPDataPile pile = dataPile as SPDataPile;

                // Testing the result of the as cast catches both a null argument and an object of
                // another type, and turns either into an ArgumentException that the handler below
                // converts into a return code of 1.
                if (object.ReferenceEquals(pile, null))
                {
                    throw new ArgumentException("Invalid DataPile object");
                }



                // creates xml and creates list of sheets to be called
                List<string> itemList = default(List<string>);

                Exporter ex = new Exporter(pile);

                #region Default List of items to be exported
                (itemList = new List<string>()).Add("RefCable");
                // Each of these five type names is passed in turn to Exporter.AddItems, and GetXml
                // is called only after all of them have been added.
                itemList.Add("RefTypicalSchematic");
                itemList.Add("RefTray");
                itemList.Add("RefConduit");
                itemList.Add("RefRaceWayMiscellaneous");
                #endregion

                foreach (string item in itemList)
                {
                    ex.AddItems(item);
                }

                XmlDocument xmlDoc = ex.GetXml();
                string fullzipPath = GetXmlFullName(xmlFolderPath);
                // The document is written as plain text to folder\RDESyncPackage.xml, with no
                // zipping and no collection of attached files, unlike the selection-driven
                // overload.
                File.WriteAllText(fullzipPath, xmlDoc.OuterXml);

            }
            catch (Exception ex)
            {
                // Any failure, including an invalid data pile, returns 1; because the write is the
                // last step, an earlier failure leaves no file written.
                retVal = 1;
                LastErrorMessage = FormatErrorMessage(ex);
                General.LogError(LastErrorMessage);
            }
            return retVal;
        }

        /// <summary>
        /// Exports the Ref Data Items selected in BOM UI to the package files
        /// </summary>
        /// <param name="strItemsXML">Xml contains the list of the Items </param>
        /// <param name="dataPile">DataPile object </param>
        /// <param name="strPackageFileName">The full path to the XML file with the selected data</param>
        /// <param name="notifier">The Notifier is used to show the progress bar dialog </param>
        /// <returns>0- if the method was executed successfully; otherwise not 0</returns>
        public int ExportRefItems(string strItemsXML, object dataPile, string strPackageFileName, OperationNotifier notifier)
        {
            int retVal = General.ErrorCode.ERR_SUCCESS;
            int count = 0;
            int total = 0;
            // Logging starts before the try block, so the summary lines at the end go into the
            // same log even when the export fails or is cancelled.
            General.StartLogging(General.EXPORT_MODE);
            try
            {
                XmlDocument xmlPBS = new XmlDocument();
                xmlPBS.LoadXml(strItemsXML);

                // If the selection XML has no PBS element, pbsElement is null and GetAttribute
                // throws; the general handler below then logs the error and returns failure.
                XmlElement pbsElement = (XmlElement)xmlPBS.SelectSingleNode("//" + XML_PBS);
                string projectName = pbsElement.GetAttribute(XML_NAME);
                General.AddLine(string.Format("Plant/Project name: {0}", projectName));

                // "//Item" collects every Item element at any depth of the selection, and each one
                // is handed to the Exporter on its own.
                XmlNodeList itemsList = xmlPBS.SelectNodes("//" + XML_ITEM);

                SPDataPile pile = dataPile as SPDataPile;

                if (object.ReferenceEquals(pile, null))
                {
                    throw new ArgumentException("Invalid DataPile object");
                }

                Exporter ex = new Exporter(pile);

                count = 0;
                // The total is set before the loop, so the summary reports the size of the
                // selection even when the loop stops early.
                total = itemsList.Count;
                foreach (XmlElement item in itemsList)
                {
                    if (notifier != null)
                    {
                        // The progress value is the number of items added so far, which grows only
                        // on success: if item 1 succeeds, item 2 fails and item 3 succeeds, the
                        // fourth pass shows "Exporting 2 from 10".
                        notifier.Progress(string.Format("Exporting {0} from {1}", count, total), count);
                        // Cancellation is checked only between items, right after the progress
                        // call; the exception skips writing the XML and the zip and goes straight
                        // to the cancellation handler.
                        if (notifier.Status == OperationStatus.UserCanceled)
                        {
                            retVal = General.ErrorCode.ERR_FAILURE;
                            throw new OperationCanceledException("Operation canceled by user");
                        }
                    }

                    // A failing item is logged by ID and type and the loop goes on, so the package
                    // still receives the other items.
                    try
                    {
                        ex.AddItems(item);
                        ++count;
                    }
                    catch (Exception exc)
                    {
                        LastErrorMessage = FormatErrorMessage(exc);
                        General.LogError(LastErrorMessage);
                        General.AddLine(string.Format("Reference Data Item {0} [{1}] failed to be included in the package", item.GetAttribute(XML_ID), item.GetAttribute(XML_ITEM_TYPE)));
                        // This failure code is kept through archiving, so a completed export with
                        // a missing item still returns failure; per-item failures also appear in
                        // the log and in the difference between the two summary counts.
                        retVal = General.ErrorCode.ERR_FAILURE;
                    }
                }

                XmlDocument xmlDoc = ex.GetXml();
                // ImportNode is needed because the PBS node belongs to the selection document; the
                // copy is appended under the export root so the package carries the plant/project
                // element.
                XmlNode pbs = xmlDoc.ImportNode(xmlPBS.DocumentElement, true);
                xmlDoc.DocumentElement.AppendChild(pbs);

                string folder = Path.GetDirectoryName(strPackageFileName);
                // The XML is saved beside the package, for example package C:\Out\data.zip gives
                // C:\Out\RDESyncPackage.xml, and is then added to the zip.
                string fullxmlPath = GetXmlFullName(folder);
                xmlDoc.Save(fullxmlPath);
                //lets find all BLOBs and save it to the zip file
                List<string> binLinks = GetBLOBList(xmlDoc);
                int archiveResult = ArchivePackageFiles(strPackageFileName, fullxmlPath, binLinks);
                // A nonzero archiving result is turned into an exception so that the general
                // handler logs it and the method returns failure.
                if (archiveResult != 0)
                {
                    retVal = General.ErrorCode.ERR_FAILURE;
                    throw new Exception("Archiving Package failed:" + archiveResult);
                }

            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is logged with its stack trace like any other error, and returns
                // the same failure code.
                LastErrorMessage = FormatErrorMessage(ex);
                retVal = General.ErrorCode.ERR_FAILURE;
                General.LogError(LastErrorMessage);
            }
            catch (Exception exc)
            {
                LastErrorMessage = FormatErrorMessage(exc);
                General.LogError(LastErrorMessage);
                retVal = General.ErrorCode.ERR_FAILURE;
            }

            // The summary is always written, on success, failure or cancellation; the package
            // count covers only items that AddItems accepted.
            General.AddLine("Summary:");
            General.AddLine(string.Format("Total number of selected items: {0}", total));
            General.AddLine(string.Format("Total number of items in the package: {0}", count));

            return retVal;
        }

        /// <summary>
        /// Returns the Xml document with related set of items to the item passed by ID and type
        /// </summary>
        /// <param name="strItemID">ID of the Item</param>
        /// <param name="strItemType">type of the Item</param>
        /// <param name="dataPile">DataPile object</param>
        /// <param name="fullItem">true to build the whole item; otherwise only its relations</param>
        /// <returns>XmlDocument object with the set of items</returns>
        public XmlDocument GetRelatedItems(string strItemID, string strItemType, object dataPile, bool fullItem)
        {
            // Starts as an empty document, so a failure returns a document with no root element
            // rather than null.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                SPDataPile pile = dataPile as SPDataPile;

                if (object.ReferenceEquals(pile, null))
                {
                    throw new ArgumentException("Invalid DataPile object");
                }


                Exporter ex;
                // fullItem chooses between BuildItemMode.All and BuildItemMode.OnlyRelations for
                // the single item added below.
                if (fullItem)
                {
                    ex = new Exporter(pile, BuildItemMode.All);
                }
                else
                {
                    ex = new Exporter(pile, BuildItemMode.OnlyRelations);
                }
                ex.AddItems(strItemID, strItemType);

                xmlDoc = ex.GetXml();
            }
            catch (Exception exc)
            {
                LastErrorMessage = FormatErrorMessage(exc);
                General.LogError(LastErrorMessage);
            }
            return xmlDoc;
        }

        #region Helper methods
        /// <summary>
        /// Formats the error message
        /// </summary>
        /// <param name="ex">Exception object</param>
        /// <returns>Formatted error message</returns>
        private static string FormatErrorMessage(Exception ex)
        {
            // Puts the stack trace on the line after the message. Only the ArgumentException
            // handler of the XmlDocument import overload skips this and logs the bare message.
            string msg = ex.Message + Environment.NewLine + ex.StackTrace;
            return msg;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Imports Ref Data Items form the Package
        /// </summary>
        /// <param name="dataPile">Picked DataPile object </param>
        /// <param name="xmlFolderPath">The path to the folder of the xml file</param>
        /// <returns>0 if operation is successull otherwise non-zero value </returns>
        public int ImportRefItems(object dataPile, string xmlFolderPath)
        {
            int retVal = 0;
            try
            {
                SPDataPile pile = dataPile as SPDataPile;

                if (object.ReferenceEquals(pile, null))
                {
                    throw new ArgumentException("Invalid DataPile object");
                }

                Importer imp = new Importer(pile);

                #region Get XMLDocument
                XmlDocument xmlDoc = new XmlDocument();
                // Reads RDESyncPackage.xml from the given folder, which is the same path the
                // folder-based export writes.
                xmlDoc.Load(GetXmlFullName(xmlFolderPath));
                #endregion

                ImportXmlReader rd = new ImportXmlReader(xmlDoc);
                // Items are loaded into the reader before it is assigned, so the Importer receives
                // a reader that is already filled.
                rd.LoadItems();
                imp.Reader = rd;
              
                // Only Insert is used, and with no notifier there is no progress display or
                // cancellation; a failure code from Process, like an exception, returns 1.
                if (imp.Process(ProcessCriteria.Insert,null) != General.ErrorCode.ERR_SUCCESS)
                {
                    retVal = 1;
                }
            }
            catch (Exception ex)
            {
                retVal = 1;
                LastErrorMessage = FormatErrorMessage(ex);
                General.LogError(LastErrorMessage);
            }
            return retVal;
        }

        /// <summary>
        /// Imports Ref Data Items from the Package
        /// </summary>
        /// <param name="xmlPackage">Xml Document with the items to be inserted</param>
        /// <param name="dataPile">DataPile object which jsut picked in UI</param>
        /// <param name="notifier">The Notifier is used to show the progress bar dialog</param>
        /// <returns>0 if operation is successull otherwise non-zero value</returns>
        public int ImportRefItems(XmlDocument xmlPackage, string strPackagePath, object dataPile, OperationNotifier notifier)
        {
            int retVal = General.ErrorCode.ERR_SUCCESS;
            try
            {
                // Import logging starts inside the try block, before the arguments are checked.
                General.StartLogging(General.IMPORT_MODE);
                SPDataPile pile = dataPile as SPDataPile;

                if (object.ReferenceEquals(pile, null))
                {
                    throw new ArgumentException("Invalid DataPile object");
                }

                if (object.ReferenceEquals(xmlPackage, null))
                {
                    throw new ArgumentException("Invalid Xml Package object");
                }

                Importer imp = new Importer(pile);
                // The package path is set on the Importer before Process runs.
                imp.PackagePath = strPackagePath;
                ImportXmlReader rd = new ImportXmlReader(xmlPackage);
                rd.LoadItems();
                imp.Reader = rd;
              
                // Unlike the folder overload, this one passes the Importer's own return code
                // through to the caller.
                retVal = imp.Process(ProcessCriteria.Insert, notifier);              
            }
            catch (ArgumentException ex)
            {
                // ArgumentException is logged with its message only and no stack trace, unlike the
                // handler below.
                retVal = General.ErrorCode.ERR_FAILURE;
                LastErrorMessage = ex.Message;
                General.LogError(LastErrorMessage);
            }
            catch (Exception ex)
            {
                retVal = General.ErrorCode.ERR_FAILURE;
                LastErrorMessage = FormatErrorMessage(ex);
                General.LogError(LastErrorMessage);
            }

            return retVal;
        }

        /// <summary>
        /// Imports Ref Data Items from the Package
        /// </summary>
        /// <param name="strPackageItemsXML">xml string with the item to be inserted</param>
        /// <param name="dataPile">DataPile object which jsut picked in UI</param>
        /// <param name="notifier">The Notifier is used to show the progress bar dialog</param>
        /// <returns>0 if operation is successull otherwise non-zero value</returns>
        public int ImportRefItems(string strPackageItemsXML, string strPackagePath, object dataPile, OperationNotifier notifier)
        {
            int retVal = 0;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A string that is not well-formed XML fails here and returns 1; otherwise the
                // XmlDocument overload's code is returned unchanged.
                xmlDoc.LoadXml(strPackageItemsXML);
                retVal = ImportRefItems(xmlDoc, strPackagePath, dataPile, notifier);
            }
            catch (Exception ex)
            {
                retVal = 1;
                LastErrorMessage = FormatErrorMessage(ex);
                General.LogError(LastErrorMessage);
            }
            return retVal;
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Returns full path to the xml file
        /// </summary>
        /// <param name="xmlFolderPath">Folder of the xml file</param>
        /// <returns>Full path to the xml file</returns>
        private string GetXmlFullName(string xmlFolderPath)
        {
            // A backslash is added only when it is missing, so "C:\Out" and "C:\Out\" both give
            // "C:\Out\RDESyncPackage.xml"; a null folder throws, and every caller catches that.
            if (xmlFolderPath.EndsWith("\\"))
            {
                return xmlFolderPath + XML_FILE_NAME;
            }
            else
            {
                return xmlFolderPath + "\\" + XML_FILE_NAME;
            }
        }

        #endregion private methods

        #region Properties

        /// <summary>
        /// Gets or sets the last error message if exists  
        /// </summary>
        public string LastErrorMessage
        {
            get { return _LastErrorMessage; }
            set { _LastErrorMessage = value; }
        }

        #endregion
        #region Archive/Unarchive data routine

        /// <summary>
        /// Obtains the list of the BLOBs in the Xml doccument
        /// </summary>
        /// <param name="xmlDoc">Xml Doccument</param>
        /// <returns>List of the BLOB file names</returns>
        private List<string> GetBLOBList(XmlDocument xmlDoc)
        {
            //lets verify if doc contais BLOB
            List<string> retVal = new List<string>();
            try
            {
                // Selects Item elements at any depth that have an Attributes child carrying
                // SP_DocStorage; the value of that attribute is the name of the attached file.
                XmlNodeList nodesWithBLOB = xmlDoc.SelectNodes("//Item[Attributes[@SP_DocStorage]]");

                foreach (XmlElement item in nodesWithBLOB)
                {
                    // Reads the first Attributes child; if that child lacks the attribute, an
                    // empty name is added, and ArchivePackageFiles skips empty names.
                    XmlElement attrsElement = (XmlElement)item.SelectSingleNode("./Attributes");
                    string ItemName = attrsElement.GetAttribute("SP_DocStorage");
                    retVal.Add(ItemName);
                }

            }
            catch (Exception ex)
            {
                // A failure is logged and the names collected so far are returned, so archiving
                // still proceeds with a partial list.
                General.LogError(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Archives the Xml document's data into the ZIP file
        /// </summary>
        /// <param name="fullZipPath">Full path to the ZIP file</param>
        /// <param name="xmlFileFullName">Full path to the Xml file</param>
        /// <param name="binFiles">List of the binary objects files to archive</param>
        /// <returns>0 if operation is successull otherwise non-zero value</returns>
        private int ArchivePackageFiles(string fullZipPath, string xmlFileFullName,
                                                List<string> binFiles)
        {
            int retVal = 0;
            try
            {
                // Any existing file at the package path is removed before the XML is added as the
                // first entry.
                if (File.Exists(fullZipPath))
                {
                    File.Delete(fullZipPath);
                }
                // The flag is set before any file is added, so it applies to the XML and to every
                // attached file.
                Zipper.DeleteFileAfterZip = true;
                Zipper.AddFileToZip(fullZipPath, xmlFileFullName);
                foreach (string file in binFiles)
                {
                    if (file.Length == 0)
                        continue;
                    // Attached files are looked up by name in the user's temp folder, for example
                    // temp C:\Temp and name a.pdf give C:\Temp\a.pdf.
                    string fullBinPath = Path.GetTempPath();

                    if (!fullBinPath.EndsWith("\\"))
                    {
                        fullBinPath += "\\";
                    }
                    fullBinPath += file;
                    Zipper.AddFileToZip(fullZipPath, fullBinPath, FileMode.OpenOrCreate);
                }
            }
            catch (Exception ex)
            {
                // The first failure stops the remaining files from being added and returns 1,
                // which the caller turns into an exception.
                General.LogError(ex.Message);
                retVal = 1;
                General.LogError("Archiving result ::  " + retVal);
            }
            return retVal;
        }

        #endregion
    }

    /// <summary>
    /// Values of this enum (flags) determin the process mode: by inserting,
    /// deleting, updating...
    /// </summary>
    [Flags]
    public enum ProcessCriteria : short
    {
        Insert = 1,
        // The name the importer checks.
        InsertOperation = Insert,
        Update = 2,
        Delete = 4,
    }

}
