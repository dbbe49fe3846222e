/*
 * Stand-in for the native bridge between the 2D engine and its .NET API (type library
 * Valnovex.RAD2D.Interop.RADNetBridge, coclass RADNetAutoBridgeClass): the managed class that the
 * COM runtime stand-in creates for the coclass's CLSID when 056's ApplicationStarter does `new
 * RADNetAutoBridgeClass()`. It tells the .NET API each engine object's type, key, sheet and
 * document, and finds an object again by its key; once attached to the engine's application it
 * passes on the engine's notifications (document closed, sheet deleted) as its private events.
 * Under Mono a subscription on the coclass reaches this class's events through COM.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RADNetBridge;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    [Guid("16A4F6DD-BFF6-4EB8-A628-B6C2F2D210BC"), ClassInterface(ClassInterfaceType.None)]
    public class RADNetBridgeServer : IRADNetAutoBridge, _IBridgeNetPrivateEvents_Event
    {
        private EngineRADApplication m_oApplication;

        public event _IBridgeNetPrivateEvents_ExitInstanceEventHandler ExitInstance;
        public event _IBridgeNetPrivateEvents_DocumentCloseEventHandler DocumentClose;
        public event _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler DocumentSaveAs;
        public event _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler RADNotifyDelete;
        public event _IBridgeNetPrivateEvents_SheetDeleteEventHandler SheetDelete;

        internal void OnDocumentClose(int storage)
        {
            Notify(DocumentClose, storage);
        }

        internal void OnSheetDelete(string sheetKey, int storage)
        {
            Notify(SheetDelete, sheetKey, storage);
        }

        /// <summary>
        /// Calls each subscriber in turn; as with a COM event source, a subscriber's failure comes
        /// back as an error code that the source passes over.
        /// </summary>
        private static void Notify(Delegate subscribers, params object[] arguments)
        {
            foreach (Delegate subscriber in subscribers == null ? new Delegate[0] : subscribers.GetInvocationList())
            {
                try { subscriber.DynamicInvoke(arguments); }
                catch (System.Reflection.TargetInvocationException) { }
            }
        }

        /// <summary>
        /// The automation application of the engine's top-level application object (or of an
        /// engine object); the bridge attaches to it.
        /// </summary>
        public object GetRADApplication(object pWrapperApplication)
        {
            EngineApplication topLevel = pWrapperApplication as EngineApplication;
            m_oApplication = topLevel != null ? (EngineRADApplication)topLevel.RADApplication : ((EngineObject)pWrapperApplication).App;
            m_oApplication.Bridge = this;
            m_oApplication.TopLevel = topLevel ?? m_oApplication.TopLevel;
            return m_oApplication;
        }

        public void DetachRADApplication()
        {
            if (m_oApplication != null && m_oApplication.Bridge == this)
            {
                m_oApplication.Bridge = null;
            }
            m_oApplication = null;
        }

        public void SetBridgeOnDraft() { }
        public void LockDraft() { }
        public void UnlockDraft() { }

        public int GetRadType(object RADComObject)
        {
            return (int)(ObjectType)((dynamic)RADComObject).Type;
        }

        public void GetUniqueKey(object RADObject, out string UniqueKey, out bool bMembassy, out int DocumentStorage, out object RADDocument)
        {
            EngineObject engineObject = (EngineObject)RADObject;
            UniqueKey = engineObject.RoadMap;
            bMembassy = false;
            DocumentStorage = engineObject.Doc.Storage;
            RADDocument = engineObject.Doc;
        }

        public object GetTopSheet(object pObject)
        {
            return ((EngineObject)pObject).OnSheet;
        }

        public int GetDocumentStorageAsLong(object pDocument)
        {
            return ((EngineDocument)pDocument).Storage;
        }

        /// <summary>The sheet or element of the document with that id, or null.</summary>
        public object GetObjectFromKey(int objectKey, object pDocument)
        {
            return ((EngineSheets)((EngineDocument)pDocument).Sheets).Items
                .SelectMany(sheet => new EngineObject[] { sheet }.Concat(sheet.Elements))
                .FirstOrDefault(item => item.Id == objectKey);
        }

        public object GetInProcRADApplication(string AppName, string AppResourceName, string AppPath, string AppStartUpDllClsid, string AppDispatchObjectClsid, int FrameType, bool Embedded, string AppEnvironmentName) { throw new NotImplementedException(); }
        public object GetInProcDefaultApplication() { throw new NotImplementedException(); }
        public void ExitRADApplication(object pRadApplication) { throw new NotImplementedException(); }
        public void GetAttributeUniqueKey(object RADObject, out string UniqueKey, out string parentUniqueKey, out int DocumentStorage, out object RADDocument, out int RadType) { throw new NotImplementedException(); }
    }
}
