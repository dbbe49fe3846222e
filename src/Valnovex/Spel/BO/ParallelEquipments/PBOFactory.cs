/*
 * Keeps the parallel-equipment records in step with item events, and builds the helper objects the
 * rest of the module uses. Initialize registers one BOObserver for delete, create and save
 * notifications. Each notification must carry the item under "item" and a nonzero int under
 * "ConnectionID". From these the observer opens a PBOCommon for that connection. On save, a cable
 * outside any parallel branch copies the branches of the first sibling cable that has one. On
 * delete, a parallel item loses its own record, and any other item loses the branches it belongs
 * to. SPELItemsRepository caches retrieved items by SP_ID for one connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Observer;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Receives notifications from the subject and sends each action name to its handler. Action
    /// names it does not handle are ignored without error.
    /// </summary>
    internal class BOObserver : IObserver
    {
        #region IObserver Members

        public void OnNotify(Notification notification)
        {           
            if (notification == null)
            {
                throw new ArgumentNullException("notification", "notification is null.");
            }
            
            switch (notification.ActionName)
            { 
                case "AfterDeleteItem":
                    ItemDeleted(notification);
                    break;
                case "AfterNewItem":
                    ItemCreated(notification);
                    break;
                case "AfterSaveItem":
                    ItemSaved(notification);
                    break;
            }

        }

        #endregion


        private static void ItemSaved(Notification notification)
        {
            ISPELItem item = SpelItems.Factory.CreateSPELItem(notification.InData["item"] as BELTEVIK.ISPItem);
            // Takes the type name from the ItemTypeName attribute when the item has one, and
            // otherwise from the wrapped item's type. Only the exact string "Cable" triggers the
            // work below.
            string itemTypeName = item.Attributes.IsAttributeExist("ItemTypeName")
                               ? item.Attributes["ItemTypeName"].ValueAsString
                               : item.wrappedISPItem.ItemType.Name;
            int connectionID = GetConnectionID(notification);
            IPBOCommon pbo = PBOFactory.OpenPBO(connectionID);
            switch (itemTypeName)
            { 
                case "Cable":
                    // A cable that already belongs to a parallel branch keeps its links, so
                    // nothing is copied.
                    if (pbo.IsInParallelBranch(item.ID))
                    {
                        return;
                    }

                    //Here we connect cable if others cables in cable chain are connected to parallel branch.
                    var cables = DataBaseOperations.GetAllCables(item,connectionID);
                    // A list of one cable returns here, and an empty list makes the loop below do
                    // nothing.
                    if (cables.Count == 1)
                    {
                        return;
                    }

                    foreach (var cable in cables)
                    {
                        // Otherwise we connect the cable to the other cable branch.
                        if (pbo.IsInParallelBranch(cable.ID))
                        {
                            var coll = DataBaseOperations.GetParallelBranches(cable.ID, connectionID);
                            foreach (ISPELItem branch in coll)
                            {
                                // Each branch record stores its parallel equipment id and its two
                                // join ends. The new cable is linked to the end that is not the
                                // sibling, under the same equipment id.
                                string spid = branch.Attributes["SP_ParallelEquipmentID"].ValueAsString;
                                string join1ID = branch.Attributes["SP_PlantItemJoin1ID"].ValueAsString;
                                string join2ID = branch.Attributes["SP_PlantItemJoin2ID"].ValueAsString;
                                string[] arr = {join1ID, join2ID};
                                // Single needs exactly one of the two join IDs to differ from the
                                // sibling's ID. If both differ, or both match, it throws
                                // InvalidOperationException.
                                string other = arr.Single(s => s != cable.ID);
                                DataBaseOperations.ConnectCable(item, other, spid, false, connectionID);
                            }
                            // Stops after the first sibling found in a branch, so the branches of
                            // any later siblings are not copied.
                            break;
                        }
                    }
                    break;
            }
        }

        private static int GetConnectionID(Notification notification)
        {
            int connectionID;
            object connectionIDObj;
            string key = "ConnectionID";
            // The ConnectionID key must be present. Without it the handler throws before it opens
            // any PBO.
            bool resualt = notification.InData.TryGetValue(key, out connectionIDObj);

            if (!resualt)
            {
                string message = "You must supply a connection ID in the InData of the notification with key=" + key;
                throw new ArgumentNullException(key, message);
            }

            // Unboxing needs a boxed int. A long or a string under the key throws
            // InvalidCastException, and a null value throws NullReferenceException.
            connectionID = (int)connectionIDObj;
            return connectionID;
        }

        /// <summary>
        /// AfterNewItem is registered and reaches this handler, which takes no action.
        /// </summary>
        private static void ItemCreated(Notification notification)
        {

        }

        private static void ItemDeleted(Notification notification)
        {
            ISPELItem item = SpelItems.Factory.CreateSPELItem(notification.InData["item"] as BELTEVIK.ISPItem);
            int connectionID = GetConnectionID(notification);
            IPBOCommon pbo = PBOFactory.OpenPBO(connectionID);
            string itemSpid = item.ID;


            //Check if we want to delete a parallel item.
            if (pbo.IsParallelEquipment(itemSpid))
            {
                // The return skips the branch cleanup below, so only one of the two deletions runs
                // for an item.
                pbo.DeleteParallelItem(itemSpid);
                return;
            }


            if (pbo.IsInParallelBranch(itemSpid))
            {
                // Reached only for items that are not parallel equipment themselves but sit in a
                // branch. Their branch records are removed.
                DataBaseOperations.DeleteItemBranches(itemSpid, connectionID);
            }
        }
    }

    public class PBOFactory : IPBOFactory
    {
        #region : Initializer /: Terminator

        /// <summary>
        /// Static, so Terminate can unregister the same instance that Initialize registered.
        /// </summary>
        private static IObserver _Observer;

        /// <summary>
        /// The initializer for parallel equipments pbo
        /// </summary>
        public static void Initialize()
        {
            _Observer = new BOObserver();
            SubjectFactory factory = new SubjectFactory();
            var subject = factory.GetSubject();

            // The three action names must match the strings compared in BOObserver.OnNotify, or
            // those events never reach a handler.
            subject.Register(_Observer, "AfterDeleteItem");
            subject.Register(_Observer, "AfterNewItem");
            subject.Register(_Observer, "AfterSaveItem");
        }

        /// <summary>
        /// The terminator for parallel equipments pbo
        /// </summary>
        public static void Terminate()
        {
            // Calling Terminate before Initialize finds no observer and does nothing.
            if (_Observer != null)
            {
                SubjectFactory factory = new SubjectFactory();
                var subject = factory.GetSubject();

                subject.UnRegister(_Observer, "AfterDeleteItem");
                subject.UnRegister(_Observer, "AfterNewItem");
                subject.UnRegister(_Observer, "AfterSaveItem");
            }
        }
        #endregion

        #region IPBOFactory Members

        /// <summary>
        /// Open specific instance of <see cref="IPBOCommon"/>
        /// </summary>
        /// <param name="connectionID">the connection ID of current SPEL connection</param>
        /// <returns> a <see cref="IPBOCommon"/> object </returns>
        IPBOCommon IPBOFactory.OpenPBO(int connectionID)
        {
            // Passes the interface call to the static method, so BOObserver can open a PBO without
            // a factory instance.
            return OpenPBO(connectionID);
        }

        internal static IPBOCommon OpenPBO(int connectionID)
        {
            // Only zero is rejected here. Any other value, including a negative one, reaches
            // PBOCommon.
            if (connectionID == 0)
            {
                throw new ArgumentException("Illegal ConnectionID, 0", "connectionID");
            }
            return new PBOCommon(connectionID);
        }

        #endregion

        internal static IParallelEquipmentsNavigator CreateParallelEquipmentNavigator(int connectionID)
        {
            return new ParallelEquipmentsNavigator(connectionID);
        }

        internal static IParallelEquipmentsNavigator CreateParallelEquipmentNavigator(ISPELItemsReader reader, int connectionID)
        {
            return new ParallelEquipmentsNavigator(reader, connectionID);
        }

        internal static IParallelEquipmentsList CreateParallelEquipmentList()
        {
            return new ParallelEquipmentsList();
        }

        internal static IParallelEquipment CreateParallelEquipment(ISPELItemsReader reader, string spid,
                                                                   ISPELItem item1, ISPELItem item2,
                                                                   ElectricalFlowDirection direction,
                                                                   IParallelEquipmentsChain chain)
        {
            return new ParallelEquipment(reader, spid, item1, item2, direction, chain);
        }

        internal static IParallelJoinsList CreateParallelJoinsList(IParallelEquipment parallelEquipment)
        {
            return new ParallelJoinsList(parallelEquipment);
        }

        internal static IParallelJoin CreateNewParallelJoin(IParallelEquipment parallelEquipment, string spid, string join1ID, string join2ID)
        {
            return new ParallelJoin(parallelEquipment, spid, join1ID, join2ID);
        }

        internal static ISPELItemsReader CreateItemsReader(int connectionID)
        {
            // Each call returns a new repository with an empty cache, so cached items are shared
            // only by callers holding the same reader.
            return new SPELItemsRepository(connectionID);
        }
    
        public static IParallelEquipmentsChainsList CreateParallelEquipmentChainList()
        {
            return new ParallelEquipmentsChainsList();
        }

        public static IParallelEquipmentsChain CreateParallelEquipmentChain(IParallelEquipmentsNavigator navigator)
        {
            return new ParallelEquipmentsChain(navigator);
        }

        public static IBOCommon OpenBO(string itemType, int connectionID)
        {
            return BOFactory.OpenBO(itemType, connectionID);
        }
    }

    /// <summary>
    /// Reads items for one connection and keeps every retrieved item, so a repeated SP_ID costs one
    /// database fetch.
    /// </summary>
    internal class SPELItemsRepository : ISPELItemsReader
    {
        // Used for thread-safety
        object _Locker = new object();
        Dictionary<string, ISPELItem> m_Dic = new Dictionary<string, ISPELItem>();
        public int ConnectionID { get; private set; }

        public SPELItemsRepository(int connectionID)
        {
            this.ConnectionID = connectionID;
        }

        public ISPELItem GetItem(string SP_ID)
        {
            ISPELItem spelItem = null;
            // The lock covers both the lookup and the fetch. Without it two threads could miss the
            // same SP_ID, and the second Add would throw on the duplicate key.
            lock (_Locker)
            {
                // A null SP_ID makes Dictionary.TryGetValue throw ArgumentNullException.
                if (!m_Dic.TryGetValue(SP_ID, out spelItem))
                {
                    var bo = PBOFactory.OpenBO("ICommon", ConnectionID);
                    spelItem = bo.RetrieveItem(SP_ID, true);
                    // Whatever RetrieveItem returns is cached, a null result included, and later
                    // calls return it without a new fetch.
                    m_Dic.Add(SP_ID, spelItem);
                }
            }
            return spelItem;
        }
    }
}
