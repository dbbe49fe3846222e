/*
 * Shared helpers for the ETAP retrieve. They hold the imported XML document, pick numbered names
 * for retrieve XML files, and look items up in the engineering database through the data pile.
 * FindItemInSpel tries SP_ID, then the external GUID, then the external ID, then the item tag.
 * Each hit is reloaded with the attributes the mapping needs, through GetItemWithLayout,
 * GetDependentAttribution and GetFromDataPile. Both data pile calls share one lock, so queries
 * from several task threads run one at a time. Dummy items are cached per item type for the life
 * of the process, and ImportedXml must be set before the publish and connection checks read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

using Valnovex.BELTEVIK;

using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Logging;

using SpelUtilities;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Etap
{
    internal static class General
    {
        #region Constants
        /// <summary>
        /// Must stay in step with the literal pattern EtapRetrieve_*.xml in GetPreviousFilePostfix.
        /// If only one of them is changed, new names will not take existing files into account.
        /// </summary>
        public const string XML_FILE_NAME_PREFIX = "EtapRetrieve_";
        public const string CREATE_TASKS_EVENTS_FAMILY = "CreateTasks";
        public const string CONNECT_TO_PTOPERTY_NAME = "[Connect To]";
        public const string ETAP_RELATE_TYPE = "SLD";
        public const string SOURCE_APPLICATION = "ETAP";

        /// <summary>
        /// FindItemInSpel searches on the ID and GUID field names as engineering attributes.
        /// </summary>
        public const string ETAP_IID_FIELD_NAME = "SP_3PIID";
        public const string ETAP_DBID_FIELD_NAME = "SP_3PDBID";
        public const string ETAP_OTIGUID_FIELD_NAME = "SP_3PGUID";

        private static string[] _sArrExceptionReadOnlyAtts = new string[] { 
            "ConductorSize", "SP_CableAccess", "CableSpecification", "NoOfParalleledCable", "NoConductor"
            };

        private static string[] m_sArrChangeIfEqualAtts = new string[] { "SP_ID" };

        #region protected fields
        /// <summary>
        /// Keys are the upper-cased names and values keep the original spelling, so a lookup only
        /// needs ContainsKey on an upper-cased name. A duplicate name in either array would make
        /// the type fail to initialise.
        /// </summary>
        private static Dictionary<string, string> _DicExceptionReadonly = _sArrExceptionReadOnlyAtts.ToDictionary(s => s.ToUpper());
        private static Dictionary<string, string> _DicChangeIfEqual = m_sArrChangeIfEqualAtts.ToDictionary(s => s.ToUpper());
        #endregion

        #endregion

        #region Attributes

        /// <summary>
        /// Shared by every caller of General. GetConnectionMethod and IsFullPublish read it and
        /// need it to be set first.
        /// </summary>
        private static XPathDocument m_objImportedXml;

        public static XPathDocument ImportedXml
        {
            get { return m_objImportedXml; }
            set { m_objImportedXml = value; }
        }

        /// <summary>
        /// The name is upper-cased before the lookup, so for example conductorsize matches
        /// ConductorSize.
        /// </summary>
        public static bool IsExceptionReadOnly(string sSpelAttName)
        {
            return _DicExceptionReadonly.ContainsKey(sSpelAttName.ToUpper());
        }

        public static bool IsChangeIfEqual(string sSpelAttName)
        {
            return _DicChangeIfEqual.ContainsKey(sSpelAttName.ToUpper());
        }

        #endregion

        #region File Names

        /// <summary>
        /// Returns the highest number n among files named EtapRetrieve_n.xml directly in the
        /// folder, or 0 when none parse. The name before .xml is split at underscores and the
        /// second piece is parsed, so EtapRetrieve_12.xml gives 12. A name whose second piece is
        /// not a number is skipped.
        /// </summary>
        private static int GetPreviousFilePostfix(string EtapXmlsFolder)
        {
            string[] files = Directory.GetFiles(EtapXmlsFolder, "EtapRetrieve_*.xml", SearchOption.TopDirectoryOnly);
            int iPostfix = 0;
            foreach (string file in files)
            {
                string fileName = StripFileName(file);
                if (fileName.Contains("_") && fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    fileName = fileName.Substring(0, fileName.IndexOf(".xml", StringComparison.OrdinalIgnoreCase));
                    if (fileName.IndexOf("_") > 0)
                    {
                        string post = fileName.Split(new char[] { '_' })[1];
                        int i;
                        if (Int32.TryParse(post.Split(new char[] { '.' })[0], out i) && i > iPostfix)
                        {
                            iPostfix = i;
                        }
                    }
                }
            }
            return iPostfix;
        }

        /// <summary>
        /// Returns the part after the last backslash, which for paths from Directory.GetFiles is
        /// the bare file name.
        /// </summary>
        private static string StripFileName(string fullName)
        {
            int index = fullName.LastIndexOf("\\");
            string stripped = string.Empty;

            if (index > 0)
            {
                stripped = fullName.Substring(index + 1);
            }
            return stripped;
        }

        /// <summary>
        /// A result of 0 means no numbered file exists, and an empty path is then returned instead
        /// of a file name. Otherwise the highest-numbered file is returned, for example
        /// folder\EtapRetrieve_7.xml.
        /// </summary>
        public static string GetPreviousXml(string EtapXmlsFolder)
        {
            int aPost = GetPreviousFilePostfix(EtapXmlsFolder);
            if (aPost == 0)
            {
                return "";
            }
            else
            {
                return EtapXmlsFolder + @"\" + XML_FILE_NAME_PREFIX + aPost.ToString() + ".xml";
            }
        }

        /// <summary>
        /// Picks one past the highest existing number. With files numbered 2 and 7 the name ends
        /// EtapRetrieve_8.xml; in an empty folder it is EtapRetrieve_1.xml. No file is created
        /// here, so two calls before anything is written return the same name.
        /// </summary>
        public static string GenerateXMLFileName(string sXmlFolder)
        {
            int aPostfix = GetPreviousFilePostfix(sXmlFolder) + 1;
            return sXmlFolder + @"\" + XML_FILE_NAME_PREFIX + aPostfix.ToString() + ".xml";
        }

        #endregion

        /// <summary>
        /// Counts on a clone so the caller's navigator stays on its element. An element with three
        /// attributes gives 3, and one with none gives 0.
        /// </summary>
        public static int GetAttributesCount(XPathNavigator objNav)
        {
            int count = 0;
            XPathNavigator objClone = objNav.Clone();
            if (objClone.HasAttributes)
            {
                objClone.MoveToFirstAttribute();
                do
                {
                    count++;
                } while (objClone.MoveToNextAttribute());
            }

            return count;
        }

        /// <summary>
        /// Loads the item whose SP_ID is id with a chosen attribute set. With an ETAP type, the
        /// mapped attributes plus the mandatory ones are expanded with their dependent attributes;
        /// without one, only the mandatory set is read. Any exception is logged and null is
        /// returned.
        /// </summary>
        private static ISPELItem GetItemWithLayout(string id, string itemTypeName, string etapItemType)
        {
            ISPELItem SpelItem = null;
            string[] arrAttribNames;
            string[] mandatoryAtribs = new string[] { "SP_ID", "ItemTypeName", "ItemTag",
                "IsCircuitInternal","SP_CircuitID", "SP_BusID", "NumberOfSecondaries"};

            try
            {
                var list = MapEtapAttributes.GetSpelMappedAttribues(itemTypeName, etapItemType);
                if (!string.IsNullOrEmpty(etapItemType))
                {
                    list.AddRange(mandatoryAtribs);
                    // The query built here lists the combined names, so the dependent lookup can
                    // resolve each of them against the item type's view.
                    list = General.GetDependentAttribution(
                        ApplicationManager.Factory.GetBOCommon(),
                        SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemTypeName, 
                            "SP_ID", "=", id, list.ToArray()).OuterXml, list);

                    arrAttribNames = list.ToArray();
                }
                else
                {
                    arrAttribNames = mandatoryAtribs;
                }

                // FirstOrDefault gives null when no item has this SP_ID.
                SpelItem = GetFromDataPile(
                    ApplicationManager.Factory.GetBOCommon(),
                    SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemTypeName,
                        "SP_ID", "=", id, arrAttribNames).OuterXml
                    ).FirstOrDefault();

            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
            return SpelItem;
        }

        /// <summary>
        /// Each lookup asks only for SP_ID and ItemTypeName, then GetItemWithLayout reloads the
        /// first match with the full attribute set. A later key is tried only while no item has
        /// been found. Only the first match of a query is used, even if several items share a GUID,
        /// ID or tag.
        /// </summary>
        public static ISPELItem FindItemInSpel(string spelGuid, string sIID, string sItemTag, string etapItemType, string sOTIGUID)
        {
            ISPELItemsCollection col = null;
            ISPELItem SpelItem = null;

            var bo = ApplicationManager.Factory.GetBOCommon();
            XmlDocument xmlDoc;

            if (!string.IsNullOrEmpty(spelGuid))
            {
                xmlDoc = NavigationXML.BuildSimpleXMLNavigation("PlantItem", "SP_ID", "=", spelGuid, new string[] { "SP_ID", "ItemTypeName" });
                col = General.GetFromDataPile(bo, xmlDoc.OuterXml);
            }

            if (col != null && col.Count > 0)
            {
                SpelItem = GetItemWithLayout(col[0].ID, col[0].Attributes["ItemTypeName"].ValueAsString, etapItemType);
            }

            // SP_ID from the XML is not found in the engineering database
            if (object.ReferenceEquals(SpelItem, null))
            {

                if (!string.IsNullOrEmpty(sOTIGUID))
                {
                    xmlDoc = NavigationXML.BuildSimpleXMLNavigation("PlantItem", General.ETAP_OTIGUID_FIELD_NAME, "=", sOTIGUID, new string[] { "SP_ID", "ItemTypeName" });
                    col = General.GetFromDataPile(bo, xmlDoc.OuterXml);
                    if (col != null && col.Count > 0)
                    {
                        SpelItem = GetItemWithLayout(col[0].ID, col[0].Attributes["ItemTypeName"].ValueAsString, etapItemType);
                    }
                }

                if (object.ReferenceEquals(SpelItem, null))
                {
                    if (!string.IsNullOrEmpty(sIID))
                    {
                        xmlDoc = NavigationXML.BuildSimpleXMLNavigation("PlantItem", General.ETAP_IID_FIELD_NAME, "=", sIID, new string[] { "SP_ID", "ItemTypeName" });
                        col = General.GetFromDataPile(bo, xmlDoc.OuterXml);
                    }

                    if (col != null && col.Count > 0)
                    {
                        SpelItem = GetItemWithLayout(col[0].ID, col[0].Attributes["ItemTypeName"].ValueAsString, etapItemType);
                    }

                    if (object.ReferenceEquals(SpelItem, null))
                    {
                        if (!string.IsNullOrEmpty(sItemTag))
                        {
                            xmlDoc = NavigationXML.BuildSimpleXMLNavigation("PlantItem", "ItemTag", "=", sItemTag, new string[] { "SP_ID", "ItemTypeName" });
                            col = General.GetFromDataPile(bo, xmlDoc.OuterXml);
                        }

                        if (col != null && col.Count > 0)
                        {
                            // An item matched by tag is dropped when its IsCircuitInternal
                            // attribute exists with index 2. The search then returns null.
                            if ((SpelItem = GetItemWithLayout(col[0].ID, col[0].Attributes["ItemTypeName"].ValueAsString, etapItemType)) != null)
                            {
                                if (SpelItem.Attributes.IsAttributeExist("IsCircuitInternal") && 
                                        SpelItem.Attributes["IsCircuitInternal"].Index == 2)
                                {
                                    SpelItem = null;
                                }
                            }
                        }
                    }
                }
            }

            return SpelItem;
        }

        /// <summary>
        /// Returns each name of attributeNames in order, each followed by the name of its dependent
        /// attribution when the navigation's view defines one. For example, A with dependent C and
        /// B without one gives A, C, B. A lookup that throws is ignored, so the name itself is
        /// still kept. An empty list comes back when no navigation is obtained.
        /// </summary>
        internal static List<string> GetDependentAttribution(IBOCommon bo, string xml, List<string> attributeNames)
        {
            List<string> list = new List<string>();

            string sDependent = string.Empty;
            // Uses the same lock as GetFromDataPile, so navigation requests never overlap.
            lock (_dataPileLocker)
            {
                var requestDic = new Dictionary<string, object>();
                requestDic.Add("xml", xml);
                var outColl = bo.ServiceRequest("GetISPNavigationFromXML", requestDic);

                ISPNavigation outNav = outColl[0] as ISPNavigation;

                if (outNav!=null)
                {
                    foreach (var att in attributeNames)
                    {
                        sDependent = string.Empty;

                        list.Add(att);
                        try
                        {
                            sDependent = outNav.View.Attribution[att].DependentAttribution.Name.ToString();
                            if (sDependent != null)
                                list.Add(sDependent);
                        }
                        catch { }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Turns a navigation XML query into a navigation object, then fills a new items collection
        /// from it through the data pile and wraps the result as an ISPELItemsCollection.
        /// </summary>
        static internal ISPELItemsCollection GetFromDataPile(IBOCommon bo, string xml)
        {
            lock (_dataPileLocker)
            {
                var requestDic = new Dictionary<string, object>();
                requestDic.Add("xml", xml);
                var outColl = bo.ServiceRequest("GetISPNavigationFromXML", requestDic);
                
                ISPNavigation outNav = outColl[0] as ISPNavigation;
                ISPItems SPItems = new WelleLia.SPItemsClass() as ISPItems;
                string nextQueryString = string.Empty;
                bool noMoreRecords = false;

                bo.BODataPile.CreateCollection(ref outNav, ref SPItems, ref nextQueryString, ref noMoreRecords);

                ISPELItemsCollection itemsCol = SpelItems.Factory.CreateSPELItemsCollection(SPItems);
                return itemsCol;
            }
        }

        #region protected fields
        /// <summary>
        /// Cache for GetDummyItem, keyed by item type name; entries are only ever added, never
        /// removed.
        /// </summary>
        private static Dictionary<string, ISPELItem> _DicDummyItems = new Dictionary<string, ISPELItem>();
        /// <summary>
        /// Guards every service request and data pile read in GetFromDataPile and
        /// GetDependentAttribution.
        /// </summary>
        private static object _dataPileLocker = new object();
        #endregion

        /// <summary>
        /// Returns true when the inner XML of the first COMPONENTS element contains the text
        /// OtiSourceGUID anywhere. It returns false when that text is absent or there is no
        /// COMPONENTS element.
        /// </summary>
        public static bool GetConnectionMethod()
        {
            XPathNavigator nav = ImportedXml.CreateNavigator();
            string xPathQuery = "//COMPONENTS";
            XPathNodeIterator itr = nav.Select(xPathQuery);
            if (itr.Count > 0)
            {
                itr.MoveNext();
                XPathNavigator navSub = itr.Current;
                string xml = navSub.InnerXml;
                if (xml.Contains("OtiSourceGUID"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the imported document into an XmlDocument so SelectSingleNode can be used. The
        /// export counts as full unless the first PDE element has PartialExported equal to 1; a
        /// missing attribute or a value such as 0 counts as full. A PDE element must be present.
        /// </summary>
        public static bool IsFullPublish()
        {
            XPathNavigator nav = ImportedXml.CreateNavigator();
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(nav.InnerXml);
            XmlNode node=xDoc.SelectSingleNode("//PDE");
            XmlAttribute att=(XmlAttribute)(node.Attributes.GetNamedItem("PartialExported"));

            return att == null || !att.Value.Equals("1") ;
        }

        /// <summary>
        /// Sends the SP_ID and two empty string lists to the associate's GETSLDPARENTSIDS request,
        /// which fills them. The caller's lists are replaced by the filled ones only when the
        /// request returns a result; otherwise they keep their previous contents. The associate is
        /// disposed at the end.
        /// </summary>
        public static void GetItemParents(string sSPID, ref IList<string> colParents, ref IList<string> colBuses)
        {
            
            var objAssociate = ApplicationManager.Factory.GetAssociate(0);
                
            Dictionary<string, object> requestDic = new Dictionary<string, object>();
            requestDic.Add("k", sSPID);
            SpelComMediators.StringList strP = new SpelComMediators.StringList();
            requestDic.Add("k1", strP);
            SpelComMediators.StringList strB = new SpelComMediators.StringList();
            requestDic.Add("k2", strB);

            List<object> returnVaues = objAssociate.ServiceRequest("GETSLDPARENTSIDS", requestDic);
            if (!object.ReferenceEquals(returnVaues, null))
            {
                colParents = strP.InnerList;
                colBuses = strB.InnerList;

            }
            ApplicationManager.Factory.GetAppMgr();
            ((IDisposable)objAssociate).Dispose();
        }
        #region Dummy items implementation
        
        /// <summary>
        /// Returns the cached dummy item, creating it on first request
        /// </summary>
        /// <param name="itemType">Item type name</param>
        /// <returns>dummy item with the given item type name</returns>
        public static ISPELItem GetDummyItem(this IBOCommon bo, string itemType)
        {
            // Every check runs under the lock, so no read overlaps an add, and two threads that
            // both miss cannot each create the type and add it twice, which Add would reject.
            ISPELItem spelItem = null;

            lock (_DicDummyItems)
            {
                if (_DicDummyItems.ContainsKey(itemType))
                {
                    spelItem = _DicDummyItems[itemType];
                }
                else
                {
                    spelItem = bo.NewItem(false, itemType);
                    _DicDummyItems.Add(itemType, spelItem);
                }
            }
            return spelItem;
        }
        #endregion

        #region Debug Configuration
        /// <summary>
        /// Ask user for to attach the process to the Visual Studio debugger.
        /// </summary>
        /// <param name="askFirst">When set to true will ask 
        /// if you want to debug (Yes/No).
        /// If set to false will process the Debugger.Launch() request directly.</param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void AskToAttachDebugger(bool askFirst)
        {
            // Calls are dropped unless the calling code defines DEBUG. Nothing happens when a
            // debugger is already attached.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                System.Windows.Forms.DialogResult result;
                if (askFirst)
                {
                    result = System.Windows.Forms.MessageBox.Show("Do you want to attach the debugger?", "Attach Debugger",
                        System.Windows.Forms.MessageBoxButtons.YesNo);
                }
                else
                {
                    result = System.Windows.Forms.DialogResult.Yes;
                }

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Diagnostics.Debugger.Launch();
                }
            }
        }
        #endregion
    }

    #region StartNewTaskEventArgs class

    /// <summary>
    /// Carries the task to start together with its attribute count.
    /// </summary>
    public class StartNewTaskEventArgs : EventArgs
    {
        private EtapTask m_objTask;
        private int m_iAttributesCount;

        public EtapTask Task
        {
            get { return m_objTask; }
        }

        public int AttributesCount
        {
            get { return m_iAttributesCount; }
        }

        public StartNewTaskEventArgs(EtapTask objTask, int iAttrbiuteCount)
        {
            m_objTask = objTask;
            m_iAttributesCount = iAttrbiuteCount;
        }
    }

    #endregion

    #region TaskAttributesProgressEventArgs class
    /// <summary>
    /// Carries a task ID and the amount by which that task's progress advances.
    /// </summary>
    public class TaskAttributesProgressEventArgs : EventArgs
    {
        private string m_sTaskID;
        private int m_iProgressBy;

        public string TaskID
        {
            get { return m_sTaskID; }
        }

        public int ProgressBy
        {
            get { return m_iProgressBy; }
        }

        public TaskAttributesProgressEventArgs(string sTaskID, int iProgressBy)
        {
            m_sTaskID = sTaskID;
            m_iProgressBy = iProgressBy;
        }
    }

    #endregion
}
