/*
 * Stand-in for the host's application manager (InteropSPELAppMgrInf.IAppMgr, ProgId
 * SPELAppMgr.AppMgr), with the members 105 calls. It works on the run's plant (the data pile
 * stand-in's, opened by SpelHost --plant): the connection is 1 while a plant is open, transactions
 * are the plant's, and as a business object (InteropSPELBusinessInf) it retrieves, creates, saves
 * and deletes the plant's items. The selection is what ShowInPropGridSPID shows, the contexts those
 * SetContext sets, and SendMessage publishes a "SpelSystemMessage" notification through the
 * observer hub (InData StrMsgID, StrParam, VarParam), as the host does. RADApplication is the
 * engine application the host sets when it loads one. State is the host's: one for the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;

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

    [ComVisible(true), ProgId("SPELAppMgr.AppMgr"), ClassInterface(ClassInterfaceType.None)]
    public class AppMgrClass : InteropSPELBusinessInf.BOCommonClass, IAppMgr
    {
        private static readonly List<ISPItem> s_selection = new List<ISPItem>();
        private static readonly HashSet<string> s_contexts = new HashSet<string>();

        public AppMgrClass()
        {
            PlantConnection(ConnectionID);
        }

        /// <summary>The engine application the host loaded, or null.</summary>
        public static Valnovex.RAD2D.Interop.RAD2D.Application Engine { get; set; }

        public ISPItems SelectedItems
        {
            get
            {
                ISPItems items = new PlantItems();
                foreach (ISPItem selected in s_selection)
                {
                    ISPItem item = selected;
                    string key = item.ID;
                    items.Add(ref item, ref key);
                }
                return items;
            }
        }

        public ISPItem SelectedItem => s_selection.FirstOrDefault();
        public void BeginTransaction() => Plant.DataPile.BeginTrans();
        public void CommitTransaction(bool keepOpen) => Plant.DataPile.CommitTrans();
        public void RollBackTransaction() => Plant.DataPile.RollbackTrans();
        public bool TransactionInProgress => Plant.DataPile != null && Plant.DataPile.TransactionInProgress;
        public string AppName => System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
        public new int ConnectionID => Plant.DataPile != null ? 1 : 0;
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
            foreach (ISPItem item in items) s_selection.Add(item);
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
    }
}
