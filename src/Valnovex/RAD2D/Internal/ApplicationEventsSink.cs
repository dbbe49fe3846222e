/*
 * Receives the drawing application's COM event callbacks and forwards each one to the managed
 * ApplicationEvents owner as a call to its matching RaiseEvent method. The constructor connects
 * this object to the owner's COM event source through a connection point and keeps the returned
 * cookie. Dispose uses that cookie to disconnect before dropping the owner. Each callback runs in
 * the same order: log the start, turn COM arguments into managed wrappers, raise the managed
 * event, then log the end. For Cancel-style out parameters, the value set by the managed handlers
 * is the value returned to the COM caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Internal
{
	/// <summary>
	/// ComVisible(true) lets COM call back into this object after it is passed to Advise. The
	/// interface is implemented explicitly, so the callbacks can only be reached through a
	/// DIApplicationEventsEvents reference and never appear as public members of the class.
	/// </summary>
	[ComVisible(true)]
	public class ApplicationEventsSink : RADObject, RadInterop.DIApplicationEventsEvents
	{
		/// <summary>
		/// These two fixed ObjectType values are passed as the second argument to GetWrappedObject
		/// whenever a Sheet or Document argument is wrapped. The other object-typed callbacks use
		/// the one-argument overload instead.
		/// </summary>
		private const RadInterop.ObjectType c_eSheetObjectType = RadInterop.ObjectType.igSheet;
		private const RadInterop.ObjectType c_eDocumentObjectType = RadInterop.ObjectType.igDocument;

		/// <summary>
		/// A value of 0 means there is no live connection. Advise sets the cookie, Unadvise
		/// consumes it, and both subscribe and unsubscribe test it so that neither does its work
		/// twice.
		/// </summary>
		private int m_iCookie;
		/// <summary>
		/// This owner supplies the COM event source to connect to and receives every raised event.
		/// It is set to null in Dispose, after the connection has been removed.
		/// </summary>
		private ApplicationEvents m_oApplicationEvents = null;

		/// <summary>
		/// The sink subscribes at once, so callbacks can arrive as soon as construction finishes.
		/// The owner must therefore already be able to return its COM events object when it is
		/// passed in here.
		/// </summary>
		internal ApplicationEventsSink(ApplicationEvents oApplicationEvents)
		{
			m_oApplicationEvents = oApplicationEvents;
			SubscribeComRadApplicationEvents();
		}

		/// <summary>
		/// This does nothing if a cookie is already held, so calling it again never adds a second
		/// connection. If the COM events object is not a connection point container, the cookie
		/// stays 0 and no events arrive.
		/// </summary>
		private void SubscribeComRadApplicationEvents()
		{
			if (m_iCookie == 0)
			{
				RadInterop.ApplicationEvents oComEvents = m_oApplicationEvents.GetInternalComRadApplicationEvents();
				// The cast through object makes the as-test check the runtime COM object itself. A
				// failed query gives null rather than throwing an exception.
				IConnectionPointContainer oContainer = (object)oComEvents as IConnectionPointContainer;
				if (oContainer != null)
				{
					// This is the interface ID taken from the event interface's Guid attribute.
					// FindConnectionPoint uses it to pick the outgoing interface this sink
					// implements.
					Guid oEventsGuid = typeof(RadInterop.DIApplicationEventsEvents).GUID;
					IConnectionPoint oConnectionPoint = null;
					oContainer.FindConnectionPoint(ref oEventsGuid, out oConnectionPoint);
					// This passes this sink to the connection point, which then calls the explicit
					// interface methods below. The cookie written here is what Unadvise needs
					// later.
					oConnectionPoint.Advise(this, out m_iCookie);
				}
			}
		}

		/// <summary>
		/// This mirrors the subscribe steps. It looks the connection point up again from the
		/// owner's COM events object instead of keeping it from subscription, so
		/// m_oApplicationEvents must still be set when this runs.
		/// </summary>
		private void UnsubscribeComRadApplicationEvents()
		{
			if (m_iCookie != 0)
			{
				RadInterop.ApplicationEvents oComEvents = m_oApplicationEvents.GetInternalComRadApplicationEvents();
				IConnectionPointContainer oContainer = (object)oComEvents as IConnectionPointContainer;
				if (oContainer != null)
				{
					Guid oEventsGuid = typeof(RadInterop.DIApplicationEventsEvents).GUID;
					IConnectionPoint oConnectionPoint = null;
					oContainer.FindConnectionPoint(ref oEventsGuid, out oConnectionPoint);
					oConnectionPoint.Unadvise(m_iCookie);
					// Resetting the cookie to 0 makes a second call skip the Unadvise, so a
					// repeated Dispose does not disconnect twice.
					m_iCookie = 0;
				}
			}
		}

		/// <summary>
		/// This is the pattern shared by every callback below. LogFunctionEnd is reached only if
		/// wrapping and raising finish without an exception. The local wrapper reference is cleared
		/// after handlers have run.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.ActiveSheetChanged(RadInterop.Sheet CurrentSheet)
		{
			m_log.LogFunctionStart("ApplicationEvents.ActiveSheetChanged", this, 0);
			// The sheet type value is passed so the lookup knows the kind of wrapper to produce.
			// The result is then cast to Sheet for the typed event.
			Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(CurrentSheet, c_eSheetObjectType);
			m_oApplicationEvents.RaiseEvent_ActiveSheetChanged(oSheet);
			oSheet = null;
			m_log.LogFunctionEnd("ApplicationEvents.ActiveSheetChanged");
		}

		/// <summary>
		/// The host object can be of several COM types, so the managed event receives it as a plain
		/// object.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.AfterAttributeValueChanged(object HostObject, string sAttributeSetName, string sAttributeName)
		{
			m_log.LogFunctionStart("ApplicationEvents.AfterAttributeValueChanged", this, 0);
			object oHost = null;
			// A Sheets collection is reported as its Parent. The replaced HostObject then falls
			// through to the checks below, just like any other host.
			if (HostObject is RadInterop.Sheets)
			{
				RadInterop.Sheets oComSheets = (RadInterop.Sheets)HostObject;
				HostObject = oComSheets.Parent;
			}
			// SymbolProperties hosts get a newly constructed wrapper on every call instead of
			// going through WrapperCacheManager. Two events on the same host therefore deliver
			// distinct wrapper instances.
			if (HostObject is RadInterop.SymbolProperties)
			{
				RadInterop.SymbolProperties oComSymbolProperties = (RadInterop.SymbolProperties)HostObject;
				oHost = new SymbolProperties(oComSymbolProperties);
			}
			else
			{
				// Every other host, including the Parent substituted above, is mapped with the
				// untyped overload.
				oHost = ApplicationStarter.WrapperCacheManager.GetWrappedObject(HostObject);
			}
			m_oApplicationEvents.RaiseEvent_AfterAttributeValueChanged(oHost, sAttributeSetName, sAttributeName);
			oHost = null;
			m_log.LogFunctionEnd("ApplicationEvents.AfterAttributeValueChanged");
		}

		/// <summary>
		/// Only the closed file's name is forwarded, because this callback has no document object
		/// to wrap.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.AfterDocumentClosed(string fileName)
		{
			m_log.LogFunctionStart("ApplicationEvents.AfterDocumentClosed", this, 0);
			m_oApplicationEvents.RaiseEvent_AfterDocumentClosed(fileName);
			m_log.LogFunctionEnd("ApplicationEvents.AfterDocumentClosed");
		}

		void RadInterop.DIApplicationEventsEvents.AfterDocumentPrinted(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.AfterDocumentPrinted", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_AfterDocumentPrinted(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.AfterDocumentPrinted");
		}

		void RadInterop.DIApplicationEventsEvents.ApplicationExit()
		{
			m_log.LogFunctionStart("ApplicationEvents.ApplicationExit", this, 0);
			m_oApplicationEvents.RaiseEvent_ApplicationExit();
			m_log.LogFunctionEnd("ApplicationEvents.ApplicationExit");
		}

		void RadInterop.DIApplicationEventsEvents.BeforeActiveWindowChanged(object WindowToBeActive)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeActiveWindowChanged", this, 0);
			// The cast to SheetWindow throws InvalidCastException before any handler runs if the
			// wrapped object is of another type.
			SheetWindow oWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(WindowToBeActive);
			m_oApplicationEvents.RaiseEvent_BeforeActiveWindowChanged(oWindow);
			oWindow = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeActiveWindowChanged");
		}

		/// <summary>
		/// Cancel is an out parameter. It must be assigned on every path before returning to COM.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeApplicationExit(out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeApplicationExit", this, 0);
			// Cancel starts as false. RaiseEvent_BeforeApplicationExit then assigns it through its
			// own out parameter, and that final value tells the caller whether to stop the exit.
			Cancel = false;
			m_oApplicationEvents.RaiseEvent_BeforeApplicationExit(out Cancel);
			m_log.LogFunctionEnd("ApplicationEvents.BeforeApplicationExit");
		}

		/// <summary>
		/// This uses the same Sheets-to-Parent and SymbolProperties mapping as
		/// AfterAttributeValueChanged. Any change to how hosts are mapped must be made in both
		/// callbacks, or the two events will report different hosts.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeAttributeValueChanged(object HostObject, string sAttributeSetName, string sAttributeName, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeAttributeValueChanged", this, 0);
			Cancel = false;
			object oHost = null;
			if (HostObject is RadInterop.Sheets)
			{
				RadInterop.Sheets oComSheets = (RadInterop.Sheets)HostObject;
				HostObject = oComSheets.Parent;
			}
			if (HostObject is RadInterop.SymbolProperties)
			{
				RadInterop.SymbolProperties oComSymbolProperties = (RadInterop.SymbolProperties)HostObject;
				oHost = new SymbolProperties(oComSymbolProperties);
			}
			else
			{
				oHost = ApplicationStarter.WrapperCacheManager.GetWrappedObject(HostObject);
			}
			m_oApplicationEvents.RaiseEvent_BeforeAttributeValueChanged(oHost, sAttributeSetName, sAttributeName, out Cancel);
			oHost = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeAttributeValueChanged");
		}

		/// <summary>
		/// ToBeSaved is passed through unchanged beside the wrapped document. Only Cancel flows
		/// back to the caller.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeDocumentClose(RadInterop.Document Document, bool ToBeSaved, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeDocumentClose", this, 0);
			Cancel = false;
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_BeforeDocumentClose(oDocument, ToBeSaved, out Cancel);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeDocumentClose");
		}

		/// <summary>
		/// The printer device context arrives as an int and is forwarded without conversion.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeDocumentPrinted(RadInterop.Document Document, int hPrinterDC)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeDocumentPrinted", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_BeforeDocumentPrinted(oDocument, hPrinterDC);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeDocumentPrinted");
		}

		/// <summary>
		/// The argument order is Cancel, then SaveAs, matching the interface. The managed raise
		/// call keeps the same order.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeDocumentSave(RadInterop.Document Document, out bool Cancel, bool SaveAs)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeDocumentSave", this, 0);
			Cancel = false;
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_BeforeDocumentSave(oDocument, out Cancel, SaveAs);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeDocumentSave");
		}

		/// <summary>
		/// Each selection event wraps its COM collection in a new ObjectCollection instead of a
		/// cached wrapper.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeDrawingObjectsDeselected(RadInterop.ObjectCollection ObjectCollection)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeDrawingObjectsDeselected", this, 0);
			ObjectCollection oObjects = new ObjectCollection(ObjectCollection);
			m_oApplicationEvents.RaiseEvent_BeforeDrawingObjectsDeselected(oObjects);
			// The wrapper is disposed as soon as the raise call returns. Handlers must therefore
			// read the collection during the event and must not keep the wrapper for later.
			oObjects.Dispose();
			oObjects = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeDrawingObjectsDeselected");
		}

		void RadInterop.DIApplicationEventsEvents.BeforeDrawingObjectsSelected(RadInterop.ObjectCollection ObjectCollection)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeDrawingObjectsSelected", this, 0);
			ObjectCollection oObjects = new ObjectCollection(ObjectCollection);
			m_oApplicationEvents.RaiseEvent_BeforeDrawingObjectsSelected(oObjects);
			oObjects.Dispose();
			oObjects = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeDrawingObjectsSelected");
		}

		/// <summary>
		/// This is the cancellable notice before deletion. SheetDeleting below has no Cancel
		/// parameter.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeforeSheetDelete(RadInterop.Sheet Sheet, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeSheetDelete", this, 0);
			Cancel = false;
			// The same sheet type value as in ActiveSheetChanged is used, so both events map a
			// given COM sheet the same way.
			Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Sheet, c_eSheetObjectType);
			m_oApplicationEvents.RaiseEvent_BeforeSheetDelete(oSheet, out Cancel);
			oSheet = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeSheetDelete");
		}

		void RadInterop.DIApplicationEventsEvents.BeforeWindowClose(object Window, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeforeWindowClose", this, 0);
			Cancel = false;
			// As in BeforeActiveWindowChanged, the window is mapped untyped and then cast to
			// SheetWindow, so a different wrapper type throws before handlers run and before
			// Cancel is changed from false.
			SheetWindow oWindow = (SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Window);
			m_oApplicationEvents.RaiseEvent_BeforeWindowClose(oWindow, out Cancel);
			oWindow = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeforeWindowClose");
		}

		/// <summary>
		/// The undo/redo, clear and end transaction callbacks all wrap their Document argument with
		/// the document type value and forward it.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.BeginTransactionRedo(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeginTransactionRedo", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_BeginTransactionRedo(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeginTransactionRedo");
		}

		void RadInterop.DIApplicationEventsEvents.BeginTransactionUndo(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.BeginTransactionUndo", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_BeginTransactionUndo(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.BeginTransactionUndo");
		}

		void RadInterop.DIApplicationEventsEvents.ClearTransactions(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.ClearTransactions", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_ClearTransactions(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.ClearTransactions");
		}

		/// <summary>
		/// The command ID is forwarded as the raw int the application supplied.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.CommandAborted(int CommandID)
		{
			m_log.LogFunctionStart("ApplicationEvents.CommandAborted", this, 0);
			m_oApplicationEvents.RaiseEvent_CommandAborted(CommandID);
			m_log.LogFunctionEnd("ApplicationEvents.CommandAborted");
		}

		void RadInterop.DIApplicationEventsEvents.CompleteTransactionRedo(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.CompleteTransactionRedo", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_CompleteTransactionRedo(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.CompleteTransactionRedo");
		}

		void RadInterop.DIApplicationEventsEvents.CompleteTransactionUndo(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.CompleteTransactionUndo", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_CompleteTransactionUndo(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.CompleteTransactionUndo");
		}

		void RadInterop.DIApplicationEventsEvents.DocumentActivated(RadInterop.Document DocumentActivated)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentActivated", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(DocumentActivated, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentActivated(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentActivated");
		}

		void RadInterop.DIApplicationEventsEvents.DocumentDeactivated(RadInterop.Document DocumentDeactivated)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentDeactivated", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(DocumentDeactivated, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentDeactivated(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentDeactivated");
		}

		/// <summary>
		/// The interop parameter named DocumentType holds the open-action value, and the one named
		/// NativeDocument holds the document-type value. They are routed by their types:
		/// eOpenAction comes from DocumentType, and eDocumentType comes from NativeDocument.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.DocumentOpened(RadInterop.Document Document, RadInterop.DocumentOpenActionConstants DocumentType, RadInterop.DocumentTypeConstants NativeDocument)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentOpened", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			DocumentOpenActionConstants eOpenAction = (Valnovex.RAD2D.DocumentOpenActionConstants)DocumentType;
			DocumentTypeConstants eDocumentType = (Valnovex.RAD2D.DocumentTypeConstants)NativeDocument;
			m_oApplicationEvents.RaiseEvent_DocumentOpened(oDocument, eOpenAction, eDocumentType);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentOpened");
		}

		void RadInterop.DIApplicationEventsEvents.DocumentSaved(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentSaved", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentSaved(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentSaved");
		}

		void RadInterop.DIApplicationEventsEvents.DocumentSavedAs(RadInterop.Document Document, string fileName)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentSavedAs", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentSavedAs(oDocument, fileName);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentSavedAs");
		}

		/// <summary>
		/// HrResult and MessageString are forwarded as received. This sink does not check or turn
		/// the HRESULT into an exception, so handlers decide what a failure code means.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.DocumentSavedAsExtended(RadInterop.Document Document, string fileName, int HrResult, string MessageString)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentSavedAsExtended", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentSavedAsExtended(oDocument, fileName, HrResult, MessageString);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentSavedAsExtended");
		}

		void RadInterop.DIApplicationEventsEvents.DocumentSavedExtended(RadInterop.Document Document, int HrResult, string MessageString)
		{
			m_log.LogFunctionStart("ApplicationEvents.DocumentSavedExtended", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_DocumentSavedExtended(oDocument, HrResult, MessageString);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.DocumentSavedExtended");
		}

		/// <summary>
		/// DragDrop and IsDropDenied both create a new RADDataObjectFiles wrapper around the COM
		/// data object for each call and dispose it right after raising.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.DragDrop(RadInterop.DragDropEventConstants DragDrop, RadInterop.RADDataObjectFiles DataObject, double PointX, double PointY, RadInterop.KeyStateConstants Keystate, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.DragDrop", this, 0);
			// Cancel starts as false. The managed raise call's out value is what the application
			// sees.
			Cancel = false;
			DragDropEventConstants eDragDrop = (Valnovex.RAD2D.DragDropEventConstants)DragDrop;
			RADDataObjectFiles oDataObject = new RADDataObjectFiles(DataObject);
			KeyStateConstants eKeyState = (Valnovex.RAD2D.KeyStateConstants)Keystate;
			m_oApplicationEvents.RaiseEvent_DragDrop(eDragDrop, oDataObject, PointX, PointY, eKeyState, out Cancel);
			// After this point the data object wrapper handed to handlers is disposed. Handlers
			// must copy any file data they need during the event.
			oDataObject.Dispose();
			oDataObject = null;
			m_log.LogFunctionEnd("ApplicationEvents.DragDrop");
		}

		void RadInterop.DIApplicationEventsEvents.EmbeddedDocumentSave(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.EmbeddedDocumentSave", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_EmbeddedDocumentSave(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.EmbeddedDocumentSave");
		}

		/// <summary>
		/// combineWithPrevious stays an int and is passed ahead of the document, as in the
		/// interface.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.EndTransaction(int combineWithPrevious, RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.EndTransaction", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_EndTransaction(combineWithPrevious, oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.EndTransaction");
		}

		void RadInterop.DIApplicationEventsEvents.Help(int Data, int nCmd)
		{
			m_log.LogFunctionStart("ApplicationEvents.Help", this, 0);
			m_oApplicationEvents.RaiseEvent_Help(Data, nCmd);
			m_log.LogFunctionEnd("ApplicationEvents.Help");
		}

		void RadInterop.DIApplicationEventsEvents.InIdle(object Application)
		{
			m_log.LogFunctionStart("ApplicationEvents.InIdle", this, 0);
			// The application argument is mapped untyped and cast to WrapperApplication. An object
			// of another wrapper type throws InvalidCastException before the idle event is raised.
			WrapperApplication oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Application);
			m_oApplicationEvents.RaiseEvent_InIdle(oApplication);
			oApplication = null;
			m_log.LogFunctionEnd("ApplicationEvents.InIdle");
		}

		void RadInterop.DIApplicationEventsEvents.IsDropDenied(RadInterop.DragDropEventConstants DragDrop, RadInterop.RADDataObjectFiles DataObject, double PointX, double PointY, RadInterop.KeyStateConstants Keystate, out bool DropDenied)
		{
			m_log.LogFunctionStart("ApplicationEvents.IsDropDenied", this, 0);
			// DropDenied starts as false, so the drop is allowed unless a handler sets it to true
			// through the raise call's out parameter.
			DropDenied = false;
			DragDropEventConstants eDragDrop = (Valnovex.RAD2D.DragDropEventConstants)DragDrop;
			RADDataObjectFiles oDataObject = new RADDataObjectFiles(DataObject);
			KeyStateConstants eKeyState = (Valnovex.RAD2D.KeyStateConstants)Keystate;
			m_oApplicationEvents.RaiseEvent_IsDropDenied(eDragDrop, oDataObject, PointX, PointY, eKeyState, out DropDenied);
			oDataObject.Dispose();
			oDataObject = null;
			m_log.LogFunctionEnd("ApplicationEvents.IsDropDenied");
		}

		void RadInterop.DIApplicationEventsEvents.MoveOverQuickPickControl(object Object, int index, int Top, int Left, int bottom, int right)
		{
			m_log.LogFunctionStart("ApplicationEvents.MoveOverQuickPickControl", this, 0);
			// The object under the quick-pick control is mapped untyped and passed on as object.
			// The index and the bounds are forwarded in the interface's order: Top, Left, bottom,
			// right.
			object oObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(Object);
			m_oApplicationEvents.RaiseEvent_MoveOverQuickPickControl(oObject, index, Top, Left, bottom, right);
			oObject = null;
			m_log.LogFunctionEnd("ApplicationEvents.MoveOverQuickPickControl");
		}

		void RadInterop.DIApplicationEventsEvents.NotifyDelete(RadInterop.ModifiedObjects ObjectCollection)
		{
			m_log.LogFunctionStart("ApplicationEvents.NotifyDelete", this, 0);
			// Delete and modify notifications each build a new ModifiedObjects wrapper per call.
			// The wrapper is disposed once the raise call returns.
			ModifiedObjects oObjects = new ModifiedObjects(ObjectCollection);
			m_oApplicationEvents.RaiseEvent_NotifyDelete(oObjects);
			oObjects.Dispose();
			oObjects = null;
			m_log.LogFunctionEnd("ApplicationEvents.NotifyDelete");
		}

		void RadInterop.DIApplicationEventsEvents.NotifyModify(RadInterop.ModifiedObjects ObjectCollection)
		{
			m_log.LogFunctionStart("ApplicationEvents.NotifyModify", this, 0);
			ModifiedObjects oObjects = new ModifiedObjects(ObjectCollection);
			m_oApplicationEvents.RaiseEvent_NotifyModify(oObjects);
			oObjects.Dispose();
			oObjects = null;
			m_log.LogFunctionEnd("ApplicationEvents.NotifyModify");
		}

		/// <summary>
		/// The coordinates are forwarded as the doubles received, with no unit conversion or
		/// rounding in this sink.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.PinPointOriginChanged(double PointX, double PointY)
		{
			m_log.LogFunctionStart("ApplicationEvents.PinPointOriginChanged", this, 0);
			m_oApplicationEvents.RaiseEvent_PinPointOriginChanged(PointX, PointY);
			m_log.LogFunctionEnd("ApplicationEvents.PinPointOriginChanged");
		}

		void RadInterop.DIApplicationEventsEvents.PinPointRibbonKeyIns(double Angle, double step, double distanceX, double distanceY)
		{
			m_log.LogFunctionStart("ApplicationEvents.PinPointRibbonKeyIns", this, 0);
			m_oApplicationEvents.RaiseEvent_PinPointRibbonKeyIns(Angle, step, distanceX, distanceY);
			m_log.LogFunctionEnd("ApplicationEvents.PinPointRibbonKeyIns");
		}

		/// <summary>
		/// The ProgID string is passed on as received.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.RunMacroTerminated(string ProgID)
		{
			m_log.LogFunctionStart("ApplicationEvents.RunMacroTerminated", this, 0);
			m_oApplicationEvents.RaiseEvent_RunMacroTerminated(ProgID);
			m_log.LogFunctionEnd("ApplicationEvents.RunMacroTerminated");
		}

		void RadInterop.DIApplicationEventsEvents.SelectToolModifiedElements(bool ElementsCopied)
		{
			m_log.LogFunctionStart("ApplicationEvents.SelectToolModifiedElements", this, 0);
			m_oApplicationEvents.RaiseEvent_SelectToolModifiedElements(ElementsCopied);
			m_log.LogFunctionEnd("ApplicationEvents.SelectToolModifiedElements");
		}

		void RadInterop.DIApplicationEventsEvents.SheetCreated(RadInterop.Sheet Sheet)
		{
			m_log.LogFunctionStart("ApplicationEvents.SheetCreated", this, 0);
			Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Sheet, c_eSheetObjectType);
			m_oApplicationEvents.RaiseEvent_SheetCreated(oSheet);
			oSheet = null;
			m_log.LogFunctionEnd("ApplicationEvents.SheetCreated");
		}

		void RadInterop.DIApplicationEventsEvents.SheetDeleting(RadInterop.Sheet Sheet)
		{
			m_log.LogFunctionStart("ApplicationEvents.SheetDeleting", this, 0);
			Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Sheet, c_eSheetObjectType);
			m_oApplicationEvents.RaiseEvent_SheetDeleting(oSheet);
			oSheet = null;
			m_log.LogFunctionEnd("ApplicationEvents.SheetDeleting");
		}

		void RadInterop.DIApplicationEventsEvents.SheetNameChanged(RadInterop.Sheet Sheet, string sheetName)
		{
			m_log.LogFunctionStart("ApplicationEvents.SheetNameChanged", this, 0);
			Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Sheet, c_eSheetObjectType);
			m_oApplicationEvents.RaiseEvent_SheetNameChanged(oSheet, sheetName);
			oSheet = null;
			m_log.LogFunctionEnd("ApplicationEvents.SheetNameChanged");
		}

		/// <summary>
		/// The COM error status is copied into the managed enum type, and the log file path is
		/// forwarded as received.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.SolverErrorEvent(RadInterop.ErrorStatusConstants ErrorStatus, string Logfile)
		{
			m_log.LogFunctionStart("ApplicationEvents.SolverErrorEvent", this, 0);
			ErrorStatusConstants eErrorStatus = (Valnovex.RAD2D.ErrorStatusConstants)ErrorStatus;
			m_oApplicationEvents.RaiseEvent_SolverErrorEvent(eErrorStatus, Logfile);
			m_log.LogFunctionEnd("ApplicationEvents.SolverErrorEvent");
		}

		/// <summary>
		/// StyleType keeps its interop ObjectType type. Only the document is wrapped.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.StyleAdded(RadInterop.Document Document, string StyleName, RadInterop.ObjectType StyleType)
		{
			m_log.LogFunctionStart("ApplicationEvents.StyleAdded", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_StyleAdded(oDocument, StyleName, (ObjectType)StyleType);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.StyleAdded");
		}

		void RadInterop.DIApplicationEventsEvents.StyleResourcesChanged(RadInterop.Document Document)
		{
			m_log.LogFunctionStart("ApplicationEvents.StyleResourcesChanged", this, 0);
			Document oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Document, c_eDocumentObjectType);
			m_oApplicationEvents.RaiseEvent_StyleResourcesChanged(oDocument);
			oDocument = null;
			m_log.LogFunctionEnd("ApplicationEvents.StyleResourcesChanged");
		}

		/// <summary>
		/// The located object is mapped untyped. Cancel starts as false, and handlers can set it
		/// through the raise call to reject the object.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.ValidateLocatedObject(RadInterop.ValidateLocatedObjectConstants vloConstant, object DrawingObject, out bool Cancel)
		{
			m_log.LogFunctionStart("ApplicationEvents.ValidateLocatedObject", this, 0);
			Cancel = false;
			ValidateLocatedObjectConstants eValidateConstant = (Valnovex.RAD2D.ValidateLocatedObjectConstants)vloConstant;
			object oDrawingObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(DrawingObject);
			m_oApplicationEvents.RaiseEvent_ValidateLocatedObject(eValidateConstant, oDrawingObject, out Cancel);
			oDrawingObject = null;
			m_log.LogFunctionEnd("ApplicationEvents.ValidateLocatedObject");
		}

		/// <summary>
		/// The Variable argument is mapped with the untyped overload and cast to Variable, so
		/// another wrapper type throws InvalidCastException before anything is raised.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.VariableTableChanged(RadInterop.Variable oComVariable, out RadInterop.VariableTableChangedConstants cVariableTableType)
		{
			m_log.LogFunctionStart("ApplicationEvents.VariableTableChanged", this, 0);
			Variable oVariable = (Variable)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComVariable);
			// The out parameter must be assigned before returning. It is always set to the same
			// fixed value, which is then cast to the managed enum and raised, so handlers always
			// receive that one value.
			cVariableTableType = (RadInterop.VariableTableChangedConstants)1;
			VariableTableChangedConstants eTableType = (VariableTableChangedConstants)cVariableTableType;
			m_oApplicationEvents.RaiseEvent_VariableTableChanged(oVariable, eTableType);
			oVariable = null;
			m_log.LogFunctionEnd("ApplicationEvents.VariableTableChanged");
		}

		/// <summary>
		/// VariableTableClosed and VariableTableOpened carry no arguments and only forward the
		/// notice.
		/// </summary>
		void RadInterop.DIApplicationEventsEvents.VariableTableClosed()
		{
			m_log.LogFunctionStart("ApplicationEvents.VariableTableClosed", this, 0);
			m_oApplicationEvents.RaiseEvent_VariableTableClosed();
			m_log.LogFunctionEnd("ApplicationEvents.VariableTableClosed");
		}

		void RadInterop.DIApplicationEventsEvents.VariableTableOpened()
		{
			m_log.LogFunctionStart("ApplicationEvents.VariableTableOpened", this, 0);
			m_oApplicationEvents.RaiseEvent_VariableTableOpened();
			m_log.LogFunctionEnd("ApplicationEvents.VariableTableOpened");
		}

		/// <summary>
		/// The order matters here. UnsubscribeComRadApplicationEvents reads m_oApplicationEvents to
		/// find the connection point again, so the owner is cleared only after the connection is
		/// removed.
		/// </summary>
		internal void Dispose()
		{
			UnsubscribeComRadApplicationEvents();
			// After this point, any callback still delivered would fail on the null owner, so
			// Dispose must run only when no more events are expected.
			m_oApplicationEvents = null;
		}
	}
}
