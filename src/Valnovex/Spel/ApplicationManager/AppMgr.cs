/*
 * Exposes a COM application manager to .NET callers under three interfaces: application-manager
 * members, business-object item operations and parallel-equipment operations. AppMgr holds the COM
 * object and routes each call one of three ways. Selection, transactions, context and messaging go
 * straight to the COM object. Item retrieval, saving, deletion, property changes and relations go
 * to a lazily built BOAdapter, and parallel-equipment calls go to a PBOAdapter built from the same
 * COM object. Almost every entry point checks its arguments first and throws ArgumentException or
 * ArgumentNullException before any COM call. System messages arrive through an observer subject
 * registered in the constructor and are re-raised as OnSpelSystemMessage events, and Close
 * releases the COM object, so it should be the last call on an instance.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;

    using Valnovex.RAD2D;                   // via SpelUtilities
    using Valnovex.BELTEVIK;                    // via SpelItems
    using Valnovex.Spel.BO.Common;          // via SpelUtilities
    using static Valnovex.Spel.BO.Factory;
    using Valnovex.Spel.ComponentModel;     // via SpelUtilities
    using Valnovex.Spel.Observer;
    using Valnovex.Spel.SpelItems;

    using InteropSPELAppMgrInf;

    using IPBOCommon = Valnovex.Spel.BO.ParallelEquipments.IPBOCommon;

    /// <summary>
    /// Application Manger class
    /// </summary>
    internal class AppMgr : Valnovex.Spel.ApplicationManager.IAppMgr,
                            Valnovex.Spel.BO.Common.IBOCommon,
                            Valnovex.Spel.BO.ParallelEquipments.IPBOCommon
    {
        #region Private Members

        /// <summary>
        /// The component object
        /// </summary>
        private InteropSPELAppMgrInf.IAppMgr _ComAppMgr;

        /// <summary>
        /// Stores the handlers of the OnSpelSystemMessage event.
        /// </summary>
        private EventHandler<MessageEventArgs> interopAppMgrSpelMessage;

        /// <summary>
        /// Stores a Data Object adapter that brings BO change notifications to .NET.
        /// </summary>
        /// <remarks>
        /// The value is lazy initialized in the BOAdapter property.
        /// <para>
        /// We use operator composition to reuse the IBOCommon implementation of the
        /// COM BO this AppMgr wraps.
        /// </para>
        /// </remarks>
        private IBOCommon _boAdapter = null;


        /// <summary>
        /// Stores a Parallel Equipment adapter that brings .NET access methods.
        /// </summary>
        private IPBOCommon _pboCommon = null;

        #endregion Private Members

        #region Public Events

        /// <summary>
        /// Represents an event to notify AppMgr End User of actions occurring on AppMgrNet 
        /// </summary>
        public event EventHandler<MessageEventArgs> OnSpelSystemMessage
        {
            // Handlers are combined into the private delegate interopAppMgrSpelMessage, which only
            // MessageNotification invokes; removing a handler that was never added leaves the list
            // unchanged.
            add { interopAppMgrSpelMessage += value; }
            remove { interopAppMgrSpelMessage -= value; }
        }

        #endregion Public Events

        /// <summary>
        /// Requires a non-null COM application manager. The null check runs before anything is
        /// stored or registered, so a failed construction leaves no subscription on the subject.
        /// </summary>
        internal AppMgr(InteropSPELAppMgrInf.IAppMgr appMgr)
        {
            if (appMgr == null)
            {
                throw new ArgumentNullException("appMgr", "appMgr is null.");
            }

            // Every member of this class except the event and RadNetApplication reaches this
            // object, directly or through one of the two adapters, so it must be set before the
            // registration below can deliver anything useful.
            _ComAppMgr = appMgr;

            // Obtains the observer subject from a SubjectFactory and subscribes
            // MessageNotification under the "SpelSystemMessage" name; this registration is the
            // only route by which OnSpelSystemMessage is raised.
            SubjectFactory factory = new SubjectFactory();
            ISubject subject = factory.GetSubject();

            subject.Register("SpelSystemMessage",
                            MessageNotification);
        }

        /// <summary>
        /// Turns a SpelSystemMessage notification into MessageEventArgs. InData must be a
        /// Dictionary&lt;string, object&gt; with StrMsgID, StrParam and VarParam keys: a missing
        /// key throws KeyNotFoundException, a null StrMsgID throws on ToString, and a StrParam that
        /// is not a string throws InvalidCastException. For example, InData of { StrMsgID = 42,
        /// StrParam = "x", VarParam = null } gives StrMsgID "42", StrParam "x" and a null VarParam.
        /// </summary>
        private void MessageNotification(Notification notification)
        {
            // With no subscribers nothing is read from the notification, so a malformed InData
            // only causes an exception when at least one handler is attached. The dictionary is
            // cast once per key, three times in all.
            if (interopAppMgrSpelMessage != null)
                interopAppMgrSpelMessage(this, new MessageEventArgs
                {
                    StrMsgID = ((System.Collections.Generic.Dictionary<string, object>)notification.InData)["StrMsgID"]
                                                                .ToString(),
                    StrParam = (string)((System.Collections.Generic.Dictionary<string, object>)notification.InData)["StrParam"],
                    VarParam = ((System.Collections.Generic.Dictionary<string, object>)notification.InData)["VarParam"]
                });
        }

        /// <summary>
        /// Gets the radnet application
        /// </summary>
        public Valnovex.RAD2D.Application RadNetApplication
        {
            get
            {
                Valnovex.RAD2D.Application radApp = null;
                return radApp;
            }
        }

        #region IAppMgr Members

        /// <summary>
        /// Gets the selected items.
        /// </summary>
        /// <value>The selected items.</value>
        ISPELItemsCollection IAppMgr.SelectedItems
        {
            get 
            { 
                // Each read wraps the current COM selection through
                // Factory.CreateSPELItemsCollection; nothing is cached in this class, so two reads
                // can wrap different selections.
                return Valnovex.Spel.SpelItems.Factory.CreateSPELItemsCollection
                                                        (_ComAppMgr.SelectedItems); 
            }
        }

        /// <summary>
        /// Gets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        ISPELItem IAppMgr.SelectedItem
        {
            get 
            {
                // Same approach as SelectedItems, using the single-item factory method; the result
                // depends on whatever the COM object reports as selected at the moment of the
                // read.
                return Valnovex.Spel.SpelItems.Factory.CreateSPELItem(_ComAppMgr.SelectedItem);
            }
        }

        /// <summary>
        /// Begins the transaction.
        /// </summary>
        void IAppMgr.BeginTransaction()
        {
            // Transaction state lives only in the COM object; this wrapper keeps no flag of its
            // own and does no state check before forwarding.
            _ComAppMgr.BeginTransaction();
        }

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        void IAppMgr.CommitTransaction()
        {
            // Always passes false as the COM commit's argument; callers of this interface cannot
            // pass any other value.
            _ComAppMgr.CommitTransaction(false);
        }

        /// <summary>
        /// Gets a value indicating whether [transaction in progress].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [transaction in progress]; otherwise, <c>false</c>.
        /// </value>
        bool IAppMgr.TransactionInProgress
        {
            // Read from the COM object on every access, so it reflects transactions begun or ended
            // by any other client of the same COM object as well.
            get { return _ComAppMgr.TransactionInProgress; }
        }

        /// <summary>
        /// Rolls the back transaction.
        /// </summary>
        void IAppMgr.RollBackTransaction()
        {
            _ComAppMgr.RollBackTransaction();
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        /// <value>The name of the application.</value>
        string IAppMgr.ApplicationName
        {
            // The interface's ApplicationName is served by the COM property named AppName.
            get { return _ComAppMgr.AppName; }
        }

        /// <summary>
        /// Gets the connection ID.
        /// </summary>
        /// <value>The connection ID.</value>
        int IAppMgr.ConnectionID
        {
            // This is the COM application manager's own connection ID; the parallel-equipment
            // ConnectionID further down is read through a different COM interface.
            get { return _ComAppMgr.ConnectionID; }
        }

        /// <summary>
        /// Determines whether the specified context is set.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>
        /// 	<c>true</c> if the specified context is set; otherwise, <c>false</c>.
        /// </returns>
        bool IAppMgr.IsContextSet(string context)
        {
            // Null or empty context is rejected here; any non-empty string, including a
            // pipe-separated list, is passed to the COM object unchanged.
            if (string.IsNullOrEmpty(context))
            {
                throw new ArgumentException("context is null or empty.", "context");
            }

            return _ComAppMgr.IsContextSet(context);
        }

        /// <summary>
        /// This method replaces all previously set contexts for our commands with the given new context.
        /// To set more than one context at the same time you can either concatenate them with a delimited by pipe character: "Context1|Context2|Context3"
        /// To start a new argument on the same context(no pipe character) you should set the append flag to true when calling this method.
        /// </summary>
        /// <param name="context">The new Context for our commands</param>
        /// <param name="append">if true, keeps previous context. if false, resets previous context</param>
        void IAppMgr.SetContext(string context, bool append)
        {
            if (string.IsNullOrEmpty(context))
            {
                throw new ArgumentException("context is null or empty.", "context");
            }

            // append is forwarded exactly as given; the only check made in this wrapper is the
            // non-empty context above.
            _ComAppMgr.SetContext(context, append);
        }

        /// <summary>
        /// Sets the context.
        /// </summary>
        /// <param name="context">The context.</param>
        void IAppMgr.SetContext(string context)
        {
            // This overload behaves as SetContext(context, false): it always replaces the contexts
            // already set rather than adding to them.
            if (string.IsNullOrEmpty(context))
            {
                throw new ArgumentException("context is null or empty.", "context");
            }

            _ComAppMgr.SetContext(context, false);
        }

        /// <summary>
        /// Unlike the context members, this method checks none of its arguments; null or empty
        /// values go straight to the COM object.
        /// </summary>
        void IAppMgr.ShowInPropGridSPID(string strSP_ID, string strItemType, 
                                                                bool bAppend)
        {
            _ComAppMgr.ShowInPropGridSPID(strSP_ID, strItemType, bAppend);
        }

        int IAppMgr.SendMessage(string strMsgID, ref string strParam, object varParam)
        {
            // strParam is passed by reference all the way through, so a value the COM side writes
            // back reaches the caller. varParam is a by-value parameter here, so the COM call
            // receives a reference to the local copy and anything it writes back stays inside this
            // method. The COM return value is handed back unchanged.
            return _ComAppMgr.SendMessage(strMsgID, ref strParam, ref varParam);
        }

        Valnovex.RAD2D.Interop.RAD2D.Application IAppMgr.RADApplication
        {
            // Returns the COM object's RAD application as is, without wrapping it.
            get { return _ComAppMgr.RADApplication; }
        }

        #endregion  // Valnovex.Spel.BO.Common.IAppMgr Members

        #region public Valnovex.Spel.ApplicationManager.Interfaces.IAppMgr Members

        /// <summary>
        /// Tell if the Automation mode is set
        /// </summary>
        public bool AutomationMode
        {
            // Read from the COM object on every access; nothing is stored in this wrapper.
            get { return _ComAppMgr.AutomationMode; }
        }

        /// <summary>
        /// Virtual, so a derived class can extend the release step.
        /// </summary>
        public virtual void Close()
        {
            if(_ComAppMgr != null)
            {
                // Releases this wrapper's reference to the runtime callable wrapper through
                // Marshal.ReleaseComObject. The field keeps its value, and member calls that reach
                // the COM object may fail once the wrapper's reference count has dropped to zero,
                // which is why Close should come last.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_ComAppMgr);
            }
        }

        #endregion  // public Valnovex.Spel.ApplicationManager.Interfaces.IAppMgr Members

        /// <summary>
        /// Provides access to the BO adpater that makes Apps see BO change notifications.
        /// </summary>
        private IBOCommon BOAdapter
        {
            get
            {
                // Built on first use and reused afterwards, so every IBOCommon call on one AppMgr
                // goes through the same adapter instance.
                if (_boAdapter == null)
                {
                    // The as-cast means a COM object without the business interface gives null to
                    // the BOAdapter constructor instead of throwing here.
                    _boAdapter = new BOAdapter(_ComAppMgr as InteropSPELBusinessInf.IBOCommon);
                }

                return _boAdapter;
            }
        }

        #region IBOCommon Members

        /// <summary>
        /// Retrieves the items.
        /// Get all the items with the SP_IDs contained in the given xml.
        /// </summary>
        /// <param name="xml">The xml.</param>
        /// <returns></returns>
        ISPELItemsCollection IBOCommon.RetrieveItems(string xml)
        {
            // Every IBOCommon member follows the same shape: reject bad arguments, then delegate
            // to BOAdapter. Because the check comes first, an invalid call never causes the
            // adapter to be created.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            return BOAdapter.RetrieveItems(xml);
        }

        /// <summary>
        /// Retrieves the item.
        /// 
        /// Get the item with the SP_Id contained in the given xml.
        /// </summary>
        /// <param name="xml">xml to locate item</param>
        /// <returns>item below cursor</returns>
        ISPELItem IBOCommon.RetrieveItem(string xml)
        {
            // The single-string overload takes xml and the two-string overload takes an item type
            // and an SP_ID; they are told apart only by parameter count, so a bare SP_ID given
            // here is treated as xml.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            return BOAdapter.RetrieveItem(xml);
        }

        /// <summary>
        /// Retrieve the item with the given itemtype and SP_ID.
        /// 
        /// Sample of xml (not all attributes filled)
        /// <e03str>
        /// <ItemType Value="Nozzle"/> 
        /// <attrs>
        /// <SP_ID Value="8jH4reoqGf71V8u03BPSgM0000"/>
        /// <SP_ID1 Value="topPnID"/>
        /// </attrs>
        /// </e03st>;
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="SP_ID">The SP_ID.</param>
        /// <returns></returns>
        ISPELItem IBOCommon.RetrieveItem(string itemType, string SP_ID)
        {
            // Both strings are required; itemType is checked first, so a call with both empty
            // reports itemType.
            if (string.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            if (string.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            return BOAdapter.RetrieveItem(itemType, SP_ID);
        }

        /// <summary>
        /// Retrieves the item.
        /// 
        /// if getConcreteItem set true it will return the actual class of the item (Nozzle, Equipment etc)
        /// 
        /// It cares of polymorphism (Gasket is an inline, in a pbc returns inline, in spd returns gasket)
        /// </summary>
        /// <param name="SP_ID">The SP_ID.</param>
        /// <param name="getConcreteItem">if set to <c>true</c> [get concrete item].</param>
        /// <returns></returns>
        ISPELItem IBOCommon.RetrieveItem(string SP_ID, bool getConcreteItem)
        {
            // Only SP_ID is checked; getConcreteItem is forwarded unchanged to the adapter.
            if (string.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            return BOAdapter.RetrieveItem(SP_ID, getConcreteItem);
        }

        /// <summary>
        /// Retieves the specified xml.
        /// </summary>
        /// <param name="xml">The xml.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">xml is null or empty.</exception>
        IRetrieveResult IBOCommon.Retieve(string xml)
        {
            // Same empty-xml rule as RetrieveItems; the adapter's IRetrieveResult is returned
            // without inspection.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            return BOAdapter.Retieve(xml);
        }
        
        /// <summary>
        /// Save the given collection of items
        /// </summary>
        /// <param name="items">The items.</param>
        void IBOCommon.SaveItems(ISPELItemsCollection items)
        {
            // Only null is rejected; an empty collection is passed on as is.
            if (items == null)
            {
                throw new ArgumentNullException("items", "items is null.");
            }

            BOAdapter.SaveItems(items);
        }

        /// <summary>
        /// Saves the item.
        /// </summary>
        /// <param name="item">The item.</param>
        void IBOCommon.SaveItem(ISPELItem item)
        {
            // Null item throws ArgumentNullException rather than ArgumentException, matching the
            // other object-typed parameters in this class.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            BOAdapter.SaveItem(item);
        }

        /// <summary>
        /// Return a new object of the type requested.
        /// If persist=true it will put SP_ID attribute to it (otherwise it will be created a transient item)
        /// </summary>
        /// <param name="persist">if set to <c>true</c> [persist].</param>
        /// <param name="itemType">Type of the item.</param>
        /// <returns></returns>
        ISPELItem IBOCommon.NewItem(bool persist, string itemType)
        {
            // Only itemType is required; persist goes to the adapter unchanged.
            if (string.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            return BOAdapter.NewItem(persist, itemType);
        }

        /// <summary>
        /// sourceItem is not checked, so a null source is passed on to the adapter.
        /// </summary>
        ISPELItem IBOCommon.NewItem(bool persist, string itemType, ISPELItem sourceItem)
        {
            if (string.IsNullOrEmpty(itemType))
            {
                throw new ArgumentException("itemType is null or empty.", "itemType");
            }

            return BOAdapter.NewItem(persist, itemType, sourceItem);
        }

        /// <summary>
        /// Services the request.
        /// </summary>
        /// <param name="serviceName">Name of the service.</param>
        /// <param name="inParams">The in params.</param>
        /// <returns></returns>
        System.Collections.Generic.List<object> IBOCommon.ServiceRequest(string serviceName, 
                                                                          System.Collections.Generic.Dictionary<string, object> inParams)
        {
            // Only serviceName is checked; inParams may be null or empty and is forwarded as
            // given, and the adapter's result list is returned unchanged.
            if (string.IsNullOrEmpty(serviceName))
            {
                throw new ArgumentException("serviceName is null or empty.", "serviceName");
            }

            return BOAdapter.ServiceRequest(serviceName, inParams);
        }

        /// <summary>
        /// Deletes the item.
        /// </summary>
        /// <param name="itemToDelete">The last item to delete.</param>
        void IBOCommon.DeleteItem(ISPELItem itemToDelete)
        {
            // Null is rejected before the adapter is reached; the item's state is not looked at
            // here.
            if (itemToDelete == null)
            {
                throw new ArgumentNullException("itemToDelete", "itemToDelete is null.");
            }

            BOAdapter.DeleteItem(itemToDelete);
        }

        /// <summary>
        /// Deletes the items.
        /// </summary>
        /// <param name="itemsToDelete">The items to delete.</param>
        void IBOCommon.DeleteItems(ISPELItemsCollection itemsToDelete)
        {
            // An empty collection passes the null check and is forwarded.
            if (itemsToDelete == null)
            {
                throw new ArgumentNullException("itemsToDelete", "itemsToDelete is null.");
            }

            BOAdapter.DeleteItems(itemsToDelete);
        }

        /// <summary>
        /// Deletes the items.
        /// An xml with <e03str> tag containing SP_IDs will delete the corresponding items.
        /// </summary>
        /// <param name="xml">The xml.</param>
        void IBOCommon.DeleteItems(string xml)
        {
            // Calling DeleteItems with a bare null literal does not compile against this
            // interface, because both overloads take a reference type; the string form rejects
            // null or empty at run time.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            BOAdapter.DeleteItems(xml);
        }

        /// <summary>
        /// Properties the change.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        /// <param name="originalAttributes">The original attributes.</param>
        void IBOCommon.PropertyChange(ISPELItem item, string propertyName, 
                                      object value, ISPELAttributesCollection originalAttributes)
        {
            // item and propertyName are required; value may be null, and originalAttributes is
            // forwarded unchecked.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }
            
            BOAdapter.PropertyChange(item, propertyName, value, originalAttributes);
        }

        /// <summary>
        /// Modifies a property (attribute) value in an item.  Allows listening objects to validate the
        /// property change before committing it.  This is typically the user facing call (from
        /// properties dialog, property grid, table, symbols tool etc).
        /// </summary>
        /// <param name="item">item that has been updated in the consuming object, not yet persisted into the database</param>
        /// <param name="propertyName">name of the property to validate</param>
        /// <param name="value">value of the property to check.</param>
        void IBOCommon.PropertyChange(ISPELItem item, string propertyName, object value)
        {
            // Same checks as the four-argument overload, without the original attributes.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            BOAdapter.PropertyChange(item, propertyName, value);
        }

        /// <summary>
        /// Tries the property change.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        /// <param name="originalAttributes">The original attributes.</param>
        /// <returns></returns>
        IBOResult IBOCommon.TryPropertyChange(ISPELItem item, string propertyName, 
                                                object value, ISPELAttributesCollection originalAttributes)
        {
            // Same argument rules as PropertyChange; here the adapter's IBOResult is returned to
            // the caller instead of being discarded.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            return BOAdapter.TryPropertyChange(item, propertyName, value, originalAttributes);
        }

        /// <summary>
        /// Tries the property change.
        /// </summary>
        /// <param name="item">item that has been updated in the consuming object, not yet persisted into the database</param>
        /// <param name="propertyName">name of the property to validate</param>
        /// <param name="value">value of the property to check.</param>
        /// <returns>
        /// IBOResult x --> { StrMsgID CCOList
        ///                   BShowMessage bool}
        /// StrMsgID is the ID of the message (i.e. AM_COULD_NOT_DELETE_LAST_NOZZLE)
        /// BShowMessage = false --> it moves stuff in temporary database silently for internal goals (i.e. re-computation of DataPile).
        ///                          true will save a complete checkpoint of the database
        /// Properties:
        /// You can have more than one ICCOResult returned to your program. No order applied.
        /// It will be only one of these three possible:
        /// 1. only one ICCOResult; 
        /// 2. N ICCoResults for 1 CCO
        /// 3. N ICCOResult for N CCOs (that will happen only in case of P&IDs, PBC and SPD CCO do not share how many items are connected to the one they are moving
        ///                             example: P&ID --> NOZZLE (A) -> EQUIPMENT (B) -> PIPING(C)
        ///                              that PIPING CCO has changed, and the EQUIPMENT CCO has changed the status of the nozzle to break, return:
        ///                             (CCO=B, rel status, rel setting)
        ///                             (CCO=C, rel status)
        /// </returns>
        /// <exception cref="System.ArgumentException">propertyName is null or empty.</exception>
        IBOResult IBOCommon.TryPropertyChange(ISPELItem item, string propertyName, object value)
        {
            // Checks match the four-argument TryPropertyChange; only originalAttributes is absent
            // from the call.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName is null or empty.", "propertyName");
            }

            return BOAdapter.TryPropertyChange(item, propertyName, value);
        }

        /// <summary>
        /// Determines whether the specified XML is exists.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>
        /// 	<c>true</c> if the specified XML is exists; otherwise, <c>false</c>.
        /// </returns>
        bool IBOCommon.IsExists(string xml)
        {
            // Empty xml throws rather than returning false, so callers must guard before asking
            // whether something exists.
            if (string.IsNullOrEmpty(xml))
            {
                throw new ArgumentException("xml is null or empty.", "xml");
            }

            return BOAdapter.IsExists(xml);
        }

        /// <summary>
        /// Validates if the object identified by the SP_ID has inlet set to change,
        /// and if yes it returns a transient child
        /// </summary>
        /// <param name="SP_ID">The SP_ID.</param>
        /// <returns>
        ///   if it returns a string, SP_ID1, SP_ID2 of all the children of the SP_ID
        ///   if it returns empty no child for that SP_ID
        /// </returns>
        string IBOCommon.GetChildren(string SP_ID)
        {
            // This string-returning overload is reachable only through IBOCommon, while the
            // ref-parameter GetChildren below is public on the class itself.
            if (string.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            return BOAdapter.GetChildren(SP_ID);
        }

        /// <summary>
        /// Get a ISPDataPile instance directly from the BOAppmgr
        /// </summary>
        Valnovex.BELTEVIK.ISPDataPile IBOCommon.BODataPile
        {
            // Reading this property is enough to create the BOAdapter if no earlier call has done
            // so.
            get { return BOAdapter.BODataPile; }
        }

        /// <summary>
        /// Sets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        string IBOCommon.ItemType
        {
            // Get and set both go to the one cached BOAdapter, so they act on the same adapter
            // instance as every other IBOCommon call on this AppMgr.
            get
            {
                return BOAdapter.ItemType;
            }
            set 
            {
                BOAdapter.ItemType = value;
            }
        }

        /// <summary>
        /// Applies the profile.
        /// </summary>
        /// <param name="profileID">The profile ID.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        ISPELItemsCollection IBOCommon.ApplyProfile(string profileID, System.Collections.Generic.Dictionary<string, object> options)
        {
            // No argument checks: profileID and options reach the adapter as given, null included.
            return BOAdapter.ApplyProfile(profileID, options);
        }

        /// <summary>
        /// Relates the specified relation name.
        /// </summary>
        /// <param name="relationName">Name of the relation.</param>
        /// <param name="leftID">The left ID.</param>
        /// <param name="rightID">The right ID.</param>
        /// <param name="leftItemType">Type of the left item.</param>
        /// <param name="rightItemType">Type of the right item.</param>
        void IBOCommon.Relate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType)
        {
            // Forwarded unchecked, in the same left and right order the caller supplies.
            BOAdapter.Relate(relationName, leftID, rightID, leftItemType, rightItemType);
        }

        /// <summary>
        /// Relates the specified relation name.
        /// </summary>
        /// <param name="relationName">Name of the relation.</param>
        /// <param name="childItem">
        /// The child item passed as a SPELItem
        /// </param>
        /// <param name="parentItem">
        /// The parent item passed as a SPELItem
        /// </param>
        /// <param name="leftItemType">Type of the left item.</param>
        /// <param name="rightItemType">Type of the right item.</param>
        /// <remarks>
        /// The childItem and parentItem can also be provided as 
        /// Valnovex.Spel.SpelItems.SPELItem
        /// Valnovex.Spel.SpelItems.ISPELItem
        /// </remarks>
        void IBOCommon.Relate(string relationName, ISPELItem childItem,
                              ISPELItem parentItem,
                              string leftItemType, string rightItemType)
        {
            // Hands the adapter childItem first and parentItem second, the same as this
            // method's parameter order; keep that mapping in mind when changing either signature.
            // Neither item is checked for null here.
            BOAdapter.Relate(relationName, childItem, parentItem, 
                             leftItemType, rightItemType);
        }

        /// <summary>
        /// Unrelates the specified relation name.
        /// </summary>
        /// <param name="relationName">Name of the relation.</param>
        /// <param name="leftID">The left ID.</param>
        /// <param name="rightID">The right ID.</param>
        /// <param name="leftItemType">Type of the left item.</param>
        /// <param name="rightItemType">Type of the right item.</param>
        void IBOCommon.UnRelate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType)
        {
            // Mirrors the ID form of Relate and is likewise unchecked.
            BOAdapter.UnRelate(relationName, leftID, rightID, leftItemType, rightItemType);
        }

        /// <summary>
        /// Duplicates an item.
        /// </summary>
        /// <param name="sTemplate">Optional. Put in input a template of attributes the new item will copy. i.e
        /// If not specified all the attribute of the original item will be copied.</param>
        /// <param name="itemId">The item ID.</param>
        /// <param name="duplicationMethod">The type of duplication. Can be: seCloneAttributes = 0,
        /// seCloneRelations = 1</param>
        /// <param name="duplicatedItem">The item resulting to the duplication process.</param>
        void IBOCommon.DuplicateItem(string sTemplate, string itemId, 
                                     InteropSPELBusinessInf.DuplicationMethod duplicationMethod, 
                                     out ISPELItem duplicatedItem)
        {
            // Empty and whitespace-only IDs are both rejected with ArgumentNullException; a catch
            // on ArgumentException still sees it, since ArgumentNullException derives from it.
            // sTemplate is not checked.
            if (string.IsNullOrEmpty(itemId)
                || string.IsNullOrWhiteSpace(itemId))
            {
                throw new ArgumentNullException("itemId", "itemId is null.");
            }

            // duplicatedItem is assigned through the adapter's out parameter; when the check above
            // throws, the caller receives no value.
            BOAdapter.DuplicateItem(sTemplate, itemId, duplicationMethod, out duplicatedItem);
        }

        /// <summary>
        /// Duplicates an item.
        /// </summary>
        /// <param name="sTemplate">Optional. Put in input a template of attributes the new item will copy. i.e
        /// If not specified all the attribute of the original item will be copied.</param>
        /// <param name="item">The item.</param>
        /// <param name="duplicationMethod">The type of duplication. Can be: seCloneAttributes = 0,
        /// seCloneRelations = 1</param>
        /// <param name="duplicatedItem">The item resulting to the duplication process.</param>
        void IBOCommon.DuplicateItem(string sTemplate, ISPELItem item, 
                                     InteropSPELBusinessInf.DuplicationMethod duplicationMethod, 
                                     out ISPELItem duplicatedItem)
        {
            // Only the item is checked; sTemplate and duplicationMethod are forwarded as given.
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            BOAdapter.DuplicateItem(sTemplate, item, duplicationMethod, out duplicatedItem);
        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <param name="SP_ID">The SP_ID.</param>
        /// <param name="itemsXml">The items XML.</param>
        public void GetChildren(string SP_ID, ref string itemsXml)
        {
            // Public on the class, unlike the explicit members above. Empty or whitespace-only
            // SP_ID throws ArgumentNullException; itemsXml is passed by reference so the adapter
            // can fill it, and its incoming value is not checked.
            if (string.IsNullOrEmpty(SP_ID)
                || string.IsNullOrWhiteSpace(SP_ID))
            {
                throw new ArgumentNullException("SP_ID", "SP_ID is null.");
            }

            BOAdapter.GetChildren(SP_ID, ref itemsXml);
        }

        /// <summary>
        /// Gets the parents.
        /// </summary>
        /// <param name="SP_ID">The SP_ID.</param>
        /// <param name="itemsXml">The items XML.</param>
        public void GetParents(string SP_ID, ref string itemsXml)
        {
            // Same rules as the public GetChildren: the ID must contain non-whitespace text and
            // itemsXml carries the adapter's result back by reference.
            if (string.IsNullOrEmpty(SP_ID)
                || string.IsNullOrWhiteSpace(SP_ID))
            {
                throw new ArgumentNullException("SP_ID", "SP_ID is null.");
            }

            BOAdapter.GetParents(SP_ID, ref itemsXml);
        }

        #endregion IBOCommon Members

        /// <summary>
        /// Provides access to the PBO adpater that makes Apps see PBO change notifications.
        /// </summary>
        private IPBOCommon PBOCommon
        {
            get
            {
                // Tests the COM object for the parallel-equipment interface on every access and,
                // when it is present, builds a new PBOAdapter each time, whose constructor opens a
                // PBO through PBOFactory for the current connection ID. An AppMgr whose COM object
                // lacks that interface gets null here.
                var comAppMgrAsPBO = _ComAppMgr as SPELPBOInf.IPBOCommon;
                if (comAppMgrAsPBO != null)
                {
                    return new PBOAdapter(comAppMgrAsPBO);
                }

                // Otherwise the AppMgr returned to the App is 
                // BO only.
                return null;
            }
        }

        #region IPBOCommon Members

        // PBO methods.
        ISPELItem IPBOCommon.CreateNewParallelItem(string SP_ID1, string SP_ID2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            // Each IPBOCommon member checks its arguments before touching PBOCommon, so a rejected
            // call never builds an adapter or opens a PBO.
            if (string.IsNullOrEmpty(SP_ID1))
            {
                throw new ArgumentException("SP_ID1 is null or empty.", "SP_ID1");
            }

            if (string.IsNullOrEmpty(SP_ID2))
            {
                throw new ArgumentException("SP_ID2 is null or empty.", "SP_ID2");
            }

            // Creation is served by the COM container inside PBOAdapter, which rethrows any error
            // the container records.
            return PBOCommon.CreateNewParallelItem(SP_ID1, SP_ID2, direction);
        }

        /// <summary>
        /// The three IDs are checked in parameter order, so the first empty one is the one
        /// reported.
        /// </summary>
        ISPELItem IPBOCommon.CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2)
        {
            if (string.IsNullOrEmpty(parallelEquipmentID))
            {
                throw new ArgumentException("parallelEquipmentID is null or empty.", "parallelEquipmentID");
            }

            if (string.IsNullOrEmpty(SP_ID1))
            {
                throw new ArgumentException("SP_ID1 is null or empty.", "SP_ID1");
            }

            if (string.IsNullOrEmpty(SP_ID2))
            {
                throw new ArgumentException("SP_ID2 is null or empty.", "SP_ID2");
            }

            return PBOCommon.CreateNewParallelJoin(parallelEquipmentID, SP_ID1, SP_ID2);
        }

        bool IPBOCommon.IsParallelEquipment(string SP_ID)
        {
            if (string.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            // Answered by the PBO opened inside the adapter built for this call.
            return PBOCommon.IsParallelEquipment(SP_ID);
        }

        bool IPBOCommon.IsInParallelBranch(string SP_ID)
        {
            if (string.IsNullOrEmpty(SP_ID))
            {
                throw new ArgumentException("SP_ID is null or empty.", "SP_ID");
            }

            return PBOCommon.IsInParallelBranch(SP_ID);
        }

        /// <summary>
        /// The direction enum is passed through unchecked; only the two end IDs are required.
        /// </summary>
        void IPBOCommon.DeleteParallelItem(string SP_ID1, string SP_ID2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            if (string.IsNullOrEmpty(SP_ID1))
            {
                throw new ArgumentException("SP_ID1 is null or empty.", "SP_ID1");
            }

            if (string.IsNullOrEmpty(SP_ID2))
            {
                throw new ArgumentException("SP_ID2 is null or empty.", "SP_ID2");
            }

            PBOCommon.DeleteParallelItem(SP_ID1, SP_ID2, direction);
        }

        /// <summary>
        /// Three overloads identify the join by its two end IDs, by the join item or by the join's
        /// own ID; each checks only its own arguments.
        /// </summary>
        void IPBOCommon.DeleteParallelJoin(string SP_ID1, string SP_ID2)
        {
            if (string.IsNullOrEmpty(SP_ID1))
            {
                throw new ArgumentException("SP_ID1 is null or empty.", "SP_ID1");
            }

            if (string.IsNullOrEmpty(SP_ID2))
            {
                throw new ArgumentException("SP_ID2 is null or empty.", "SP_ID2");
            }

            PBOCommon.DeleteParallelJoin(SP_ID1, SP_ID2);
        }

        void IPBOCommon.DeleteParallelJoin(ISPELItem parallelJoinItem)
        {
            if (parallelJoinItem == null)
            {
                throw new ArgumentNullException("parallelJoinItem", "parallelJoinItem is null.");
            }

            PBOCommon.DeleteParallelJoin(parallelJoinItem);
        }

        void IPBOCommon.DeleteParallelJoin(string parallelJoinItemID)
        {
            if (string.IsNullOrEmpty(parallelJoinItemID))
            {
                throw new ArgumentException("parallelJoinItemID is null or empty.", "parallelJoinItemID");
            }

            PBOCommon.DeleteParallelJoin(parallelJoinItemID);
        }

        System.Collections.Generic.IEnumerable<string> IPBOCommon.GetAllowedParallelTypes(string itemTypeName)
        {
            if (string.IsNullOrEmpty(itemTypeName))
            {
                throw new ArgumentException("itemTypeName is null or empty.", "itemTypeName");
            }

            return PBOCommon.GetAllowedParallelTypes(itemTypeName);
        }

        /// <summary>
        /// No arguments, so nothing is checked before the call.
        /// </summary>
        System.Collections.Generic.IEnumerable<string> IPBOCommon.GetAllowedParallelTypes()
        {
            return PBOCommon.GetAllowedParallelTypes();
        }

        bool IPBOCommon.IsParallelItemAllowed(ISPELItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", "item is null.");
            }

            return PBOCommon.IsParallelItemAllowed(item);
        }

        /// <summary>
        /// Both items are required; item1 is checked first.
        /// </summary>
        Valnovex.Spel.BO.ParallelEquipments.AllowedDirections IPBOCommon.GetAllowedDirections(ISPELItem item1, ISPELItem item2)
        {
            if (item1 == null)
            {
                throw new ArgumentNullException("item1", "item1 is null.");
            }

            if (item2 == null)
            {
                throw new ArgumentNullException("item2", "item2 is null.");
            }

            return PBOCommon.GetAllowedDirections(item1, item2);
        }

        System.Collections.Generic.IEnumerable<string> IPBOCommon.GetAllowedParallelJoinTypes()
        {
            return PBOCommon.GetAllowedParallelJoinTypes();
        }

        /// <summary>
        /// No arguments to check; the navigator comes straight from the PBO.
        /// </summary>
        Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator IPBOCommon.ReadAllChains()
        {
            return PBOCommon.ReadAllChains();
        }

        Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator IPBOCommon.ReadChainOfItem(string spid, bool onlyNeighbours)
        {
            // spid is required; onlyNeighbours is forwarded unchanged.
            if (string.IsNullOrEmpty(spid))
            {
                throw new ArgumentException("spid is null or empty.", "spid");
            }

            return PBOCommon.ReadChainOfItem(spid, onlyNeighbours);
        }

        Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator IPBOCommon.ReadChainOfItems(System.Collections.Generic.IEnumerable<string> SP_IDs, bool onlyNeighbours)
        {
            // Only null is rejected; an empty sequence, or one holding null or empty IDs, is
            // passed through as is.
            if (SP_IDs == null)
            {
                throw new ArgumentNullException("SP_IDs", "SP_IDs is null.");
            }

            return PBOCommon.ReadChainOfItems(SP_IDs, onlyNeighbours);
        }

        void IPBOCommon.ValidateParallelEquipment(ISPELItem item1, ISPELItem item2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            // Both items are required; direction is forwarded without a range check.
            if (item1 == null)
            {
                throw new ArgumentNullException("item1", "item1 is null.");
            }

            if (item2 == null)
            {
                throw new ArgumentNullException("item2", "item2 is null.");
            }

            PBOCommon.ValidateParallelEquipment(item1, item2, direction);
        }

        /// <summary>
        /// The item overload checks for null; the ID overload below checks for null or empty.
        /// </summary>
        void IPBOCommon.DeleteParallelItem(ISPELItem parallelItem)
        {
            if (parallelItem == null)
            {
                throw new ArgumentNullException("parallelItem", "parallelItem is null.");
            }

            PBOCommon.DeleteParallelItem(parallelItem);
        }

        void IPBOCommon.DeleteParallelItem(string parallelItemID)
        {
            if (string.IsNullOrEmpty(parallelItemID))
            {
                throw new ArgumentException("parallelItemID is null or empty.", "parallelItemID");
            }

            PBOCommon.DeleteParallelItem(parallelItemID);
        }

        int IPBOCommon.ConnectionID
        {
            // Both accessors go through a freshly built PBOAdapter, whose ConnectionID reads and
            // writes the COM object itself, so a value set here stays on the COM side after the
            // temporary adapter is gone.
            get { return PBOCommon.ConnectionID; }
            set { PBOCommon.ConnectionID = value; }
        }
        #endregion IPBOCommon Members
    }

    #region PBOAdapter
    /// <summary>
    /// Splits parallel-equipment work between two back ends: the COM container handles creation and
    /// the connection ID, and a PBO opened from PBOFactory with the container's connection ID
    /// handles deletion, validation, type queries and chain reading.
    /// </summary>
    internal class PBOAdapter : Valnovex.Spel.BO.ParallelEquipments.IPBOCommon
    {
        /// <summary>
        /// Stores a reference to the PBO container.
        /// </summary>
        private SPELPBOInf.IPBOCommon _comPBO;

        /// <summary>
        /// Stores the suplementary PBO adapter.
        /// </summary>
        private Valnovex.Spel.BO.ParallelEquipments.IPBOCommon PBO;

        /// <summary>
        /// Initializes a new instance of the PBOAdapter class.
        /// </summary>
        /// <param name="pboContainer">The Interop PBO container..</param>
        public PBOAdapter(SPELPBOInf.IPBOCommon pboContainer)
        {
            // The connection ID is read from the container before the field is stored, so a null
            // container fails here with NullReferenceException; the opened PBO keeps that ID for
            // the adapter's whole life.
            PBO = Valnovex.Spel.BO.Factory.PBOFactory.OpenPBO(pboContainer.ConnectionID);

            _comPBO = pboContainer;
        }

        public ISPELItem CreateNewParallelItem(string SP_ID1, string SP_ID2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            // The cast converts by numeric value, so the two ElectricalFlowDirection enums must
            // keep matching underlying values; a value with no counterpart passes through without
            // error.
            var pboDirection = (SPELPBOInf.ElectricalFlowDirection)direction;
            var retItem = _comPBO.CreateNewParallelItem(SP_ID1, SP_ID2, pboDirection);
            // The COM container reports failure through LastException rather than throwing, so it
            // is checked right after the call and its WrappedException is rethrown.
            if (_comPBO.LastException != null)
            {
                throw _comPBO.LastException.WrappedException;
            }

            // Only reached when no error was recorded; the raw COM item is wrapped by the
            // SpelItems factory before being returned.
            return Valnovex.Spel.SpelItems.Factory.CreateSPELItem(retItem);
        }

        public ISPELItem CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2)
        {
            // Same error handling as CreateNewParallelItem: a recorded LastException is rethrown
            // before the returned item is wrapped.
            var retItem = _comPBO.CreateNewParallelJoin(parallelEquipmentID, SP_ID1, SP_ID2);
            if (_comPBO.LastException != null)
            {
                throw _comPBO.LastException.WrappedException;
            }

            return Valnovex.Spel.SpelItems.Factory.CreateSPELItem(retItem);
        }

        public void DeleteParallelItem(ISPELItem parallelItem)
        {
            // Deletions go to the PBO, not the COM container, so the LastException check used by
            // the create methods is not made here.
            PBO.DeleteParallelItem(parallelItem);
        }

        public void DeleteParallelItem(string parallelItemID)
        {
            PBO.DeleteParallelItem(parallelItemID);
        }

        public void DeleteParallelItem(string SP_ID1, string SP_ID2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            PBO.DeleteParallelItem(SP_ID1, SP_ID2, direction);
        }

        public void DeleteParallelJoin(ISPELItem parallelJoinItem)
        {
            PBO.DeleteParallelJoin(parallelJoinItem);
        }

        public void DeleteParallelJoin(string parallelJoinItemID)
        {
            PBO.DeleteParallelJoin(parallelJoinItemID);
        }

        public void DeleteParallelJoin(string SP_ID1, string SP_ID2)
        {
            PBO.DeleteParallelJoin(SP_ID1, SP_ID2);
        }

        /// <summary>
        /// Queries and chain reads are plain pass-throughs to the PBO with no argument checks of
        /// their own; AppMgr's explicit members validate before reaching here.
        /// </summary>
        public Valnovex.Spel.BO.ParallelEquipments.AllowedDirections GetAllowedDirections(ISPELItem item1, ISPELItem item2)
        {
            return PBO.GetAllowedDirections(item1, item2);
        }

        public System.Collections.Generic.IEnumerable<string> GetAllowedParallelJoinTypes()
        {
            return PBO.GetAllowedParallelJoinTypes();
        }

        public System.Collections.Generic.IEnumerable<string> GetAllowedParallelTypes(string itemTypeName)
        {
            return PBO.GetAllowedParallelTypes(itemTypeName);
        }

        public System.Collections.Generic.IEnumerable<string> GetAllowedParallelTypes()
        {
            return PBO.GetAllowedParallelTypes();
        }

        public bool IsInParallelBranch(string SP_ID)
        {
            return PBO.IsInParallelBranch(SP_ID);
        }

        public bool IsParallelEquipment(string SP_ID)
        {
            return PBO.IsParallelEquipment(SP_ID);
        }

        public bool IsParallelItemAllowed(ISPELItem item)
        {
            return PBO.IsParallelItemAllowed(item);
        }

        public Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator ReadAllChains()
        {
            return PBO.ReadAllChains();
        }

        public Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator ReadChainOfItem(string spid, bool onlyNeighbours)
        {
            return PBO.ReadChainOfItem(spid, onlyNeighbours);
        }

        public Valnovex.Spel.BO.ParallelEquipments.IParallelEquipmentsNavigator ReadChainOfItems(System.Collections.Generic.IEnumerable<string> SP_IDs, bool onlyNeighbours)
        {
            return PBO.ReadChainOfItems(SP_IDs, onlyNeighbours);
        }

        public void ValidateParallelEquipment(ISPELItem item1, ISPELItem item2, Valnovex.Spel.BO.ParallelEquipments.ElectricalFlowDirection direction)
        {
            PBO.ValidateParallelEquipment(item1, item2, direction);
        }

        public int ConnectionID
        {
            // Reads and writes the COM container only; the PBO opened in the constructor keeps the
            // ID it was opened with, so a changed value is seen only by adapters built afterwards.
            get { return _comPBO.ConnectionID; }
            set { _comPBO.ConnectionID = value; }
        }
    }    
    #endregion PBOAdapter
}
