/*
 * The application manager as the program's parts see it (Factory.GetAppMgr): selection,
 * transactions, context, messages, the engine application, the automation mode, and the
 * OnSpelSystemMessage event. AppMgr implements it over the host's COM application manager.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;
    using Valnovex.Spel.ComponentModel;
    using Valnovex.Spel.SpelItems;

    public interface IAppMgr
    {
        event EventHandler<MessageEventArgs> OnSpelSystemMessage;
        ISPELItemsCollection SelectedItems { get; }
        ISPELItem SelectedItem { get; }
        void BeginTransaction();
        void CommitTransaction();
        bool TransactionInProgress { get; }
        void RollBackTransaction();
        string ApplicationName { get; }
        int ConnectionID { get; }
        bool IsContextSet(string context);
        void SetContext(string context, bool append);
        void SetContext(string context);
        void ShowInPropGridSPID(string strSP_ID, string strItemType, bool bAppend);
        int SendMessage(string strMsgID, ref string strParam, object varParam = null);
        Valnovex.RAD2D.Interop.RAD2D.Application RADApplication { get; }
        bool AutomationMode { get; }
        void Close();
    }
}
