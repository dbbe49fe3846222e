/*
 * Builds the delete tasks of a retrieve. A full publish lists every component of the ETAP
 * project, so a component of the previous retrieve's file (the highest-numbered file of the
 * history folder) that the imported file no longer holds was deleted in ETAP: its item, when found
 * in the engineering database, gets a Delete task keyed by its SourceUID plus 'DELETE', as
 * CreateTaskThread keys delete tasks. Components are matched by OtiGUID or by IID, as the
 * connection method of CreateTaskThread chooses. A partial publish lists only some components, so
 * it builds no delete tasks; nor does a first retrieve, which has no previous file.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Tasks;
using Valnovex.Spel.Threads;

namespace Valnovex.Spel.Etap
{
    public class DeleteTasks : BaseThreadWrapper
    {
        private TasksCollection m_colTasks;
        private string m_sHistoryFolder;
        private bool m_bIsFullPublish;

        /// <summary>
        /// colTasks receives the delete tasks; sHistoryFolder holds the files of earlier retrieves.
        /// </summary>
        public DeleteTasks(TasksCollection colTasks, string sHistoryFolder)
        {
            m_colTasks = colTasks;
            m_sHistoryFolder = sHistoryFolder;
        }

        /// <summary>
        /// Whether the imported file is a full publish; set by Run.
        /// </summary>
        public bool IsFullPublish
        {
            get { return m_bIsFullPublish; }
        }

        public override void Run()
        {
            m_bIsFullPublish = General.IsFullPublish();
            if (!m_bIsFullPublish)
                return;

            string sPreviousXml = General.GetPreviousXml(m_sHistoryFolder);
            if (string.IsNullOrEmpty(sPreviousXml) || !System.IO.File.Exists(sPreviousXml))
                return;

            bool bUseTag = General.GetConnectionMethod();
            string sKeyAttribute = bUseTag ? "OtiGUID" : "IID";

            HashSet<string> colCurrentKeys = new HashSet<string>();
            XPathNodeIterator objCurrent = General.ImportedXml.CreateNavigator().Select("//COMPONENTS/*");
            while (objCurrent.MoveNext())
                colCurrentKeys.Add(objCurrent.Current.GetAttribute(sKeyAttribute, ""));

            XPathNodeIterator objPrevious = new XPathDocument(sPreviousXml).CreateNavigator().Select("//COMPONENTS/*");
            int iTotal = objPrevious.Count;
            int iCurrent = 0;
            while (objPrevious.MoveNext())
            {
                if (ShouldStop)
                    return;

                XPathNavigator objNode = objPrevious.Current;
                iCurrent++;
                string sKey = objNode.GetAttribute(sKeyAttribute, "");
                if (!colCurrentKeys.Contains(sKey))
                {
                    string sEtapID = objNode.GetAttribute("ID", "");
                    ISPELItem objPlantItem = General.FindItemInSpel(objNode.GetAttribute("GUID_SPEL", ""),
                        objNode.GetAttribute("IID", ""), sEtapID, objNode.Name, objNode.GetAttribute("OtiGUID", ""));
                    if (!object.ReferenceEquals(objPlantItem, null))
                    {
                        EtapTask objTask = new EtapTask(TaskType.Delete, "", General.SOURCE_APPLICATION, objPlantItem.GetItemTypeName(), sEtapID, sEtapID, sEtapID, sKey);
                        objTask.SourceItemType = objNode.Name;
                        objTask.OriginalPlantItem = objPlantItem;
                        if (!m_colTasks.ContainsKey(objTask.SourceUID + "DELETE"))
                            m_colTasks.Add(objTask.SourceUID + "DELETE", objTask);
                    }
                }
                OnProgress(this, new ProgressEventArgs(iTotal, iCurrent));
            }
        }
    }
}
