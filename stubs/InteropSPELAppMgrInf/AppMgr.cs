/*
 * Stand-in for the host's application manager (InteropSPELAppMgrInf.IAppMgr, ProgId
 * SPELAppMgr.AppMgr), with the members 105 calls. It works on the run's plant (the data pile
 * stand-in's, opened by SpelHost --plant): the connection is 1 while a plant is open, transactions
 * are the plant's, and as a business object (InteropSPELBusinessInf) it retrieves, creates, saves
 * and deletes the plant's items. The selection is what ShowInPropGridSPID shows, the contexts those
 * SetContext sets; as the PBO container (SPELPBOInf.IPBOCommon) it serves the parallel-equipment
 * business object of its connection, which 005's COM factory opens; it answers the "GetActiveCBDItems" notification with the plant items on the
 * active diagram (here the selected drawing's representations), and SendMessage publishes a "SpelSystemMessage" notification through the
 * observer hub (InData StrMsgID, StrParam, VarParam), as the host does, and so do its commit and
 * rollback ("TransactionCommited", "TransactionRolledBack"). RADApplication is the
 * engine application the host sets when it loads one. State is the host's: one for the process.
 * As the host hands it out it is a COM object (its callers release it): AppMgrClass extends the
 * coclass AppMgrCoClass, which the COM runtime stand-in (stubs/native) creates as AppMgrServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using InteropSPELBusinessInf;

namespace InteropSPELAppMgrInf
{
    public interface IAppMgr
    {
        ISPItems SelectedItems { get; }
        ISPItem SelectedItem { get; }
        void BeginTransaction();
        void CommitTransaction(bool keepOpen);
        void RollBackTransaction();
        bool TransactionInProgress { get; }
        string AppName { get; }
        int ConnectionID { get; }
        bool IsContextSet(string context);
        void SetContext(string context, bool append);
        void ShowInPropGridSPID(string spId, string itemType, bool append);
        int SendMessage(string msgId, ref string param, ref object varParam);
        Valnovex.RAD2D.Interop.RAD2D.Application RADApplication { get; }
        bool AutomationMode { get; }
    }

    [ComImport, Guid("3D9B7C4E-2A61-4E0F-8B5D-6C1A9E7F2B40")]
    public class AppMgrCoClass
    {
    }

    [ComVisible(true), Guid("3D9B7C4E-2A61-4E0F-8B5D-6C1A9E7F2B40"), ClassInterface(ClassInterfaceType.None)]
    public class AppMgrServer
    {
    }

    [ComVisible(true), ProgId("SPELAppMgr.AppMgr"), ClassInterface(ClassInterfaceType.None)]
    public class AppMgrClass : AppMgrCoClass, IAppMgr, IBOCommon, SPELPBOInf.IPBOCommon
    {
        private static readonly List<ISPItem> s_selection = new List<ISPItem>();
        /// <summary>The navigation XML of each item shown: a read of the selection retrieves its items anew, as the host hands out items that their callers release.</summary>
        private static readonly List<string> s_selectionXml = new List<string>();
        private static readonly HashSet<string> s_contexts = new HashSet<string>();
        private readonly IBOCommon _bo = new BOCommonClass();
        private SPELPBOInf.IPBOCommon _pbo;

        private static Valnovex.Spel.Observer.ISubject s_answering;

        public AppMgrClass()
        {
            _bo.PlantConnection(ConnectionID);
            var subject = new Valnovex.Spel.Observer.SubjectFactory().GetSubject();
            if (subject != s_answering)
            {
                subject.Register("GetActiveCBDItems", AnswerActiveCBDItems);
                s_answering = subject;
            }
        }

        /// <summary>ItemsXML: Root/Item[@ID1] for each plant item represented on the active diagram;
        /// no answer when no drawing is active.</summary>
        private static void AnswerActiveCBDItems(Valnovex.Spel.Observer.Notification notification)
        {
            ISPItem drawing = s_selection.FirstOrDefault();
            if (drawing == null) return;
            var root = new System.Xml.Linq.XElement("Root");
            using (var reader = Plant.Command("SELECT DISTINCT SP_PlantItemID FROM Representation WHERE SP_DocumentID = @p0 AND SP_PlantItemID IS NOT NULL", drawing.ID).ExecuteReader())
            {
                while (reader.Read()) root.Add(new System.Xml.Linq.XElement("Item", new System.Xml.Linq.XAttribute("ID1", reader.GetString(0))));
            }
            notification.OutData["ItemsXML"] = root.ToString();
        }

        /// <summary>The engine application the host loaded, or null.</summary>
        public static Valnovex.RAD2D.Interop.RAD2D.Application Engine { get; set; }

        public ISPItems SelectedItems
        {
            get
            {
                ISPItems items = new PlantItems();
                foreach (string xml in s_selectionXml)
                {
                    ISPItems found = null;
                    RetrieveISPItems(ref found, xml);
                    foreach (ISPItem selected in found)
                    {
                        ISPItem item = selected;
                        string key = item.ID;
                        items.Add(ref item, ref key);
                    }
                }
                return items;
            }
        }

        public ISPItem SelectedItem => s_selection.FirstOrDefault();
        public void BeginTransaction() => Plant.DataPile.BeginTrans();
        /// <summary>Commits the plant's transaction and sends the host's "TransactionCommited" message.</summary>
        public void CommitTransaction(bool keepOpen)
        {
            Plant.DataPile.CommitTrans();
            Send("TransactionCommited");
        }

        /// <summary>Rolls the plant's transaction back and sends the host's "TransactionRolledBack" message.</summary>
        public void RollBackTransaction()
        {
            Plant.DataPile.RollbackTrans();
            Send("TransactionRolledBack");
        }

        private void Send(string msgId)
        {
            string param = string.Empty;
            object varParam = null;
            SendMessage(msgId, ref param, ref varParam);
        }
        public bool TransactionInProgress => Plant.DataPile != null && Plant.DataPile.TransactionInProgress;
        public string AppName => System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
        public int ConnectionID => Plant.DataPile != null ? 1 : 0;
        public Valnovex.RAD2D.Interop.RAD2D.Application RADApplication => Engine;
        public bool AutomationMode => !Environment.UserInteractive;

        /// <summary>Whether every context of the pipe-separated list is set.</summary>
        public bool IsContextSet(string context) => context.Split('|').All(s_contexts.Contains);

        public void SetContext(string context, bool append)
        {
            if (!append) s_contexts.Clear();
            s_contexts.UnionWith(context.Split('|'));
        }

        /// <summary>Shows the item in the property grid, which makes it the selection (or adds it).</summary>
        public void ShowInPropGridSPID(string spId, string itemType, bool append)
        {
            ISPItems items = null;
            string xml = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation(itemType, Plant.IdColumn, "=", spId).OuterXml;
            if (RetrieveISPItems(ref items, xml) != 0) throw new COMException(LastErrorMessage);
            if (!append) s_selection.Clear();
            if (!append) s_selectionXml.Clear();
            foreach (ISPItem item in items) s_selection.Add(item);
            s_selectionXml.Add(xml);
        }

        public int SendMessage(string msgId, ref string param, ref object varParam)
        {
            var notification = new Valnovex.Spel.Observer.Notification("SpelSystemMessage", AppName);
            notification.InData.Add("StrMsgID", msgId);
            notification.InData.Add("StrParam", param);
            notification.InData.Add("VarParam", varParam);
            ((Valnovex.Spel.Observer.Com.ISubjectFactory)new Valnovex.Spel.Observer.SubjectFactory()).GetSubject().Notify(notification);
            return 0;
        }

        // The business object of the application's connection.
        public string ItemType { get => _bo.ItemType; set => _bo.ItemType = value; }
        public string LastErrorMessage => _bo.LastErrorMessage;
        public ISPDataPile BoDataPile => _bo.BoDataPile;
        public int PlantConnection(int connectionID) => _bo.PlantConnection(connectionID);
        public int RetrieveISPItems(ref ISPItems items, string xml) => _bo.RetrieveISPItems(ref items, xml);
        public int SaveISPItems(ISPItems items, int saveMode, bool validate) => _bo.SaveISPItems(items, saveMode, validate);
        public int NewISPItem(bool persist, string itemType, ref ISPItem item, ISPItem sourceItem, string templateName, object attributes) => _bo.NewISPItem(persist, itemType, ref item, sourceItem, templateName, attributes);
        public int DeleteItem(ISPItem item, bool permanent, string reason) => _bo.DeleteItem(item, permanent, reason);
        public int DeleteItems(ISPItems items, bool permanent) => _bo.DeleteItems(items, permanent);
        public int PropertyChange(ISPItem item, string propertyName, object value, ref ISPAttributes originalAttributes) => _bo.PropertyChange(item, propertyName, value, ref originalAttributes);
        public int ApplyProfile(string profileID, ISPItems items, VBA.Collection options) => _bo.ApplyProfile(profileID, items, options);
        public int ServiceRequest(string serviceName, VBA.Collection inParams, ref VBA.Collection outParams) => _bo.ServiceRequest(serviceName, inParams, ref outParams);
        public int RelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType) => _bo.RelateIspItem(relationName, left, right, leftItemType, rightItemType);
        public int UnRelateIspItem(string relationName, object left, object right, string leftItemType, string rightItemType) => _bo.UnRelateIspItem(relationName, left, right, leftItemType, rightItemType);
        public int GetChildren(string SP_ID, ref string itemsXml) => _bo.GetChildren(SP_ID, ref itemsXml);
        public int GetParents(string SP_ID, ref string itemsXml) => _bo.GetParents(SP_ID, ref itemsXml);
        public int DuplicateItem(string sTemplate, string itemId, DuplicationMethod duplicationMethod, ref ISPItem item, object arg1, object arg2, object arg3, object arg4, int flags) => _bo.DuplicateItem(sTemplate, itemId, duplicationMethod, ref item, arg1, arg2, arg3, arg4, flags);

        // The PBO container: the parallel-equipment business object of the application's connection.
        private SPELPBOInf.IPBOCommon Pbo => _pbo ?? (_pbo = new SPELBOFactory.BOFactory().OpenPBO(ConnectionID));
        public ISPItem CreateNewParallelItem(string SP_ID1, string SP_ID2, SPELPBOInf.ElectricalFlowDirection direction) => Pbo.CreateNewParallelItem(SP_ID1, SP_ID2, direction);
        public ISPItem CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2) => Pbo.CreateNewParallelJoin(parallelEquipmentID, SP_ID1, SP_ID2);
        public bool IsParallelEquipment(string SP_ID) => Pbo.IsParallelEquipment(SP_ID);
        public bool IsInParallelBranch(string SP_ID) => Pbo.IsInParallelBranch(SP_ID);
        public void DeleteParallelItem(string SP_ID1, string SP_ID2, SPELPBOInf.ElectricalFlowDirection direction) => Pbo.DeleteParallelItem(SP_ID1, SP_ID2, direction);
        public void DeleteParallelJoin(string SP_ID1, string SP_ID2) => Pbo.DeleteParallelJoin(SP_ID1, SP_ID2);
        public SPELExceptionsNET.IException LastException => Pbo.LastException;
        public SPELPBOInf.IParallelEquipmentsNavigator ReadAllChains() => Pbo.ReadAllChains();
        public SPELPBOInf.IParallelEquipmentsNavigator ReadChainOfItem(string spid, bool onlyNeighbours) => Pbo.ReadChainOfItem(spid, onlyNeighbours);
        public SPELPBOInf.IParallelEquipmentsNavigator ReadChainOfItems(VBA.Collection SP_IDs, bool onlyNeighbours) => Pbo.ReadChainOfItems(SP_IDs, onlyNeighbours);
        public VBA.Collection GetAllowedParallelJoinTypes() => Pbo.GetAllowedParallelJoinTypes();
        int SPELPBOInf.IPBOCommon.ConnectionID { get => Pbo.ConnectionID; set => Pbo.ConnectionID = value; }
        public VBA.Collection GetAllowedParallelTypes() => Pbo.GetAllowedParallelTypes();
        public VBA.Collection GetAllowedParallelTypesForType(string itemTypeName) => Pbo.GetAllowedParallelTypesForType(itemTypeName);
    }
}
