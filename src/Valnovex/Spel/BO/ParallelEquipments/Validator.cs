/*
 * Decides whether two plant items may be modelled as parallel equipment, and whether a cable may
 * join such a group, by throwing a specific exception on the first rule broken and returning
 * nothing on success. The static constructor reads a table of allowed type pairs and flow
 * directions from SPELParallelEquipments.xml once and stores it as a two-level dictionary that can
 * be searched in either order. ValidateParallelEquipment checks the two items on their own through
 * GetAllowedDirections, which checks type membership, per-item rules and the pair.
 * ValidateCreateNewParallelEquipment then also looks up the items' existing parallel relations
 * through a navigator to limit the number of partners and reject repeats.
 * ValidateCreateNewParallelJoin separately requires exactly one cable per join and counts the
 * existing joins through navigation queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SpelUtilities;
using Valnovex.Spel.SpelItems;
using System.Xml;
using Valnovex.Spel.BO.Common;
using Extensions = Valnovex.Spel.SpelItems.Extensions;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    static class Validator
    {
        /// <summary>
        /// Maximum number of distinct partner items per item; it is compared with the number of
        /// partner groups, so two relations with the same partner in different directions count as
        /// one.
        /// </summary>
        public const int MAX_PARALLELS = 2;

        /// <summary>
        /// Type names either side of a parallel join may have; an item that is already one of the
        /// parallel equipment's own two items skips this check.
        /// </summary>
        public static string[] AllowedParallelJoinTypes =
        {
            "Cable",
            "Fuse",
            "DisconnectSwitch",
            "Contactor",
            "OverloadRelay",
            "CircuitBreaker",
            "Starter",
            "OtherDisconnectEquip"
        };

        /// <summary>
        /// One configured pair. The same instance is stored under both orderings, so a lookup in
        /// either order returns the same AllowedDirection, while ItemType1 and ItemType2 keep the
        /// order used in the file.
        /// </summary>
        private class AllowedParallelItem
        {
            public string ItemType1 { get; set; }
            public string ItemType2 { get; set; }
            public AllowedDirections AllowedDirection { get; set; }

            public AllowedParallelItem(string itemType1, string itemType2, AllowedDirections allowedDirection)
            {
                ItemType1 = itemType1;
                ItemType2 = itemType2;
                AllowedDirection = allowedDirection;
            }
        }

        /// <summary>
        /// Outer key is a type name and inner key is a partner type. Only the static constructor
        /// fills it, so its key set is exactly the set of types that appear on either side of any
        /// configured pair.
        /// </summary>
        private static Dictionary<string, Dictionary<string, AllowedParallelItem>> _AllowedItemTypesDictionary =
            new Dictionary<string, Dictionary<string, AllowedParallelItem>>();

        /// <summary>
        ///  cctor
        /// </summary>
        static Validator()
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external resources referenced by the configuration file are not
            // fetched while it loads.
            xmldoc.XmlResolver = null;
            string xmlpath = UtilitiesGeneral.GetFilePathInSystemPath("SPELParallelEquipments.xml", true);

            // If the file is missing or malformed, Load throws inside the static constructor, so
            // this and every later use of Validator fails with TypeInitializationException.
            xmldoc.Load(xmlpath);
            XmlNodeList itemsNodes = xmldoc.SelectNodes("//ParallelItem");

            foreach (XmlNode item in itemsNodes)
            {
                // A ParallelItem without one of these attributes gives a null attribute and a
                // NullReferenceException here, and Enum.Parse throws ArgumentException for a
                // direction name that is not an AllowedDirections member.
                string itemType1 = item.Attributes["ItemType1"].Value;
                string itemType2 = item.Attributes["ItemType2"].Value;
                string allowedDirection = item.Attributes["AllowedDirection"].Value;

                AllowedParallelItem parallelItem = new AllowedParallelItem(itemType1, itemType2, (AllowedDirections)Enum.Parse(typeof(AllowedDirections), allowedDirection));

                Dictionary<string, AllowedParallelItem> itemBaseDictionary;

                if (!_AllowedItemTypesDictionary.TryGetValue(itemType1, out itemBaseDictionary))
                {
                    itemBaseDictionary = new Dictionary<string, AllowedParallelItem>();
                    _AllowedItemTypesDictionary.Add(itemType1, itemBaseDictionary);
                }
                // The first row seen for a pair wins and later rows are ignored, including the
                // reversed pair; with rows (A,B,Upstream) then (B,A,Downstream), both lookups give
                // Upstream.
                if (!itemBaseDictionary.ContainsKey(itemType2))
                    itemBaseDictionary.Add(itemType2, parallelItem);

                itemBaseDictionary = null;

                // Mirror entry so a lookup can start from either type; for a same-type row (A,A)
                // the key already exists, so nothing more is added.
                if (!_AllowedItemTypesDictionary.TryGetValue(itemType2, out itemBaseDictionary))
                {
                    itemBaseDictionary = new Dictionary<string, AllowedParallelItem>();
                    _AllowedItemTypesDictionary.Add(itemType2, itemBaseDictionary);
                }
                if (!itemBaseDictionary.ContainsKey(itemType1))
                    itemBaseDictionary.Add(itemType1, parallelItem);
            }
        }

        /// <summary>
        /// Validate the connection between item and put it on parallel join.
        ///     checks that not more than 3 items
        /// </summary>
        /// <param name="parallelEquipmentID"></param>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        /// <param name="connectionID"></param>
        /// <exception cref="ItemCannotBeConnectedWithItSelfException">Item cannot be connected to it self</exception>
        /// <exception cref="ItemCannotBeInParallelJoin">Item with this ItemType is not allowed to be part of parallel model</exception>
        /// <exception cref="ItemAlreadyConnectedToDifferntParallelItems">the ParallelEquipment already have 2 oponent items</exception>
        /// <exception cref="ParallelJoinDoNotIncludeCable">when Parallel join for cables</exception>
        /// <exception cref="NumberOfConnectionsExceededException">when more than 3 items ar in join</exception>
        public static void ValidateCreateNewParallelJoin(string parallelEquipmentID, ISPELItem item1, ISPELItem item2, int connectionID)
        {
           if (item1.ID == item2.ID)
                throw new ItemCannotBeConnectedWithItSelfException(item1.ID);

            string item1Type = item1.Attributes["ItemTypeName"].ValueAsString;
            string item2Type = item2.Attributes["ItemTypeName"].ValueAsString;

            // Together with the next check this requires exactly one cable: two non-cables and two
            // cables are both rejected with the same exception.
            if (item1Type != "Cable" && item2Type != "Cable")
            {
                // item1 and item2 can not by parallel joined because in the join we must have cable
                throw new ParallelJoinDoNotIncludeCable();
            }

            if (item1Type == "Cable" && item2Type == "Cable")
            {
                // item1 and item2 can not by parallel joined because in the join we must have cable
                throw new ParallelJoinDoNotIncludeCable();
            }

            // Reads the parallel equipment's own two item IDs, which exempt those items from the
            // type check and the other-equipment check below.
            IBOCommon parallelEquipmentBO_E = PBOFactory.OpenBO("ParallelEquipment", connectionID);

            var parallelEquipmentItem = parallelEquipmentBO_E.RetrieveItem("ParallelEquipment", parallelEquipmentID);
            string item1ID = parallelEquipmentItem.Attributes["SP_Item1ID"].ValueAsString;
            string item2ID = parallelEquipmentItem.Attributes["SP_Item2ID"].ValueAsString;

            // Example: if item1 is a type absent from AllowedParallelJoinTypes but its ID equals
            // SP_Item1ID, it passes; the same item outside this equipment would throw.
            bool item1IsInP = (item1.ID == item1ID || item1.ID == item2ID);
            if (!AllowedParallelJoinTypes.Contains(item1Type) && !item1IsInP)
            {
                // item1 does not have allowd itemType
                throw new ItemCannotBeInParallelJoin(item1);
            }

            bool item2IsInP = (item2.ID == item1ID || item2.ID == item2ID);
            if (!AllowedParallelJoinTypes.Contains(item2Type) && !item2IsInP)
            {
                // item2 does not have allowd itemType
                throw new ItemCannotBeInParallelJoin(item2);
            }

            // Gives the equipment ID of the first join that references item1, or an empty string;
            // a join that belongs to a different equipment rejects item1 unless it is one of this
            // equipment's items.
            string parallelEquipmentID_forItem_1 = GetParallelItemID(item1.ID, connectionID);

            if (!item1IsInP && (!String.IsNullOrEmpty(parallelEquipmentID_forItem_1) && parallelEquipmentID_forItem_1 != parallelEquipmentID))
            {
                // item1 all ready connected to different equipment
                throw new ItemAlreadyConnectedToDifferntParallelItems(item1);
            }

			string parallelEquipmentID_forItem_2 = GetParallelItemID(item2.ID, connectionID);

			if (!item2IsInP && (!String.IsNullOrEmpty(parallelEquipmentID_forItem_2) && parallelEquipmentID_forItem_2 != parallelEquipmentID))
			{
				// item2 all ready connected to different equipment
				throw new ItemAlreadyConnectedToDifferntParallelItems(item2);
			}

            // Chooses the item whose existing joins are counted and the highest count allowed. An
            // item of the equipment may have no join yet (limit 0); otherwise the non-cable side,
            // whose ID cableSPID then holds, may already have one (limit 1).
            string cableSPID = "";
            string cableTag = "";
            int joinsMaxNumber = 0;
            if (item1IsInP)
            {
                cableSPID = item1.ID;
                cableTag = item1.GetItemTag();
                joinsMaxNumber = 0;
            }
            else
            if (item2IsInP)
            {
                cableSPID = item2.ID;
                cableTag = item2.GetItemTag();
                joinsMaxNumber = 0;
            }
            else
            if (item1Type != "Cable")
            {
                cableSPID = item1.ID;
                cableTag = item1.GetItemTag();
                joinsMaxNumber = 1;
            }
            else
            {
                cableSPID = item2.ID;
                cableTag = item2.GetItemTag();
                joinsMaxNumber = 1;
            }

            // Query for ParallelPlantItemJoin records: the two endpoint conditions on cableSPID
            // sit in the Joins group, and the SP_ParallelEquipmentID condition is in MainFilter.
            // Only SP_ID is requested, because only the number of records is used.
            NavigationXML navigation = new NavigationXML();
            navigation.ItemType("ParallelPlantItemJoin");
            navigation.AddCompoundFilter("MainFilter", NavigationConjunctions.AND, "");
            navigation.AddCompoundFilter("Joins", NavigationConjunctions.OR, "MainFilter");
            navigation.AddFilterItem("SP_PlantItemJoin1ID", "=", cableSPID, NavigationConjunctions.OR, "Joins");
            navigation.AddFilterItem("SP_PlantItemJoin2ID", "=", cableSPID, NavigationConjunctions.OR, "Joins");

            navigation.AddFilterItem("SP_ParallelEquipmentID", "=", parallelEquipmentID, NavigationConjunctions.OR, "MainFilter");
            navigation.AddLayoutItem("SP_ID");

            IBOCommon parallelPlantItemJoinBO = PBOFactory.OpenBO("ParallelPlantItemJoin", connectionID);
            ISPELItemsCollection c = parallelPlantItemJoinBO.RetrieveItems(navigation.XmlDoc.OuterXml);

            // Example: with limit 1, a fuse already found in two matching joins throws; with limit
            // 0, any match throws.
            if (c.Count > joinsMaxNumber)
                throw new NumberOfConnectionsExceededException(cableTag);
        }

        /// <summary>
        /// Searches joins where spid is on either side (OR) and reads only SP_ParallelEquipmentID;
        /// when several match, the first result decides.
        /// </summary>
        private static string GetParallelItemID(string spid, int connectionID)
        {
            IBOCommon parallelPlantItemJoinBO = PBOFactory.OpenBO("ParallelPlantItemJoin", connectionID);
            IBOCommon p = parallelPlantItemJoinBO;
            string objectType = "ParallelPlantItemJoin";
            string[] attrNames = { "SP_PlantItemJoin1ID", "SP_PlantItemJoin2ID" };
            string[] operators = { "=", "=" };
            string[] attrValues = { spid, spid };

            var xmldoc = NavigationXML.BuildSimpleXMLNavigation(objectType, attrNames, operators, attrValues, NavigationConjunctions.OR, new string[] { "SP_ParallelEquipmentID" });

            var result = p.Retieve(xmldoc.OuterXml);

            if (result.Count > 0)
                return result[0]["SP_ParallelEquipmentID"].ToString();

            // No join references the item, so callers treat it as free.
            return String.Empty;
        }

        /// <summary>
        /// try to create new parallel equipment with given SP_IDs and direction
        /// </summary>
        /// <param name="SP_ID1">SPID of the first item to join</param>
        /// <param name="SP_ID2">SPID of the second item to join</param>
        /// <param name="direction">The direction between first and second (only validates the direction when its fully specified i.e. downstream or upstream.</param>
        /// <param name="navigator"></param>
        /// <exception cref="ItemCannotBeParallelWithItSelfException">Item cannnot be parallel with itself</exception>
        /// <exception cref="ItemTypeNotAllowedException">checks the Allowed Parallel Types</exception>
        /// <exception cref="ItemAlreadyConnectedToMaxItemsException">checks that the item is not connected with already two items</exception>
        /// <exception cref="CombinationAlreadyExistException">checks that the given item is not connected in thesame orientation and in directed join</exception>
        /// <exception cref="DirectionNotAllowedException">thw a diriction of item type is not allowed</exception>
        public static void ValidateCreateNewParallelEquipment(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction, IParallelEquipmentsNavigator navigator, int connectionID)
        {
            // Loads both items by SP_ID and returns without any check when either is not found.
            IBOCommon commonBO = PBOFactory.OpenBO("ICommon", connectionID);
            var item1 = commonBO.RetrieveItem(SP_ID1, true);
            var item2 = commonBO.RetrieveItem(SP_ID2, true);

            if (item1 != null && item2 != null)
                ValidateCreateNewParallelEquipment(item1, item2, direction, navigator, connectionID);
        }

        /// <summary>
        /// Validate new parallel equipment creation
        /// </summary>
        /// <param name="item1">Item to join</param>
        /// <param name="item2">item to join</param>
        /// <param name="direction">The direction between first and second (only validates the direction when its fully specified i.e. downstream or upstream.</param>
        /// <param name="navigator">the parallel equipment navigator to use.</param>
        /// <exception cref="ItemCannotBeParallelWithItSelfException">Item cannnot be parallel with itself</exception>
        /// <exception cref="ItemTypeNotAllowedException">checks the Allowed Parallel Types</exception>
        /// <exception cref="ItemAlreadyConnectedToMaxItemsException">checks that the item is not connected with already two items</exception>
        /// <exception cref="CombinationAlreadyExistException">checks that the given item is not connected in thesame orientation and in directed join</exception>
        /// <exception cref="DirectionNotAllowedException">thw a diriction of item type is not allowed</exception>
        public static void ValidateCreateNewParallelEquipment(ISPELItem item1, ISPELItem item2, ElectricalFlowDirection direction, IParallelEquipmentsNavigator navigator, int connectionID)
        {
            string item1ID = item1.ID;
            string item2ID = item2.ID;

            // The checks that need no stored data run first, so type and direction errors are
            // raised before the navigator is read.
            ValidateParallelEquipment(item1, item2, direction);

            // Without a navigator, reads the chain of items for the two IDs from a newly opened
            // PBO.
            if (navigator == null)
            {
                var pbo = PBOFactory.OpenPBO(connectionID);
                navigator = pbo.ReadChainOfItems(new string[] { item1ID, item2ID }, true);
            }

            var item1ParallelInfo = navigator.FindItemParallelInfo(item1ID);
            var item2ParallelInfo = navigator.FindItemParallelInfo(item2ID);

            // Grouping by partner ID makes each group's Count the number of distinct partners,
            // which is the value MAX_PARALLELS limits.
            Dictionary<string, IParallelEquipmentsList> item1ParallelInfoGroup = GroupParallelItemsForItem(item1ID, item1ParallelInfo);
            Dictionary<string, IParallelEquipmentsList> item2ParallelInfoGroup = GroupParallelItemsForItem(item2ID, item2ParallelInfo);

            // Example: item1 already has partners B and C (Count 2); pairing it with D throws,
            // while pairing it again with B goes on to the direction check.
            if (item1ParallelInfoGroup.Count == MAX_PARALLELS && !item1ParallelInfoGroup.ContainsKey(item2ID))
                throw new ItemAlreadyConnectedToMaxItemsException(item1ID);

            if (item2ParallelInfoGroup.Count == MAX_PARALLELS && !item2ParallelInfoGroup.ContainsKey(item1ID))
                throw new ItemAlreadyConnectedToMaxItemsException(item2ID);

            // For an existing pair, a relation in the same direction throws; SingleOrDefault
            // itself throws InvalidOperationException if more than one stored relation with that
            // partner has this direction.
            if (item1ParallelInfoGroup.ContainsKey(item2ID))
            {
                var relationsList = item1ParallelInfoGroup[item2ID];
                var relation = relationsList.SingleOrDefault(s => s.Direction == direction);
                if (relation != null)
                    throw new CombinationAlreadyExistException(item1.Attributes["ItemTag"].ValueAsString, item2.Attributes["ItemTag"].ValueAsString, direction);
            }
        }

        /// <summary>
        /// validate parallel equipment item
        /// </summary>
        /// <param name="item1">the item to validate</param>
        /// <param name="item2">the item to validate</param>
        /// <param name="direction">direction</param>
        /// <exception cref="ItemCannotBeParallelWithItSelfException">Item cannnot be parallel with itself</exception>
        /// <exception cref="ItemTypeNotAllowedException">checks the Allowed Parallel Types</exception>
        /// <exception cref="DirectionNotAllowedException">thw a diriction of item type is not allowed</exception>
        /// <exception cref="ItemNotAllowedException"></exception>
        /// <exception cref="ItemTypesCombinationNotAllowedException"></exception>
        public static void ValidateParallelEquipment(ISPELItem item1, ISPELItem item2, ElectricalFlowDirection direction)
        {
            if (item1.ID == item2.ID)
                throw new ItemCannotBeParallelWithItSelfException(item1.ID);

            string itemTypeName1 = item1.Attributes["ItemTypeName"].ValueAsString;
            string itemTypeName2 = item2.Attributes["ItemTypeName"].ValueAsString;



            // Returns the allowed directions for the type pair, or NotAllowed with the reason for
            // the first check that failed.
            ValidationResult result = GetAllowedDirections(item1, item2);

            // Upstream only forbids Downstream, and Downstream only forbids Upstream, so a
            // direction value that is neither passes; any other AllowedDirections value passes
            // without any direction check.
            switch (result.AllowedDirections)
            {
                case AllowedDirections.Upstream:

                    if (direction == ElectricalFlowDirection.Downstream)
                        throw new DirectionNotAllowedException(itemTypeName1, itemTypeName2, direction);

                    break;

                case AllowedDirections.Downstream:

                    if (direction == ElectricalFlowDirection.Upstream)
                        throw new DirectionNotAllowedException(itemTypeName1, itemTypeName2, direction);

                    break;


                case AllowedDirections.NotAllowed:

                    // Each reason becomes its own exception; the type-level reasons report the
                    // type name and the item-level reasons report the item.
                    switch (result.AllowedDirectionsReason)
                    {
                        case AllowedDirectionsReason.ItemTypesCombinationNotAllowed:
                            throw new ItemTypesCombinationNotAllowedException(itemTypeName1, itemTypeName2);

                        case AllowedDirectionsReason.ItemType1NotAllowed:
                            throw new ItemTypeNotAllowedException(itemTypeName1);

                        case AllowedDirectionsReason.ItemType2NotAllowed:
                            throw new ItemTypeNotAllowedException(itemTypeName2);

                        case AllowedDirectionsReason.Item1NotAllowed:
                            throw new ItemNotAllowedException(item1);

                        case AllowedDirectionsReason.Item2NotAllowed:
                            throw new ItemNotAllowedException(item2);
                    }

                    break;
            }
        }

        /// <summary>
        /// Loads both items by SP_ID through the ICommon BO and hands them to the overload below.
        /// </summary>
        internal static ValidationResult GetAllowedDirections(string SP_ID1, string SP_ID2, int connectionID)
        {
            IBOCommon commonBO = PBOFactory.OpenBO("ICommon", connectionID);

            var item1 = commonBO.RetrieveItem(SP_ID1, true);
            var item2 = commonBO.RetrieveItem(SP_ID2);

            return GetAllowedDirections(item1, item2);
        }

        /// <summary>
        /// Checks run in a fixed order: type1 in the table, type2 in the table, the item1 rule, the
        /// item2 rule, then the pair, and the first failure gives the reason. The two membership
        /// checks guarantee the dictionary lookup in GetAllowedParllelItem finds itemTypeName1.
        /// </summary>
        public static ValidationResult GetAllowedDirections(ISPELItem item1, ISPELItem item2)
        {
            string itemTypeName1 = item1.Attributes["ItemTypeName"].ValueAsString;
            string itemTypeName2 = item2.Attributes["ItemTypeName"].ValueAsString;

            if (!GetAllowedParallelTypes().Contains(itemTypeName1))
            {
                return new ValidationResult()
                {
                    AllowedDirections = AllowedDirections.NotAllowed,
                    AllowedDirectionsReason = AllowedDirectionsReason.ItemType1NotAllowed
                };
            }

            if (!GetAllowedParallelTypes().Contains(itemTypeName2))
            {
                return new ValidationResult()
                {
                    AllowedDirections = AllowedDirections.NotAllowed,
                    AllowedDirectionsReason = AllowedDirectionsReason.ItemType2NotAllowed
                };
            }

            if (!IsParallelItemAllowed(item1))
            {
                return new ValidationResult()
                {
                    AllowedDirections = AllowedDirections.NotAllowed,
                    AllowedDirectionsReason = AllowedDirectionsReason.Item1NotAllowed
                };
            }

            if (!IsParallelItemAllowed(item2))
            {
                return new ValidationResult()
                {
                    AllowedDirections = AllowedDirections.NotAllowed,
                    AllowedDirectionsReason = AllowedDirectionsReason.Item2NotAllowed
                };
            }

            // Both types are configured but may never appear together in one row, e.g. A with B
            // and B with C but no A with C, which gives null here.
            var res = GetAllowedParllelItem(itemTypeName1, itemTypeName2);

            if (res == null)
                return new ValidationResult()
                {
                    AllowedDirections = AllowedDirections.NotAllowed,
                    AllowedDirectionsReason = AllowedDirectionsReason.ItemTypesCombinationNotAllowed
                };

            // On success only AllowedDirections is set, taken as stored for the pair.
            return new ValidationResult()
            {
                AllowedDirections = res.AllowedDirection
            };
        }

        /// <summary>
        /// Groups an item's parallel relations by partner: for each relation the partner is
        /// whichever side is not item1ID. Example: for X with relations (X,B), (B,X) and (X,C), the
        /// result is {B: two relations, C: one relation}, Count 2.
        /// </summary>
        public static Dictionary<string, IParallelEquipmentsList> GroupParallelItemsForItem(string item1ID, IParallelEquipmentsList parallelItem1Info)
        {
            //Item2 identified by item2.ID
            Dictionary<string, IParallelEquipmentsList> item1ParallelInfoGroup = new Dictionary<string, IParallelEquipmentsList>();

            foreach (IParallelEquipment pe in parallelItem1Info)
            {
                IParallelEquipmentsList list = null;
                string oppositeID = ((pe.Item1ID == item1ID) ? pe.Item2ID : pe.Item1ID);

                if (!item1ParallelInfoGroup.TryGetValue(oppositeID, out list))
                {
                    list = PBOFactory.CreateParallelEquipmentList();
                    item1ParallelInfoGroup.Add(oppositeID, list);
                }
                list.Add(pe);
            }
            return item1ParallelInfoGroup;
        }

        private static AllowedParallelItem GetAllowedParllelItem(string itemType1, string itemType2)
        {
            // The indexer throws KeyNotFoundException for an unconfigured itemType1; TryGetValue
            // leaves result null when the pair is missing.
            var list = _AllowedItemTypesDictionary[itemType1];
            AllowedParallelItem result = null;
            list.TryGetValue(itemType2, out result);

            return result;
        }

        /// <summary>
        /// Every type that appears on either side of any configured row.
        /// </summary>
        internal static IEnumerable<string> GetAllowedParallelTypes()
        {
            return _AllowedItemTypesDictionary.Keys;
        }

        /// <summary>
        /// Configured partner types of one type; throws KeyNotFoundException for a type that is not
        /// in the table.
        /// </summary>
        internal static IEnumerable<string> GetAllowedParallelTypes(string itemTypeName)
        {
            return _AllowedItemTypesDictionary[itemTypeName].Keys;
        }

        /// <summary>
        /// A configured type passes, except Circuit, which passes only when its CircuitType
        /// attribute has Index 1 or 3; an unconfigured type never passes.
        /// </summary>
        internal static bool IsParallelItemAllowed(ISPELItem item)
        {
            bool res = false;
            var itemType = item.Attributes["ItemTypeName"].ValueAsString;

            if (GetAllowedParallelTypes().Contains(itemType))
            {
                //some Plant Items have specific attribute that indicate if it is allow or not.

                switch (itemType)
                {
                    case "Circuit":
                        int circuitConfigValue = item.Attributes["CircuitType"].Index;

                        if (circuitConfigValue == 1 || circuitConfigValue == 3)
                            return true;
                        break;
                    default:
                        res = true;
                        break;
                }
            }

            return res;
        }
    }

    /// <summary>
    /// Reason sent with AllowedDirections.NotAllowed; ValidateParallelEquipment maps each value to
    /// its own exception.
    /// </summary>
    enum AllowedDirectionsReason
    {
        ItemTypesCombinationNotAllowed,
        ItemType1NotAllowed,
        ItemType2NotAllowed,
        Item1NotAllowed,
        Item2NotAllowed
    }

    interface ISPELItemsReader
    {
        ISPELItem GetItem(string SP_ID);
    }
}
