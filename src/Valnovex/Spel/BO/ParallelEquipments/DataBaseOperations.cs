/*
 * Reads and writes parallel equipment and join rows through business objects opened per connection
 * ID, and queries cables by assembly and parallel group. Creating an equipment is bracketed by
 * before and after notifications. Joining a cable first widens it to every cable of its assembly
 * and of each member's group, then writes one join per cable and fills a free connection side.
 * Deleting a join undoes this for the whole family. The extensions decide which end of an
 * equipment or join comes first so chains can be walked in order.
 */
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.Observer;
using Valnovex.Spel.SpelItems;
using SpelUtilities;
using SpelUtilities.Collections.Generic;
using System;
using System.Linq;
namespace Valnovex.Spel.BO.ParallelEquipments
{
    #region class DataBaseOperations
    internal static class DataBaseOperations
    {
        /// <summary>
        /// Table and field names used both in navigation queries and as attribute keys; joins
        /// written by ConnectCable put the cable in SP_PlantItemJoin1ID, the other item in
        /// SP_PlantItemJoin2ID and the equipment in SP_ParallelEquipmentID.
        /// </summary>
        internal const string T_JOIN = "ParallelPlantItemJoin";
        internal const string T_PARALLEL = "ParallelEquipment";
        internal const string F_JOIN1 = "SP_PlantItemJoin1ID";
        internal const string F_JOIN2 = "SP_PlantItemJoin2ID";
        internal const string F_PARALLEL1 = "SP_Item1ID";
        internal const string F_PARALLEL2 = "SP_Item2ID";
        internal const string F_DIRECTION = "SP_Direction";
        internal const string F_PARALLEL_ID = "SP_ParallelEquipmentID";

        /// <summary>
        /// Deletes every join row with itemID on either side, because the two field filters are
        /// joined with or; when nothing matches, DeleteItems is handed an empty collection.
        /// </summary>
        public static void DeleteItemBranches(string itemID, int connectionID)
        {
            var xml = NavigationXML.BuildSimpleXMLNavigation(T_JOIN, new[] { F_JOIN1, F_JOIN2 }, new[] { "=", "=" }, new[] { itemID, itemID }, NavigationConjunctions.or);
            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            bo.DeleteItems(bo.RetrieveItems(xml.OuterXml));
        }

        public static ISPELItem CreateNewParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction, int connectionID)
        {
            // One subject instance carries both notifications: observers get the two item IDs and
            // the direction as integer text before the insert, then the new equipment ID with both
            // item IDs after it.
            SubjectFactory sf = new SubjectFactory();
            ISubject subject = sf.GetSubject();

            Notification n = new Notification("BeforeCreateNewParallelEquipment");
            n.InData.Add("SP_ID1", SP_ID1);
            n.InData.Add("SP_ID2", SP_ID2);
            n.InData.Add("direction", ((int)direction).ToString());
            subject.Notify(n);

            var spelBO = PBOFactory.OpenBO(T_PARALLEL, connectionID);
            // The first NewItem call, with false, yields a template whose attributes are filled
            // below. The second call, with true, receives that template, and its result supplies
            // the ID sent to observers and returned.
            var item = spelBO.NewItem(false, T_PARALLEL);
            item.Attributes[F_PARALLEL1].Value = SP_ID1;
            item.Attributes[F_PARALLEL2].Value = SP_ID2;
            // The direction is stored as its integer enum value, the same number sent as text in
            // the Before notification.
            item.Attributes[F_DIRECTION].Value = (int)direction;
            var parallelItem = spelBO.NewItem(true, T_PARALLEL, item);

            Notification n1 = new Notification("AfterCreateNewParallelEquipment");
            n1.InData.Add("ParallelEquipmentID", parallelItem.ID);
            n1.InData.Add("Item1ID", SP_ID1);
            n1.InData.Add("Item2ID", SP_ID2);
            subject.Notify(n1);

            return parallelItem;
        }

        public static ISPELItemsCollection CreateNewParallelJoin(string parallelEquipmentID, ISPELItem item1, ISPELItem item2, int connectionID)
        {
            string cableID;
            string otherID;

            // Only item1's ItemTypeName is tested. If it is not exactly "Cable", item2 is taken as
            // the cable without checking its type.
            if (item1.Attributes["ItemTypeName"].ValueAsString == "Cable")
            {
                cableID = item1.ID;
                otherID = item2.ID;
            }
            else
            {
                cableID = item2.ID;
                otherID = item1.ID;
            }

            // The one cable is widened to its whole family before joining. For example, if cable A
            // belongs to an assembly holding A and B, both A and B are linked to otherID under the
            // same parallel equipment ID.
            var allCables = DataBaseOperations.GetAllCables(cableID, connectionID);
            return ConnectAllCables(parallelEquipmentID, otherID, allCables, connectionID);
        }

        public static ISPELItemsCollection ConnectAllCables(string parallelEquipmentID, string otherID, ISPELItemsCollection allCables, int connectionID)
        {
            var res = SpelItems.Factory.CreateSPELItemsCollection();
            // One join business object is opened before the loop and reused for every cable. Each
            // cable also gets a free connection side set to otherID, and the returned collection
            // holds the new joins in the order of allCables.
            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            foreach (var cableItem in allCables)
            {
                var newItem = ConnectCable(bo, cableItem, otherID, parallelEquipmentID, true, connectionID);
                res.Add(newItem);
            }
            return res;
        }

        /// <summary>
        /// Opens a join business object for the connection and delegates to the overload below.
        /// </summary>
        public static ISPELItem ConnectCable(ISPELItem cableItem, string otherID, string parallelEquipmentID, Boolean setConnectionSides, int connectionID)
        {
            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            return ConnectCable(bo, cableItem, otherID, parallelEquipmentID, setConnectionSides, connectionID);
        }

        public static ISPELItem ConnectCable(IBOCommon bo, ISPELItem cableItem, string otherID, string parallelEquipmentID, Boolean setConnectionSides, int connectionID)
        {
            // A null bo is accepted and replaced by a newly opened join object, so callers that
            // hold none may pass null.
            if (bo == null)
            {
                bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            }

            ISPELItem res = null;
            // The cable always goes into SP_PlantItemJoin1ID and the other item into
            // SP_PlantItemJoin2ID, tagged with the parallel equipment ID.
            var joinItem = bo.NewItem(false, T_JOIN);
            joinItem.Attributes[F_PARALLEL_ID].Value = parallelEquipmentID;
            joinItem.Attributes[F_JOIN1].Value = cableItem.ID;
            joinItem.Attributes[F_JOIN2].Value = otherID;
            var newItem = bo.NewItem(true, T_JOIN, joinItem);
            // res is still null at this point, so the new join always becomes the result.
            if (res == null) res = newItem;

            if (setConnectionSides)
            {
                ISPELAttribute at = null;
                // Side 1 is filled if it is empty, otherwise side 2. If both already hold values,
                // the cable is left unchanged and not saved. Example: side 1 = X and side 2 empty
                // gives side 2 = otherID.
                if (String.IsNullOrEmpty(cableItem.Attributes["SP_ConnectionSide1ID"].ValueAsString))
                {
                    at = cableItem.Attributes["SP_ConnectionSide1ID"];
                }
                else if (String.IsNullOrEmpty(cableItem.Attributes["SP_ConnectionSide2ID"].ValueAsString))
                {
                    at = cableItem.Attributes["SP_ConnectionSide2ID"];
                }

                if (at != null)
                {
                    at.Value = otherID;
                    // The cable is saved through the join business object passed in, not through a
                    // Cable business object.
                    bo.SaveItem(cableItem);
                }
            }
            return res;
        }

        public static void DeleteParallelItem(ISPELItem parallelItem, int connectionID)
        {
            SubjectFactory sf = new SubjectFactory();
            ISubject subject = sf.GetSubject();

            // Observers get the equipment ID before the delete. Afterwards they get the ID plus
            // both item IDs, read from the same parallelItem object after DeleteItem returns.
            Notification n = new Notification("BeforeDeleteParallelEquipment");
            n.InData.Add("ParallelEquipmentID", parallelItem.ID);
            subject.Notify(n);

            var bo = PBOFactory.OpenBO(T_PARALLEL, connectionID);
            // Only the equipment item is passed to DeleteItem; joins tagged with its ID are
            // removed by DeleteParallelEquipmentJoins.
            bo.DeleteItem(parallelItem);

            Notification n1 = new Notification("AfterDeleteParallelEquipment");
            n1.InData.Add("ParallelEquipmentID", parallelItem.ID);
            n1.InData.Add("Item1ID", parallelItem.Attributes[F_PARALLEL1].ValueAsString);
            n1.InData.Add("Item2ID", parallelItem.Attributes[F_PARALLEL2].ValueAsString);
            subject.Notify(n1);
        }

        public static ISPELItemsCollection GetAllCables(string cableID, int connectionID)
        {
            // Loads the cable by ID through a Cable business object and expands it with the
            // overload below, which throws ArgumentNullException for a null item.
            var bo = PBOFactory.OpenBO("Cable", connectionID);
            var originalCable = bo.RetrieveItem("Cable", cableID);
            return GetAllCables(originalCable, connectionID);
        }

        public static ISPELItemsCollection GetAllCables(ISPELItem originalCable, int connectionID)
        {
            // A null cable and connection ID 0 are rejected before any query runs.
            if (originalCable == null)
            {
                throw new ArgumentNullException("originalCable", "originalCable is null.");
            }

            if (connectionID == 0)
            {
                throw new ArgumentException("Illegal ConnectionID, 0", "connectionID");
            }

            PBOFactory.OpenBO("Cable", connectionID);

            var res = SpelItems.Factory.CreateSPELItemsCollection();

            ISPELItemsCollection assemblyCables;
            // Stage one: a cable with an assembly ID is replaced by every cable of that assembly,
            // and a cable without one stands alone.
            String assemblyID = originalCable.Attributes["SP_CableAssemblyID"].ValueAsString;
            if (!String.IsNullOrEmpty(assemblyID))
            {
                // On this path the original cable is not added directly. It appears only if the
                // assembly query returns it, which requires its CableCategory to equal 1.
                assemblyCables = GetAssemblyCables(assemblyID, connectionID);
            }
            else
            {
                assemblyCables = SpelItems.Factory.CreateSPELItemsCollection();
                assemblyCables.Add(originalCable);
            }

            foreach (var assemblyCable in assemblyCables)
            {
                ISPELItemsCollection parallelCables;
                // Stage two: each assembly member is replaced by its parallel group, or kept alone
                // if it has none; the group query applies the same CableCategory filter.
                String parallelGroup = assemblyCable.Attributes["SP_PlantItemGroupID"].ValueAsString;
                if (!String.IsNullOrEmpty(parallelGroup))
                {
                    parallelCables = GetParallelCables(parallelGroup, connectionID);
                }
                else
                {
                    parallelCables = SpelItems.Factory.CreateSPELItemsCollection();
                    parallelCables.Add(assemblyCable);
                }

                foreach (var parallelCable in parallelCables)
                {
                    // Cables are skipped by ID when already present, so each appears once.
                    // Example: assembly X holds A and B, and B is in group G with C. A adds A, and
                    // B's group adds B and C, giving A, B, C. If C were also in X, its own group
                    // would add B and C again, and both would be skipped.
                    if (!res.ContainsKey(parallelCable.ID))
                    {
                        res.Add(parallelCable);
                    }
                }
            }

            return res;
        }

        public static ISPELItemsCollection GetParallelCables(string cableGroupID, int connectionID)
        {
            // Parallel-group and assembly lookups share one query and differ only in the attribute
            // matched.
            return GetCablesFamily("SP_PlantItemGroupID", cableGroupID, connectionID);
        }

        public static ISPELItemsCollection GetAssemblyCables(string assemblyID, int connectionID)
        {
            return GetCablesFamily("SP_CableAssemblyID", assemblyID, connectionID);
        }

        private static ISPELItemsCollection GetCablesFamily(string attName, string familyID, int connectionID)
        {
            // An empty or null familyID and connection ID 0 both throw ArgumentException before
            // any business object is opened.
            if (String.IsNullOrEmpty(familyID))
            {
                throw new ArgumentException("cableGroupID is null or empty.", "cableGroupID");
            }

            if (connectionID == 0)
            {
                throw new ArgumentException("Illegal ConnectionID, 0", "connectionID");
            }

            var spelBO = PBOFactory.OpenBO("Cable", connectionID);

            // The filter is attName = familyID and CableCategory = "1", joined with andNotGrouped,
            // so only cables of that category come back.
            var xml = NavigationXML.BuildSimpleXMLNavigation("Cable", new[] { attName, "CableCategory" }, new[] { "=", "=" }, new[] { familyID, 1.ToString() }, NavigationConjunctions.andNotGrouped).OuterXml;
            var items = spelBO.RetrieveItems(xml);

            return items;
        }

        #region Parallel Branches

        /// <summary>
        /// Checks if the item with the given SP_ID is immediately after or before an item belonging to a parallel equipment.
        /// Such an item may be a device like FitItem (with its adapters as separate items) or Cable or even a Flow.
        /// This function does not include cn_mcntmnt_id pass-through connection but just Join1ID and Join2ID of any ParallelJoin.
        /// </summary>
        /// <param name="SP_ID">The SP_ID of the item to check</param>
        /// <param name="connectionID">The connectionID</param>
        /// <returns>True if the item is before or after a parallel equipment.</returns>
        public static bool IsParallelEquipment(string SP_ID, int connectionID)
        {
            // Only SP_ID is requested in the layout because IsExists reports just whether any
            // ParallelEquipment row holds SP_ID as item 1 or item 2.
            NavigationXML xmlObject = new NavigationXML();
            xmlObject.ItemType(T_PARALLEL);  // who is the Item Type returned
            xmlObject.AddFilterItem(F_PARALLEL1, "=", SP_ID);
            xmlObject.AddFilterItem(F_PARALLEL2, "=", SP_ID, NavigationConjunctions.or);
            xmlObject.AddLayoutItem("SP_ID");

            var bo = PBOFactory.OpenBO(T_PARALLEL, connectionID);
            return bo.IsExists(xmlObject.XmlDoc.OuterXml);  // true if SP_ID is in a Parallel equipment
        }

        /// <summary>
        /// Checks if the item with the given SP_ID is in a branch between two parallel equipment.
        /// Such an item may be a cable.
        /// This function includes cn_mcntmnt_id pass-through connection thru two adapters and three members.
        /// </summary>
        /// <param name="SP_ID">The SP_ID of the item to check</param>
        /// <param name="connectionID">The connectionID</param>
        /// <returns>True if the item is in a branch of parallel equipment.</returns>
        public static bool IsInParallelBranch(string SP_ID, int connectionID)
        {
            NavigationXML xmlObject = new NavigationXML();
            // Same shape as the equipment check but run against join rows, matching SP_ID on
            // either join field.
            xmlObject.ItemType(T_JOIN);  // who is the Item Type returned
            xmlObject.AddFilterItem(F_JOIN1, "=", SP_ID);
            xmlObject.AddFilterItem(F_JOIN2, "=", SP_ID, NavigationConjunctions.or);
            xmlObject.AddLayoutItem("SP_ID");

            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            return bo.IsExists(xmlObject.XmlDoc.OuterXml);  // true if SP_ID is in a Parallel join
        }

        /// <summary>
        /// Gets to which parallel branches the item with given SP_ID belongs.
        /// This function is dependent on the item being a Cable. If the item type is different, for example a Fitting, the result may be erratic.
        /// This function counts Join1ID and Join2ID fields only. It does not include cn_mcntmnt_id pass-through connection.
        /// To calculate this function for any type of item, we would have to take into account the number of adapters
        /// of the item and this function would have to be called for each of the adapters.
        /// </summary>
        /// <param name="SP_ID">the SP_ID of the item to check</param>
        /// <param name="connectionID">the connectionID</param>
        /// <returns>ISPELItemsCollection of the items containing a JOIN.</returns>
        public static ISPELItemsCollection GetParallelBranches(string SP_ID, int connectionID)
        {
            NavigationXML xmlObject = new NavigationXML();
            // Unlike the two existence checks, no layout item is requested and the matching join
            // items are returned; an empty collection means no join touches SP_ID.
            xmlObject.ItemType(T_JOIN);  // who is the Item Type returned
            xmlObject.AddFilterItem(F_JOIN1, "=", SP_ID);
            xmlObject.AddFilterItem(F_JOIN2, "=", SP_ID, NavigationConjunctions.or);

            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            return bo.RetrieveItems(xmlObject.XmlDoc.OuterXml);
        }

        /// <summary>
        /// Deletes a single ParallelJoin object.
        /// If the cable is a part of a cable assembly or parallel group, the joins of all those cables to the same item are deleted
        /// and the cables are disconnected from it.
        /// </summary>
        /// <param name="parallelJoinItem">The ParallelJoin Item</param>
        /// <param name="connectionID">The connectionID</param>
        public static void DeleteParallelJoin(ISPELItem parallelJoinItem, int connectionID)
        {
            // A null join and connection ID 0 are rejected before any business object is opened.
            if (parallelJoinItem == null)
            {
                throw new ArgumentNullException("parallelJoinItem", "parallelJoinItem is null.");
            }

            if (connectionID == 0)
            {
                throw new ArgumentException("Illegal ConnectionID, 0", "connectionID");
            }

            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);

            // Get the cable ID
            String spID1 = parallelJoinItem.Attributes[F_JOIN1].ValueAsString;
            String spID2 = parallelJoinItem.Attributes[F_JOIN2].ValueAsString;

            // Both join ends are looked up as Cable items with an or filter, and RetrieveItem
            // yields one of them. Exactly one end is expected to be a cable, as in joins written
            // by ConnectCable.
            var xml = NavigationXML.BuildSimpleXMLNavigation("Cable", new[] { "SP_ID", "SP_ID" }, new[] { "=", "=" }, new[] { spID1, spID2 }, NavigationConjunctions.or).OuterXml;
            var cable = bo.RetrieveItem(xml);

            String cableID = cable.ID;
            // Single throws InvalidOperationException if both ends carry the cable ID, so a join
            // must link two different items.
            String otherID = new[] { spID1, spID2 }.Single(s => s != cableID);

            // Get the parallel group
            ISPELItemsCollection parallelCables = GetAllCables(cable, connectionID);

            // Save the cable(s) and delete all the joins
            var cableBO = PBOFactory.OpenBO("Cable", connectionID);
            // The == test compares object references, so only the very instance retrieved above
            // deletes the given join. Every other family cable has its joins to otherID found in
            // either orientation and deleted.
            foreach (ISPELItem parallelCable in parallelCables)
            {
                // Delete the join
                if (parallelCable == cable)
                {
                    bo.DeleteItem(parallelJoinItem);
                }
                else
                {
                    var navUri = GetItemXmlNavigation(parallelCable.ID, otherID, T_JOIN, F_JOIN1, F_JOIN2);
                    bo.DeleteItems(navUri);
                }
                int side = 0;
                // Side 1 is checked before side 2, and only the first match is cleared, in line
                // with ConnectCable filling side 1 before side 2.
                if (parallelCable.Attributes["SP_ConnectionSide1ID"].ValueAsString == otherID)
                {
                    side = 1;
                    parallelCable.Attributes["SP_ConnectionSide1ID"].Value = null;
                }
                else if (parallelCable.Attributes["SP_ConnectionSide2ID"].ValueAsString == otherID)
                {
                    side = 2;
                    parallelCable.Attributes["SP_ConnectionSide2ID"].Value = null;
                }

                // side stays 0 when neither side holds otherID, and then no disconnect request is
                // sent for that cable.
                if (side != 0)
                {
                    // Disconnect the cable Raceway wise.
                    var parameters = new System.Collections.Generic.Dictionary<string, object>();
                    // The request carries the ID of the current family cable together with the
                    // side number found on it.
                    parameters.Add("CableID", parallelCable.ID);
                    parameters.Add("CableSide", side);
                    cableBO.ServiceRequest("DisconnectCableWired", parameters);
                }
            }

            // Cleared sides are held in memory during the loop and written for the whole family in
            // one SaveItems call at the end.
            cableBO.SaveItems(parallelCables);
        }

        /// <summary>
        /// Creates an XML navigation string which can be used as a argument in the spelBO.RetrieveItems() method to get join items which connect two other items, SP_ID1 and SP_ID2.
        /// </summary>
        /// <param name="SP_ID1">id1</param>
        /// <param name="SP_ID2">id2</param>
        /// <param name="ItemTypeName">item type</param>
        /// <param name="field1Name">the name of the first field</param>
        /// <param name="field2Name">The name of the second field</param>
        public static string GetItemXmlNavigation(string SP_ID1, string SP_ID2, string ItemTypeName, string field1Name, string field2Name)
        {
            NavigationXML XmlObject = new NavigationXML();

            XmlObject.ItemType(ItemTypeName);  // who is the Item Type returned
            // Main ors two groups. Left matches field1 = SP_ID1 and field2 = SP_ID2, and Right
            // matches the reverse, so a join is found whichever side each ID was stored on.
            // Example: IDs C and X match rows (C, X) and (X, C).
            XmlObject.AddCompoundFilter("Main", NavigationConjunctions.or, "");
            XmlObject.AddCompoundFilter("Left", NavigationConjunctions.andNotGrouped, "Main");
            XmlObject.AddCompoundFilter("Right", NavigationConjunctions.andNotGrouped, "Main");

            XmlObject.AddFilterItem(field1Name, "=", SP_ID1, NavigationConjunctions.andNotGrouped, "Left");
            XmlObject.AddFilterItem(field2Name, "=", SP_ID2, NavigationConjunctions.andNotGrouped, "Left");
            XmlObject.AddFilterItem(field1Name, "=", SP_ID2, NavigationConjunctions.andNotGrouped, "Right");
            XmlObject.AddFilterItem(field2Name, "=", SP_ID1, NavigationConjunctions.andNotGrouped, "Right");

            string xml = XmlObject.XmlDoc.OuterXml;

            return xml;
        }

        public static void DeleteParallelEquipmentJoins(string parallelEquipmentID, int connectionID)
        {
            // Retrieves every join tagged with the equipment ID and hands each to the PBO's
            // DeleteParallelJoin one at a time rather than deleting them in bulk; with no joins
            // the loop does nothing.
            var xml = NavigationXML.BuildSimpleXMLNavigation(T_JOIN, F_PARALLEL_ID, "=", parallelEquipmentID).OuterXml;
            var bo = PBOFactory.OpenBO(T_JOIN, connectionID);
            var joins = bo.RetrieveItems(xml);
            IPBOCommon p = PBOFactory.OpenPBO(connectionID);
            foreach (var join in joins)
            {
                p.DeleteParallelJoin(join);
            }
        }

        #endregion Parallel Branches
    }
    #endregion class DataBaseOperations
    #region extensions

    /// <summary>
    /// Helpers that pick one end of a parallel equipment or join; each First/Second pair fixes the
    /// order in which a chain or join is walked.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Returns Item2ID when SP_ID equals Item1ID, and Item1ID in every other case, including
        /// when SP_ID matches neither end. Example: (A, B) with B gives A, and with Z also gives A.
        /// </summary>
        public static string SelectOtherID(this IParallelEquipment p, string SP_ID)
        {
            string otherID;
            if (p.Item1ID == SP_ID)
                otherID = p.Item2ID;
            else
                otherID = p.Item1ID;
            return otherID;
        }

        /// <summary>
        /// Selects the ID of the side of the IParallelEquipment which is not connected to the chain of ParallelEquippments.
        /// </summary>
        /// <param name="parallelEquipment">The IParallelEquipment object.</param>
        /// <returns>The SP_ID of of the unconnected side of the parallel equipment item</returns>
        public static string SelectFirstID(this IParallelEquipment parallelEquipment)
        {
            if (parallelEquipment.Chain == null)
            {
                // No chain so no connections on either side
                return parallelEquipment.Item1ID;
            }

            IParallelEquipmentsList parallelEquipments = parallelEquipment.Chain.ParallelEquipments;

            // IndexOf gives -1 if the equipment is not in its chain. In a non-empty chain, that
            // case takes the index < Count - 1 branch and compares against element 0.
            int index = parallelEquipments.IndexOf(parallelEquipment);
            // Example chain [P0(A,B), P1(B,C)]. For P1, index is 1 and P0 contains B = Item1ID, so
            // B is returned. For P0, index is 0 and P1 contains B = Item2ID, so A is returned. The
            // first IDs A, B and second IDs B, C thus order the chain A to B to C.
            if (index > 0)
            {
                // There is an item before this. What is it connected to?
                IParallelEquipment item0 = parallelEquipments[index - 1];
                // For a later equipment, the end shared with the previous equipment is returned,
                // and Item1ID wins if both ends are shared.
                if (item0.ContainsID(parallelEquipment.Item1ID))
                {
                    // 0 1=2 retunrns 1
                    return parallelEquipment.Item1ID;
                }
                else if (item0.ContainsID(parallelEquipment.Item2ID))
                {
                    // 0 2=1 returns 2
                    return parallelEquipment.Item2ID;
                }
                else
                {
                    // something's wrong; items are not connected
                    throw new
                        System.InvalidOperationException(
                            String.Format("Invalid chain. No common items between parallel equipment {0} and {1}",
                            parallelEquipment.ToString(), item0.ToString()));
                }
            }
            else if (index < parallelEquipments.Count - 1)
            {
                // The chain does not end here.
                // There is no item before the parallel equipment.
                // The next item (index + 1) exists and it contains at least one ID of the parallel.
                IParallelEquipment item2 = parallelEquipments[index + 1];
                // For the first equipment of a longer chain, the end not shared with the next
                // equipment is returned.
                if (item2.ContainsID(parallelEquipment.Item1ID))
                {
                    // 0 2=1 reurns 2
                    return parallelEquipment.Item2ID;
                }
                else if (item2.ContainsID(parallelEquipment.Item2ID))
                {
                    // 0 1=2 returns 1
                    return parallelEquipment.Item1ID;
                }
                else
                {
                    // Something's wrong; the items are not connected
                    throw new
                        System.InvalidOperationException(
                            String.Format("Invalid chain. No common items between parallel equipment {0} and {1}",
                            parallelEquipment.ToString(), item2.ToString()));
                }
            }
            else
            {
                // all else has failed; we're either the only parallel equipment or the last one in the chain which is not connected
                return parallelEquipment.Item1ID;
            }
        }

        /// <summary>
        /// Selects the ID of the side of the IParallelEquipment which is connected to the chain of ParallelEquippments.
        /// </summary>
        /// <param name="p">The IParallelEquipment object.</param>
        /// <returns>The SP_ID of of the connected side of the parallel equipment item</returns>
        public static string SelectSecondID(this IParallelEquipment p)
        {
            // Example: for P1(B,C) after P0(A,B), the first ID is B, so C is returned.
            return p.SelectOtherID(p.SelectFirstID());
        }

        public static bool ContainsID(this IParallelEquipment parallelEquipment, string spid)
        {
            return parallelEquipment.Item1ID == spid || parallelEquipment.Item2ID == spid;
        }


        /// <summary>
        /// Same rule as the equipment overload: Join2ID when SP_ID equals Join1ID, otherwise
        /// Join1ID.
        /// </summary>
        public static string SelectOtherID(this IParallelJoin p, string SP_ID)
        {
            string otherID;
            if (p.Join1ID == SP_ID)
                otherID = p.Join2ID;
            else
                otherID = p.Join1ID;
            return otherID;
        }

        /// <summary>
        /// Selects the ID of the side of the IParallelJoin which is NOT connected to the IParallelEquipment.
        /// </summary>
        /// <param name="parallelJoin">The IParallelJoin.</param>
        /// <returns>The SP_ID of of the unconnected side of the parallel join item</returns>
        public static string SelectFirstID(this IParallelJoin parallelJoin)
        {
            if (parallelJoin.ParallelEquipment == null)
            {
                // No parallel equipment so no connections on either side
                return parallelJoin.Join1ID;
            }

            // Finds the first join of the same equipment touching this join's Join1ID on either
            // end. The join itself is expected to be in ParallelJoins, so it matches at least
            // itself, and == compares references to tell whether that first match is this object.
            IParallelJoin otherJoin = parallelJoin.ParallelEquipment.ParallelJoins.FirstOrDefault(
                p => p.Join1ID == parallelJoin.Join1ID || p.Join2ID == parallelJoin.Join1ID);

            if (otherJoin == parallelJoin)
            {
                // firstJoin is this parallelJoin. There has to be a different
                // one which will have an ID equal to the one this join is connected to.
                otherJoin = parallelJoin.ParallelEquipment.ParallelJoins.LastOrDefault(
                    p => p.Join1ID == parallelJoin.Join1ID || p.Join2ID == parallelJoin.Join1ID);

                // Here no other join touches Join1ID, so the choice falls back to the equipment:
                // Join2ID if it is one of the equipment's item IDs, otherwise Join1ID.
                if (otherJoin == parallelJoin)
                {
                    // Again, nothing found. This parallelJoin is the only one with
                    // the connected side.
                    if (parallelJoin.ParallelEquipment.ContainsID(parallelJoin.Join2ID))
                    {
                        // Join2ID is the side which is connected to the parallel equipment
                        return parallelJoin.Join2ID;
                    }
                    else
                    {
                        return parallelJoin.Join1ID;
                    }
                }
                else
                {
                    // otherJoin is the parallel join from the other side of connected cable.
                    if (otherJoin.Join1ID == parallelJoin.Join1ID || otherJoin.Join2ID == parallelJoin.Join1ID)
                    {
                        // 0 -> 0 2=1
                        return parallelJoin.Join2ID;
                    }
                    else
                    {
                        return parallelJoin.Join1ID;
                    }
                }
            }
            else
            {
                // OtherJoin is the result of the search for the joins containing the unconnected side join1ID
                // Find out if this searched side is the 1 or 2 in this parallelJoin

                if (otherJoin.Join1ID == parallelJoin.Join1ID || otherJoin.Join2ID == parallelJoin.Join1ID)
                {
                    // 0 -> 0 1=2
                    return parallelJoin.Join1ID;
                }
                else
                {
                    return parallelJoin.Join2ID;
                }
            }
        }

        /// <summary>
        /// Selects the ID of the side of the IParallelJoin which connects to the IParallelEquipment.
        /// </summary>
        /// <param name="p">The IParallelJoin.</param>
        /// <returns>The SP_ID of of the connected side of the parallel join item</returns>
        public static string SelectSecondID(this IParallelJoin p)
        {
            // Example: if SelectFirstID gives C1 for J2(C1,Y), Y is returned.
            return p.SelectOtherID(p.SelectFirstID());
        }

        public static bool ContainsID(this IParallelJoin p, string id)
        {
            return p.Join1ID == id || p.Join2ID == id;
        }
    }
    #endregion extensions

}
