/*
 * Reads parallel equipment records from the database and groups them into chains. Each record
 * becomes a ParallelEquipment. It is registered under both of its item IDs in a caller-supplied
 * dictionary, and in one of two direction dictionaries that keep InOut records apart from all
 * others. One overload reads every record. The other starts from given item IDs and, unless told
 * to stop at neighbours, keeps reading outward through the items it finds. FillChainsList then
 * walks each direction dictionary starting from items used only once, so a chain never mixes InOut
 * equipment with the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using SpelUtilities;
using SpelUtilities.Collections.Generic;
using System.Collections.Specialized;
using Valnovex.Spel.BO.Common;
using System.Globalization;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    internal static class ChainsReader
    {
        public static IParallelEquipmentsChainsList GetParallelEquipmentChainList(IParallelEquipmentsNavigator navigator, OneToManyDictionary<string, IParallelEquipment> dicItemAppearances, int connectionID)
        {
            // The navigator must be the concrete ParallelEquipmentsNavigator because its Reader is
            // read here. A null reader is replaced by one from the factory for this call only.
            var reader = ((ParallelEquipmentsNavigator)navigator).Reader;
            if (reader == null)
            {
                reader = PBOFactory.CreateItemsReader(connectionID);
            }                       
            // A null ID list gives a query with no filter, so every parallel equipment on the
            // connection is read.
            var xmlNavigator = CreateParallelEquipmentNavigator(null);

            var pbo = PBOFactory.OpenBO("ParallelEquipment", connectionID);
            var retval = pbo.Retieve(xmlNavigator);
            OneToManyDictionary<string, IParallelEquipment> forwardDic = new OneToManyDictionary<string, IParallelEquipment>();
            OneToManyDictionary<string, IParallelEquipment> reverseDic = new OneToManyDictionary<string, IParallelEquipment>();

            foreach (IOrderedDictionary item in retval)
            {
                // SP_Direction must hold an integer string. Anything else throws and stops the
                // whole read.
                ElectricalFlowDirection direction = (ElectricalFlowDirection)int.Parse(item["SP_Direction"].ToString(), CultureInfo.CurrentCulture);
                string item1ID = item["SP_Item1ID"].ToString(), item2ID = item["SP_Item2ID"].ToString();
                var spelItem1 = reader.GetItem(item1ID);
                var spelItem2 = reader.GetItem(item2ID);
                IParallelEquipment parEq = PBOFactory.CreateParallelEquipment(reader, item["SP_ID"].ToString(), spelItem1, spelItem2, direction, null);
                dicItemAppearances.Add(item1ID, parEq);
                dicItemAppearances.Add(item2ID, parEq);
                // Only InOut goes to forwardDic. Every other direction value, including one
                // outside the enum, goes to reverseDic.
                if (direction == ElectricalFlowDirection.InOut)
                {
                    forwardDic.Add(item1ID, parEq);
                    forwardDic.Add(item2ID, parEq);
                }
                else
                {
                    reverseDic.Add(item1ID, parEq);
                    reverseDic.Add(item2ID, parEq);
                }
            }

            IParallelEquipmentsChainsList retVal = PBOFactory.CreateParallelEquipmentChainList();
            // Forward chains are added before reverse ones. An item shared by an InOut equipment
            // and another equipment appears once in each dictionary, so it ends a chain in each.
            FillChainsList(retVal, forwardDic, navigator);
            FillChainsList(retVal, reverseDic, navigator);
            return retVal;
        }


        public static IParallelEquipmentsChainsList GetParallelEquipmentChainList(IParallelEquipmentsNavigator navigator, OneToManyDictionary<string, IParallelEquipment> dicItemAppearances, IEnumerable<string> SP_IDs, bool onlyNeigbours, int connectionID)
        {
            var reader = ((ParallelEquipmentsNavigator)navigator).Reader;
            if (reader == null)
            {
                reader = PBOFactory.CreateItemsReader(connectionID);
            }

            // Equipment IDs already turned into objects. This is shared by every recursion level,
            // so each record is built once however many queries return it.
            Dictionary<string, bool> alreadyReadedParallelEquipmentsIDs = new Dictionary<string, bool>();
            OneToManyDictionary<string, IParallelEquipment> forwardDic = new OneToManyDictionary<string, IParallelEquipment>();
            OneToManyDictionary<string, IParallelEquipment> reverseDic = new OneToManyDictionary<string, IParallelEquipment>();

            GetParallelEquipmentChainListRecursive(alreadyReadedParallelEquipmentsIDs, SP_IDs, dicItemAppearances, forwardDic, reverseDic, reader, onlyNeigbours, true, connectionID);

            IParallelEquipmentsChainsList retVal = PBOFactory.CreateParallelEquipmentChainList();
            FillChainsList(retVal, forwardDic, navigator);
            FillChainsList(retVal, reverseDic, navigator);
            return retVal;
        }

        /// <summary>
        /// dicInItemAppearances receives InOut equipment and dicOutItemAppearances the rest.
        /// searchInJoin is true only on the first call, so joins are searched only for the starting
        /// IDs.
        /// </summary>
        private static void GetParallelEquipmentChainListRecursive(Dictionary<string, bool> alreadyReadParallelEquipmentsIDs, IEnumerable<string> SP_IDs, OneToManyDictionary<string, IParallelEquipment> dicItemAppearances, OneToManyDictionary<string, IParallelEquipment> dicInItemAppearances, OneToManyDictionary<string, IParallelEquipment> dicOutItemAppearances, ISPELItemsReader reader, bool onlyNeigbours, bool searchInJoin, int connectionID)
        {
            // An empty ID list ends the recursion. This happens when the previous level built no
            // new equipment and so collected no neighbours.
            if (SP_IDs == null || SP_IDs.Count() == 0)
            {
                return;
            }
            var xmlNavigator = CreateParallelEquipmentNavigator(SP_IDs);

            List<string> neighbours = new List<string>();

            var pbo = PBOFactory.OpenBO("ParallelEquipment", connectionID);
            var retval = pbo.Retieve(xmlNavigator);


            // Besides equipment that names the IDs as its items, the first level finds equipment
            // through joins whose join IDs match. It reads each join record's
            // SP_ParallelEquipmentID and queries those equipments by SP_ID.
            if (searchInJoin)
            {
                xmlNavigator = CreateParallelJoinNavigator(SP_IDs);
                pbo = PBOFactory.OpenBO("ParallelPlantItemJoin", connectionID);
                var parallelJoinRes = pbo.Retieve(xmlNavigator);

                if (parallelJoinRes.Count > 0)
                {
                    SpelUtilities.NavigationXML navXML = new SpelUtilities.NavigationXML();

                    navXML.ItemType("ParallelEquipment");
                    navXML.AddLayoutItems("SP_ID", "SP_Item1ID", "SP_Item2ID", "SP_Direction");
                    bool hasFilter = false;

                    Dictionary<string, bool> mannualParallelCollector = new Dictionary<string, bool>();

                    foreach (IOrderedDictionary item in parallelJoinRes)
                    {
                        // Skips equipment already built and IDs already added to this query, so
                        // each SP_ID becomes a filter once. hasFilter keeps the second query from
                        // running without filters.
                        if (!alreadyReadParallelEquipmentsIDs.ContainsKey(item["SP_ParallelEquipmentID"].ToString()) && !mannualParallelCollector.ContainsKey(item["SP_ParallelEquipmentID"].ToString()))
                        {
                            navXML.AddFilterItem("SP_ID", "=", item["SP_ParallelEquipmentID"].ToString(), SpelUtilities.NavigationConjunctions.None);
                            hasFilter = true;
                            mannualParallelCollector.Add(item["SP_ParallelEquipmentID"].ToString(), true);
                        }
                    }
                    if (hasFilter)
                    {
                        pbo = PBOFactory.OpenBO("ParallelEquipment", connectionID);
                        var retval2 = pbo.Retieve(navXML.XmlDoc.OuterXml);

                        retval.AddRange(retval2);
                    }
                }
            }

            foreach (IOrderedDictionary item in retval)
            {
                string parallelEqID = item["SP_ID"].ToString();
                if (!alreadyReadParallelEquipmentsIDs.ContainsKey(parallelEqID))
                {
                    alreadyReadParallelEquipmentsIDs.Add(parallelEqID, true);
                    ElectricalFlowDirection direction = (ElectricalFlowDirection)int.Parse(item["SP_Direction"].ToString(), CultureInfo.CurrentCulture);
                    string item1ID = item["SP_Item1ID"].ToString(), item2ID = item["SP_Item2ID"].ToString();
                    var spelItem1 = reader.GetItem(item1ID);
                    var spelItem2 = reader.GetItem(item2ID);
                    IParallelEquipment parEq = PBOFactory.CreateParallelEquipment(reader, parallelEqID, spelItem1, spelItem2, direction, null);
                    dicItemAppearances.Add(item1ID, parEq);
                    // Both item IDs of each new equipment become the next level's starting IDs,
                    // including the ID that led to it. The equipment found again through that ID
                    // is then skipped as already read.
                    neighbours.Add(item2ID);
                    dicItemAppearances.Add(item2ID, parEq);
                    neighbours.Add(item1ID);

                    if (direction == ElectricalFlowDirection.InOut)
                    {
                        dicInItemAppearances.Add(item1ID, parEq);
                        dicInItemAppearances.Add(item2ID, parEq);
                    }
                    else
                    {
                        dicOutItemAppearances.Add(item1ID, parEq);
                        dicOutItemAppearances.Add(item2ID, parEq);
                    }
                }
            }

            // Example: starting from A, with P1 joining A and B, this level builds P1 and passes B
            // and A on. The next level finds P1 again, skips it, and builds any equipment on B.
            // This continues until a level builds nothing.
            if (!onlyNeigbours)
            {
                GetParallelEquipmentChainListRecursive(alreadyReadParallelEquipmentsIDs, neighbours, dicItemAppearances, dicInItemAppearances, dicOutItemAppearances, reader, onlyNeigbours, false, connectionID);
            }
        }

        /// <summary>
        /// Builds the navigation XML for the ParallelEquipment type, with one SP_Item1ID and one
        /// SP_Item2ID filter per ID. The layout names the four columns that the readers index by
        /// name.
        /// </summary>
        public static string CreateParallelEquipmentNavigator(IEnumerable<string> SP_IDs)
        {
            SpelUtilities.NavigationXML xmlNavigator = new SpelUtilities.NavigationXML();
            xmlNavigator.ItemType("ParallelEquipment");
            if (SP_IDs != null)
            {
                foreach (string item in SP_IDs)
                {
                    xmlNavigator.AddFilterItem("SP_Item1ID", "=", item, SpelUtilities.NavigationConjunctions.None, "");
                    xmlNavigator.AddFilterItem("SP_Item2ID", "=", item, SpelUtilities.NavigationConjunctions.None, "");
                }
            }
            xmlNavigator.AddLayoutItems("SP_ID", "SP_Item1ID", "SP_Item2ID", "SP_Direction");
            return xmlNavigator.XmlDoc.OuterXml;
        }
        public static string CreateParallelJoinNavigator(IEnumerable<string> SP_IDs)
        {
            SpelUtilities.NavigationXML xmlNavigator = new SpelUtilities.NavigationXML();
            xmlNavigator.ItemType("ParallelPlantItemJoin");
            if (SP_IDs != null)
            {
                // Each ID gets its own compound filter, named by the ID and placed under a Main
                // group, holding the SP_PlantItemJoin1ID and SP_PlantItemJoin2ID tests for that
                // ID.
                xmlNavigator.AddCompoundFilter("Main", SpelUtilities.NavigationConjunctions.None);
                foreach (string item in SP_IDs)
                {
                    xmlNavigator.AddCompoundFilter(item, SpelUtilities.NavigationConjunctions.None, "Main");
                    xmlNavigator.AddFilterItem("SP_PlantItemJoin1ID", "=", item, SpelUtilities.NavigationConjunctions.None, item);
                    xmlNavigator.AddFilterItem("SP_PlantItemJoin2ID", "=", item, SpelUtilities.NavigationConjunctions.None, item);
                }
            }
            xmlNavigator.AddLayoutItems("SP_ID", "SP_PlantItemJoin1ID", "SP_PlantItemJoin2ID", "SP_ParallelEquipmentID");
            return xmlNavigator.XmlDoc.OuterXml;
        }
        public static void FillChainsList(IParallelEquipmentsChainsList result, OneToManyDictionary<string, IParallelEquipment> dicItemAppearances, IParallelEquipmentsNavigator navigator)
        {
            // Items listed under exactly one equipment are chain ends. This is a deferred query
            // over the dictionary, evaluated again on every enumeration, including the
            // SingleOrDefault inside the loop.
            var dicItemsWithoutAppearances = from j in dicItemAppearances.Keys.Select(key => new { key, item = dicItemAppearances[key] }) where j.item.Count == 1 select new { Key = j.key, ParallelEquipment = j.item[0] };
            Dictionary<string, bool> alreadyReadedItems = new Dictionary<string, bool>();

            foreach (var item in dicItemsWithoutAppearances)
            {
                // A chain has two ends. The end reached by the walk is marked read, so the loop
                // does not build the same chain a second time from that end.
                if (!alreadyReadedItems.ContainsKey(item.Key))
                {
                    alreadyReadedItems.Add(item.Key, true);
                    var newChain = PBOFactory.CreateParallelEquipmentChain(navigator);
                    result.Add(newChain);
                    IParallelEquipment currentParEq = item.ParallelEquipment;
                    newChain.ParallelEquipments.Add(currentParEq);
                    currentParEq.Chain = newChain;
                    string currentID = item.Key;
                    while (true)
                    {
                        // Example: with A:[P1], B:[P1,P2], C:[P2], starting at A with
                        // SelectOtherID giving B, B has two entries so P2 is added. From B it
                        // gives C, which has one entry, so C is marked read and the chain is P1,
                        // P2.
                        string otherID = currentParEq.SelectOtherID(currentID);
                        var parList = dicItemAppearances[otherID];
                        if (parList.Count == 1)
                        {
                            var otherItem = dicItemsWithoutAppearances.SingleOrDefault(o => o.Key == otherID);
                            alreadyReadedItems.Add(otherItem.Key, true);
                            break;
                        }
                        else
                        {
                            // The next equipment is the one in the list other than the current
                            // one. SingleOrDefault throws if an item is shared by three or more
                            // equipments in this dictionary.
                            var newParEq = parList.SingleOrDefault(o => o != currentParEq);
                            newChain.ParallelEquipments.Add(newParEq);
                            newParEq.Chain = newChain;
                            currentParEq = newParEq;
                            currentID = otherID;
                        }
                    }
                }               
            }
        }
    }
}
