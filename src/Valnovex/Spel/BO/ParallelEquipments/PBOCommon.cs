/*
 * Implements the parallel-equipment business object twice: once through IPBOCommon for .NET
 * callers and once through SPELPBOInf.IPBOCommon for COM callers. Each COM member forwards to the
 * matching .NET member through _AsIPBOCommon and turns any exception into the error reported by
 * LastException. The .NET members mostly hand over to Validator, DataBaseOperations, ChainsReader
 * and PBOFactory, always passing ConnectionID, so that value must be set before any call; the
 * constructor does this. FillParallelJoins loads the joins of one parallel equipment, drops
 * surplus joins to cables of the same family, and then calls SortParallelJoin to order them as
 * chains running from the equipment's first item to its second.
 */
namespace Valnovex.Spel.BO.ParallelEquipments
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using Valnovex.Spel.BO.Common;
    using Valnovex.Spel.SpelItems;
    using Valnovex.Spel.Exceptions;

    using BELTEVIK = Valnovex.BELTEVIK;
    using SPELPBOInf = SPELPBOInf;
    using SPELExceptionsNET = SPELExceptionsNET;

    using SpelUtilities;
    using SpelComMediators;
    using SpelUtilities.Collections;
    using SpelUtilities.Collections.Generic;

    /// <summary>
    /// Holds no data besides the connection ID and the last COM error, so callers must read
    /// LastException right after the COM call it belongs to, before another call replaces it.
    /// </summary>
    internal class PBOCommon : IPBOCommon, SPELPBOInf.IPBOCommon
    {
        #region Fields  
        /// <summary>
        /// The representation of PBOCommon as an IPBOCommon interface
        /// </summary>
        private IPBOCommon _AsIPBOCommon;

        /// <summary>
        /// Error from the most recent failing COM call. Every COM wrapper stores the converted
        /// exception here in its catch block and returns null, false or nothing instead of
        /// throwing.
        /// </summary>
        private SPELExceptionsNET.IException _LastExceptionInfo;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PBOCommon" /> class.
        /// </summary>
        /// <param name="connectionID">The comm mediator id.</param>
        public PBOCommon(int connectionID)
        {
            // Every data access below passes this value on, so it is set before anything else can
            // run.
            this.ConnectionID = connectionID;
            // The explicit IPBOCommon members cannot be called on this directly; this
            // interface-typed reference lets the COM members and the overloads reach them.
            this._AsIPBOCommon = this;
        }
        #endregion Constructor

        #region Internal Methods
        /// <summary>
        /// Fills the parallel joints.
        /// </summary>
        /// <param name="listToFill">The list to fill.</param>
        /// <param name="connectionID">The comm mediator id.</param>
        internal void FillParallelJoins(IParallelJoinsList listToFill, int connectionID)
        {
            // The owning equipment supplies the filter ID for the query and becomes the parent of
            // every join created below.
            IParallelEquipment parallelEquipment = listToFill.ParallelEquipment;
            // Any joins already in the list are discarded; the list is rebuilt entirely from the
            // database.
            listToFill.Clear();
            NavigationXML PPJQuery = new NavigationXML();
            // The query selects this equipment's ParallelPlantItemJoin rows with both joined item
            // IDs and each joined plant item's type name, so cables can be spotted without a
            // lookup per row.
            PPJQuery.ItemType("ParallelPlantItemJoin");
            PPJQuery.AddFilterItem("SP_ParallelEquipmentID", "=", parallelEquipment.SP_ID);
            PPJQuery.AddLayoutItems("SP_ID", "SP_PlantItemJoin1ID", "SP_PlantItemJoin2ID", "PlantItemJoin1PlantItem.ItemTypeName", "PlantItemJoin2PlantItem.ItemTypeName");

            // The same business object is reused for the cable-family lookups in GetCableFamilyID.
            IBOCommon spBO = PBOFactory.OpenBO("ParallelPlantItemJoin", connectionID);
            IRetrieveResult result = spBO.Retieve(PPJQuery.XmlDoc.OuterXml);

            // Keyed by cable family ID (assembly or group). The value is the ID of the first cable
            // of that family found in the result, and later joins are compared against it.
            Dictionary<string, string> cableIDToFirstParallelJoinID = new Dictionary<string, string>();

            foreach (IOrderedDictionary dict in result)
            {
                string SP_ID = dict["SP_ID"].ToString();
                string SP_PlantItemJoin1ID = dict["SP_PlantItemJoin1ID"].ToString();
                string SP_PlantItemJoin2ID = dict["SP_PlantItemJoin2ID"].ToString();
                // Joins are kept by default; only the family check below can reject one.
                bool cableCheckPassed = true;
                string cableFamilyID = string.Empty;
                string firstParallelJoinID = string.Empty;
                string cableID = string.Empty;
                // Only one side is examined at a time: if item 1 is a cable, item 2 is not checked
                // even if it is also a cable.
                if (dict["PlantItemJoin1PlantItem.ItemTypeName"].ToString() == "Cable")
                {
                    cableID = SP_PlantItemJoin1ID;
                    cableFamilyID = this.GetCableFamilyID(SP_PlantItemJoin1ID, spBO);
                }
                else if (dict["PlantItemJoin2PlantItem.ItemTypeName"].ToString() == "Cable")
                {
                    cableID = SP_PlantItemJoin2ID;
                    cableFamilyID = this.GetCableFamilyID(SP_PlantItemJoin2ID, spBO);
                }

                // A join with no cable, or to a cable that belongs to no assembly or group, skips
                // the family check and is always kept.
                if (!string.IsNullOrEmpty(cableFamilyID))
                {
                    if (!cableIDToFirstParallelJoinID.TryGetValue(cableFamilyID, out firstParallelJoinID))
                    {
                        // The first cable of a family sets the reference, and this join is kept.
                        cableIDToFirstParallelJoinID.Add(cableFamilyID, cableID);
                    }
                    else
                    {
                        // A later join in the same family passes only if it touches that same
                        // cable, compared case-insensitively. Example: joins J1 to cable A, J2 to
                        // cable B and J3 to cable A, with A and B in one assembly, keep J1 and J3
                        // and drop J2.
                        cableCheckPassed = firstParallelJoinID.Equals(cableID, StringComparison.InvariantCultureIgnoreCase);
                    }
                }

                if (cableCheckPassed)
                {
                    listToFill.Add(
                        PBOFactory.CreateNewParallelJoin(parallelEquipment, SP_ID, SP_PlantItemJoin1ID, SP_PlantItemJoin2ID)
                        );
                }
            }

            // Rows come back in database order, so the surviving joins are put into chain order
            // before returning.
            this.SortParallelJoin(listToFill);
        }

        /// <summary>
        /// Retrieves the cable family ID
        /// </summary>
        /// <param name="cableID">The cable ID.</param>
        /// <param name="bo">The bo.</param>
        /// <returns>
        /// the cable family ID or string.Empty
        /// </returns>
        private string GetCableFamilyID(string cableID, IBOCommon bo)
        {
            // Stays empty when the cable is not found exactly once or belongs to neither an
            // assembly nor a group.
            string returnValue = string.Empty;
            // A single-filter query on Cable by SP_ID that returns only the two possible family
            // IDs.
            string cableFamilyIDQuery = NavigationXML.BuildSimpleXMLNavigation("Cable", "SP_ID", "=", cableID, "SP_CableAssemblyID", "SP_PlantItemGroupID").OuterXml;
            IRetrieveResult cableResult = bo.Retieve(cableFamilyIDQuery);

            // Zero or several matches leave the result empty rather than picking one.
            if (cableResult.Count == 1)
            {
                IOrderedDictionary dictionary = cableResult[0];
                object cableFamilyIDObject = dictionary["SP_CableAssemblyID"];

                // A missing value leaves returnValue empty, which lets the group fallback below
                // run.
                if (!object.ReferenceEquals(cableFamilyIDObject, null))
                {
                    returnValue = cableFamilyIDObject.ToString();
                }

                // if it is not a cable assembly, than it's plant item group
                if (string.IsNullOrEmpty(returnValue))
                {
                    // Also reached when the assembly value exists but converts to an empty string,
                    // so the assembly ID takes precedence only when it is non-empty.
                    cableFamilyIDObject = dictionary["SP_PlantItemGroupID"];

                    if (!object.ReferenceEquals(cableFamilyIDObject, null))
                    {
                        returnValue = cableFamilyIDObject.ToString();
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Sorts the PlantItemJoins of a ParallelEquipment
        /// </summary>
        /// <param name="listToSort">The list to sort.</param>
        internal void SortParallelJoin(IParallelJoinsList listToSort)
        {
            // Each branch is one unbroken chain of joins, found by walking from one end item to
            // the other.
            List<IParallelJoinsList> branches = new List<IParallelJoinsList>();
            // Maps every item ID to the joins that reference it. An ID referenced by one join is a
            // chain end; an ID referenced by two joins is a link in the middle.
            OneToManyDictionary<string, IParallelJoin> dicItemAppearances = new OneToManyDictionary<string, IParallelJoin>();
            // The equipment's first and second item IDs mark where the final order must start and
            // end.
            string firstItemID = listToSort.ParallelEquipment.SelectFirstID();
            string lastItemID = listToSort.ParallelEquipment.SelectSecondID();
            // The join touching the first item. SingleOrDefault yields null if no join touches it
            // and throws if more than one does; the next line does the same for the last item.
            IParallelJoin firstJoin = listToSort.SingleOrDefault(j => j.Join1ID == firstItemID || j.Join2ID == firstItemID);
            IParallelJoin lastJoin = listToSort.SingleOrDefault(j => j.Join1ID == lastItemID || j.Join2ID == lastItemID);
            IParallelJoinsList firstBranch = null;
            IParallelJoinsList lastBranch = null;

            // Each join is registered under both of its items.
            foreach (IParallelJoin join in listToSort)
            {
                dicItemAppearances.Add(join.Join1ID, join);
                dicItemAppearances.Add(join.Join2ID, join);
            }

            // Chain ends are the item IDs that appear in exactly one join. The query is deferred,
            // so it runs again each time it is enumerated, including the lookup inside the walk.
            var matchingItems = from j in dicItemAppearances.Keys.Select(spid => new { spid = spid, appearences = dicItemAppearances[spid] })
                                where j.appearences.Count == 1
                                select new { SP_ID = j.spid, ParallelJoin = j.appearences[0] };
            
            // End items already used. The walk that reaches a chain's far end marks that end, so
            // the same chain is not walked again in reverse.
            Dictionary<string, bool> checkedItems = new Dictionary<string, bool>();

            foreach (var item in matchingItems)
            {
                if (!checkedItems.ContainsKey(item.SP_ID))
                {
                    checkedItems.Add(item.SP_ID, true);
                    // A new branch is started for each end item not yet used, and that end's only
                    // join opens it.
                    IParallelJoinsList branch = PBOFactory.CreateParallelJoinsList(listToSort.ParallelEquipment);
                    branches.Add(branch);

                    IParallelJoin firstJoin1 = item.ParallelJoin;
                    string itemID = item.SP_ID;
                    branch.Add(firstJoin1);

                    // Search for the first and last join
                    if (firstJoin1 == firstJoin)
                    {
                        // Remembered so the concatenation below can put this branch first.
                        firstBranch = branch;
                    }

                    if (firstJoin1 == lastJoin)
                    {
                        // Remembered so the concatenation below can put this branch last.
                        lastBranch = branch;
                    }

                    List<IParallelJoin> secondSearchList;

                    do
                    {
                        // Steps across the current join to the item at its other end.
                        string otherID = firstJoin1.SelectOtherID(itemID);
                        // The key always exists, because both items of every join were registered
                        // above.
                        secondSearchList = dicItemAppearances[otherID];

                        // end reached
                        if (secondSearchList.Count == 1)
                        {
                            // An item found in only one join is the far end of this chain. Marking
                            // it checked stops the outer loop from starting a reversed copy of the
                            // same branch.
                            var matchingItem = matchingItems.SingleOrDefault(o => o.SP_ID == otherID);

                            checkedItems.Add(matchingItem.SP_ID, true);
                        }
                        else
                        {
                            // A middle item is shared by exactly two joins, so the join that is
                            // not the current one continues the chain. SingleOrDefault throws if
                            // three or more joins share the item.
                            firstJoin1 = secondSearchList.SingleOrDefault(o => o != firstJoin1);
                            branch.Add(firstJoin1);

                            // Search for the first and last join
                            if (firstJoin1 == firstJoin)
                            {
                                firstBranch = branch;
                            }

                            if (firstJoin1 == lastJoin)
                            {
                                lastBranch = branch;
                            }
                        }

                        // The shared item becomes the entry point for the next step.
                        itemID = otherID;
                    }
                    while (secondSearchList.Count > 1);
                }
            }

            // Every collected branch is written back in order, so the list is emptied first.
            listToSort.Clear();

            #region Concatenate branches to the parallelEqupment SPItemLinkedList list
            // Example: joins J1(P,A), J2(A,B) and J3(B,Q), with P first and Q second, give ends P
            // and Q. If the walk starts at Q, the branch is J3,J2,J1, with firstJoin J1 and
            // lastJoin J3. Since J1 is not at index 0, the branch is written reversed as J1,J2,J3.
            if (firstBranch != null)
            {
                // Because firstItemID appears in exactly one join, firstJoin is a chain end and
                // sits at index 0 or the last index; reversing the branch brings it to the front.
                if (firstBranch[0] != firstJoin)
                {
                    for (int i = firstBranch.Count - 1; i >= 0; i--)
                    {
                        listToSort.Add(firstBranch[i]);
                    }
                }
                else
                {
                    foreach (IParallelJoin join in firstBranch)
                    {
                        listToSort.Add(join);
                    }
                }
            }

            // Branches touching neither end item follow in the order their end items were
            // enumerated.
            foreach (IParallelJoinsList branch in branches)
            {
                if (branch != firstBranch && branch != lastBranch)
                {
                    foreach (IParallelJoin join in branch)
                    {
                        listToSort.Add(join);
                    }
                }
            }

            // When one branch holds both end joins, it was already written with the first branch
            // and is skipped here.
            if (lastBranch != null && lastBranch != firstBranch)
            {
                // By the same reasoning, lastJoin sits at either end of its branch; reversing
                // moves it to the last position.
                if (lastBranch[lastBranch.Count - 1] != lastJoin)
                {
                    for (int i = lastBranch.Count - 1; i >= 0; i--)
                    {
                        listToSort.Add(lastBranch[i]);
                    }

                    // Nothing follows the concatenation, so this return only ends the method
                    // early.
                    return;
                }
                else
                {
                    foreach (IParallelJoin join in lastBranch)
                    {
                        listToSort.Add(join);
                    }
                }
            }
            #endregion Concatenate branches to the parallelEqupment SPItemLinkedList list
        }
        #endregion Internal Methods

        #region IPBOCommon methods

        /// <summary>
        /// Creates the new parallel item.
        /// </summary>
        /// <param name="SP_ID1">id of the first <see cref="ISPELItem" /></param>
        /// <param name="SP_ID2">id of the first <see cref="ISPELItem" /></param>
        /// <param name="direction">The direction.</param>
        /// <returns>the new ParallelEquntion as an ISPItem</returns>
        ISPELItem IPBOCommon.CreateNewParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction)
        {
            // Validation runs first, so a rejected pair or direction throws before anything is
            // written. The fourth argument is passed as null.
            Validator.ValidateCreateNewParallelEquipment(SP_ID1, SP_ID2, direction, null, this.ConnectionID);
            return DataBaseOperations.CreateNewParallelItem(SP_ID1, SP_ID2, direction, this.ConnectionID);
        }

        /// <summary>
        /// Creates the new parallel join.
        /// </summary>
        /// <param name="parallelEquipmentID">The parallel equipment ID.</param>
        /// <param name="SP_ID1">id of the first <see cref="ISPELItem" /></param>
        /// <param name="SP_ID2">id of the first <see cref="ISPELItem" /></param>
        /// <returns>the new ParallelJoin as an ISPItem</returns>
        ISPELItem IPBOCommon.CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2)
        {
            // Both IDs are resolved to items through a reader, so the validator and the database
            // layer work on the items rather than on IDs.
            ISPELItemsReader itemReader = PBOFactory.CreateItemsReader(this.ConnectionID);
            ISPELItem item1 = itemReader.GetItem(SP_ID1);
            ISPELItem item2 = itemReader.GetItem(SP_ID2);

            Validator.ValidateCreateNewParallelJoin(parallelEquipmentID, item1, item2, this.ConnectionID);
            // The database layer returns a collection; only its first element is handed back.
            return DataBaseOperations.CreateNewParallelJoin(parallelEquipmentID, item1, item2, this.ConnectionID)[0];
        }

        /// <summary>
        /// Determines whether the specified SP_ID is a parallel equipment.
        /// </summary>
        /// <param name="SP_ID">Id of the <see cref="ISPELItem" /></param>
        /// <returns>true or false depending on whether the item is a parallel equipment</returns>
        bool IPBOCommon.IsParallelEquipment(string SP_ID)
        {
            // Delegated entirely to the database layer with this connection.
            return DataBaseOperations.IsParallelEquipment(SP_ID, this.ConnectionID);
        }

        /// <summary>
        /// Determines whether the specified SP_ID is in a parallel branch.
        /// </summary>
        /// <param name="SP_ID">Id of the <see cref="ISPELItem" />.</param>
        /// <returns>
        ///   <c>true</c> if the specified SP_ID is in parallel branch; otherwise, <c>false</c>.
        /// </returns>
        bool IPBOCommon.IsInParallelBranch(string SP_ID)
        {
            return DataBaseOperations.IsInParallelBranch(SP_ID, this.ConnectionID);
        }

        /// <summary>
        /// Deletes the parallel join.
        /// </summary>
        /// <param name="SP_ID1">id of the first <see cref="ISPELItem" /></param>
        /// <param name="SP_ID2">id of the first <see cref="ISPELItem" /></param>
        void IPBOCommon.DeleteParallelJoin(string SP_ID1, string SP_ID2)
        {
            // Builds a query for ParallelPlantItemJoin rows whose two join columns hold the given
            // IDs; GetItemXmlNavigation decides how the pair is matched.
            string navigationQuery = DataBaseOperations.GetItemXmlNavigation(SP_ID1, SP_ID2, "ParallelPlantItemJoin", "SP_PlantItemJoin1ID", "SP_PlantItemJoin2ID");
            IBOCommon bo = PBOFactory.OpenBO("ParallelPlantItemJoin", this.ConnectionID);
            ISPELItemsCollection items = bo.RetrieveItems(navigationQuery);
            // Each match is deleted through the item overload, so zero matches delete nothing and
            // several matches are all removed.
            foreach (ISPELItem item in items)
            {
                this._AsIPBOCommon.DeleteParallelJoin(item);
            }
        }

        /// <summary>
        /// Deletes the parallel join.
        /// </summary>
        /// <param name="parallelJoinItemID">parallel join item's ID.</param>
        void IPBOCommon.DeleteParallelJoin(string parallelJoinItemID)
        {
            IBOCommon bo = PBOFactory.OpenBO("ParallelPlantItemJoin", this.ConnectionID);
            // Looks the join up by ID and hands it to the item overload, which performs the
            // delete.
            this._AsIPBOCommon.DeleteParallelJoin(bo.RetrieveItem("ParallelPlantItemJoin", parallelJoinItemID));
        }

        /// <summary>
        /// Deletes the parallel join.
        /// </summary>
        /// <param name="parallelJoinItem">The parallel join item.</param>
        void IPBOCommon.DeleteParallelJoin(ISPELItem parallelJoinItem)
        {
            // All three DeleteParallelJoin overloads end here.
            DataBaseOperations.DeleteParallelJoin(parallelJoinItem, this.ConnectionID);
        }

        /// <summary>
        /// Deletes the parallel item.
        /// </summary>
        /// <param name="parallelItemID">parallel item's ID.</param>
        void IPBOCommon.DeleteParallelItem(string parallelItemID)
        {
            IBOCommon bo = PBOFactory.OpenBO("ParallelEquipment", this.ConnectionID);
            // Resolves the ID and relies on the item overload, which ignores a null item.
            this._AsIPBOCommon.DeleteParallelItem(bo.RetrieveItem("ParallelEquipment", parallelItemID));
        }

        /// <summary>
        /// Deletes the parallel item.
        /// </summary>
        /// <param name="parallelItem">The parallel item.</param>
        void IPBOCommon.DeleteParallelItem(ISPELItem parallelItem)
        {
            // A null item is ignored silently.
            if (parallelItem != null)
            {
                // The equipment's joins are deleted before the equipment itself.
                DataBaseOperations.DeleteParallelEquipmentJoins(parallelItem.ID, this.ConnectionID);
                DataBaseOperations.DeleteParallelItem(parallelItem, this.ConnectionID);
            }
        }

        /// <summary>
        /// Deletes the parallel item.
        /// </summary>
        /// <param name="SP_ID1">id of the first </param>
        /// <param name="SP_ID2">The SP_ID2.</param>
        /// <param name="direction">The direction.</param>
        void IPBOCommon.DeleteParallelItem(string SP_ID1, string SP_ID2, ElectricalFlowDirection direction)
        {
            // Same pair lookup as for joins, but on ParallelEquipment's SP_Item1ID and SP_Item2ID
            // columns.
            string navigationQuery = DataBaseOperations.GetItemXmlNavigation(SP_ID1, SP_ID2, "ParallelEquipment", "SP_Item1ID", "SP_Item2ID");
            NavigationXML xmlnav = new NavigationXML(navigationQuery);
            // The direction is compared by its numeric enum value, so only an equipment with this
            // exact direction between the two items is selected.
            xmlnav.AddFilterItem("SP_Direction", "=", ((int)direction).ToString());
            IBOCommon bo = PBOFactory.OpenBO("ParallelEquipment", this.ConnectionID);
            // Whatever RetrieveItem returns, including null, goes to the overload that ignores
            // null.
            ISPELItem parallelItem = bo.RetrieveItem(xmlnav.XmlDoc.OuterXml);

            this._AsIPBOCommon.DeleteParallelItem(parallelItem);
        }

        /// <summary>
        /// Gets the allowed parallel types.
        /// </summary>
        /// <returns>
        /// enumerable containing the allowed parallel itemTypeNames to use as Item1 or Item2 in a ParallelEquipment
        /// </returns>
        IEnumerable<string> IPBOCommon.GetAllowedParallelTypes()
        {
            // Delegated to Validator, which owns the list of allowed item types.
            return Validator.GetAllowedParallelTypes();
        }

        /// <summary>
        /// Gets the allowed parallel types for specific item type.
        /// </summary>
        /// <param name="itemTypeName">Name of the item type.</param>
        /// <returns>
        /// enumerable containing the allowed parallel itemTypeNames to use as Item1 or Item2 in a ParallelEquipment
        /// </returns>
        IEnumerable<string> IPBOCommon.GetAllowedParallelTypes(string itemTypeName)
        {
            // The result depends on itemTypeName, as decided by Validator.
            return Validator.GetAllowedParallelTypes(itemTypeName);
        }

        /// <summary>
        /// Determines whether a <see cref="ISPELItem" /> is allowed to be used as an item in 
        /// a parallel equipment.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// true or false depending on whether an item can be used as an item in a ParallelEquipment
        /// </returns>
        bool IPBOCommon.IsParallelItemAllowed(Valnovex.Spel.SpelItems.ISPELItem item)
        {
            // Delegated to Validator.
            return Validator.IsParallelItemAllowed(item);
        }

        /// <summary>
        /// Reads all parallel equipment chains.
        /// </summary>
        /// <returns>
        /// a ParallelEquntionsNavigator containing the complete navigation structure and all parallel euipment chains
        /// </returns>
        IParallelEquipmentsNavigator IPBOCommon.ReadAllChains()
        {
            // ChainsReader fills this map from item ID to the parallel equipments that use it
            // while it builds the chains.
            OneToManyDictionary<string, IParallelEquipment> tempItemAppearances = new SpelUtilities.Collections.Generic.OneToManyDictionary<string, IParallelEquipment>();
            IParallelEquipmentsNavigator parallelEquipmentNavigator = PBOFactory.CreateParallelEquipmentNavigator(this.ConnectionID);
            // The new navigator and the empty map are both handed to ChainsReader.
            IParallelEquipmentsChainsList parallelChains = ChainsReader.GetParallelEquipmentChainList(parallelEquipmentNavigator, tempItemAppearances, this.ConnectionID);

            (parallelEquipmentNavigator as ParallelEquipmentsNavigator).SetItemAppearances(tempItemAppearances);
            (parallelEquipmentNavigator as ParallelEquipmentsNavigator).SetChains(parallelChains);

            // The setters exist only on the concrete ParallelEquipmentsNavigator, so the factory
            // must return that type. The returned navigator holds both the item appearances and
            // the chains.
            return parallelEquipmentNavigator;
        }

        /// <summary>
        /// Reads the chain of a single <see cref="ISPELItem" /> as a parallel equipmen.
        /// </summary>
        /// <param name="spid">Id of the <see cref="ISPELItem" /></param>
        /// <param name="onlyNeighbours">
        /// if set to <c>true</c> the return value will contain all neighbouring parallel equipments; otherwise 
        /// it will contain the complete navigation structure with all chains
        /// </param>
        /// <returns>
        /// a ParallelEquntionsNavigator containing the navigation path for specifies items and other items appearing in the 
        /// same navigation structure depending on the parameter value "onlyNeighbours"
        /// </returns>
        IParallelEquipmentsNavigator IPBOCommon.ReadChainOfItem(string spid, bool onlyNeighbours)
        {
            // A single ID is wrapped in an array so that both entry points share ReadChainOfItems.
            return this._AsIPBOCommon.ReadChainOfItems(new string[] { spid }, onlyNeighbours);
        }

        /// <summary>
        /// Reads the chain of multiple <see cref="ISPELItem" /> as a parallel equipmen
        /// </summary>
        /// <param name="SP_IDs">list of Ids of the<see cref="ISPELItem" /> </param>
        /// <param name="onlyNeighbours">
        /// if set to <c>true</c> the return value will contain all neighbouring parallel equipments; otherwise 
        /// it will contain the complete navigation structure with all chains
        /// </param>
        /// <returns>
        /// a ParallelEquntionsNavigator containing the navigation path for specified items and other items appearing in the 
        /// same navigation structure depending on the parameter value "onlyNeighbours"
        /// </returns>
        IParallelEquipmentsNavigator IPBOCommon.ReadChainOfItems(IEnumerable<string> SP_IDs, bool onlyNeighbours)
        {
            OneToManyDictionary<string, IParallelEquipment> tempItemAppearances = new SpelUtilities.Collections.Generic.OneToManyDictionary<string, IParallelEquipment>();
            IParallelEquipmentsNavigator parallelEquipmentNavigator = PBOFactory.CreateParallelEquipmentNavigator(this.ConnectionID);
            // Same sequence as ReadAllChains, except that the reader starts from the given IDs and
            // takes onlyNeighbours into account.
            IParallelEquipmentsChainsList parallelChains = ChainsReader.GetParallelEquipmentChainList(parallelEquipmentNavigator, tempItemAppearances, SP_IDs, onlyNeighbours, this.ConnectionID);

            (parallelEquipmentNavigator as ParallelEquipmentsNavigator).SetItemAppearances(tempItemAppearances);
            (parallelEquipmentNavigator as ParallelEquipmentsNavigator).SetChains(parallelChains);

            return parallelEquipmentNavigator;
        }

        /// <summary>
        /// Validates if a parallel equipment can be created between the two specified ISPELItems
        /// </summary>
        /// <param name="item1">The first <see cref="ISPELItem" />.</param>
        /// <param name="item2">The second <see cref="ISPELItem" />.</param> 
        /// <param name="direction">the flow direction</param>
        void IPBOCommon.ValidateParallelEquipment(Valnovex.Spel.SpelItems.ISPELItem item1, Valnovex.Spel.SpelItems.ISPELItem item2, ElectricalFlowDirection direction)
        {
            Validator.ValidateParallelEquipment(item1, item2, direction);
        }

        /// <summary>
        /// Gets the allowed directions for the two specified items.
        /// </summary>
        /// <param name="item1">The first <see cref="ISPELItem" />.</param>
        /// <param name="item2">The second <see cref="ISPELItem" />.</param> 
        /// <returns>the allowed flow directions</returns>
        AllowedDirections IPBOCommon.GetAllowedDirections(Valnovex.Spel.SpelItems.ISPELItem item1, Valnovex.Spel.SpelItems.ISPELItem item2)
        {
            // Validator returns a richer result; only its AllowedDirections value is passed on.
            return Validator.GetAllowedDirections(item1, item2).AllowedDirections;
        }

        /// <summary>
        /// Gets the allowed parallel join types.
        /// </summary>
        /// <returns>
        /// enumerable containing the allowed parallel itemTypeNames to use in a ParallelPlantItemJoin
        /// </returns>
        IEnumerable<string> IPBOCommon.GetAllowedParallelJoinTypes()
        {
            return Validator.AllowedParallelJoinTypes;
        }

        /// <summary>
        /// gets the connection id used for the communication with the host server
        /// </summary>
        public int ConnectionID
        {
            // Read by every delegated call; the COM ConnectionID property reads and writes this
            // same value.
            get;
            set;
        }
        #endregion IPBOCommon methods

        #region SPELPBOInf.IPBOCommon members
        /// <summary>
        /// Creates the new parallel item.
        /// </summary>
        /// <param name="SP_ID1">id of the first SPItem</param>
        /// <param name="SP_ID2">id of the first SPItem</param>
        /// <param name="direction">The direction.</param>
        /// <returns>the new parallel item or null on failure</returns>
        BELTEVIK.ISPItem SPELPBOInf.IPBOCommon.CreateNewParallelItem(string SP_ID1, string SP_ID2, SPELPBOInf.ElectricalFlowDirection direction)
        {
            // Cleared on entry so that LastException reports only this call's failure.
            this._LastExceptionInfo = null;
            BELTEVIK.ISPItem retVal = null;

            try
            {
                // COM callers receive the wrappedISPItem of the new item. On any exception, null
                // is returned and the error is kept for LastException.
                retVal = this._AsIPBOCommon.CreateNewParallelItem(SP_ID1, SP_ID2, (ElectricalFlowDirection)direction).wrappedISPItem;
            }
            catch (Exception e)
            {
                // SPELBaseException.ToIException converts the .NET exception into the COM error
                // interface.
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Creates the new parallel join.
        /// </summary>
        /// <param name="parallelEquipmentID">The parallel equipment ID.</param>
        /// <param name="SP_ID1">id of the first SPItem</param>
        /// <param name="SP_ID2">id of the first SPItem</param>
        /// <returns>the new parallel join or null on failure</returns>
        BELTEVIK.ISPItem SPELPBOInf.IPBOCommon.CreateNewParallelJoin(string parallelEquipmentID, string SP_ID1, string SP_ID2)
        {
            // Cleared on entry so that LastException reports only this call's failure.
            this._LastExceptionInfo = null;
            BELTEVIK.ISPItem retVal = null;

            try
            {
                // Null is returned when the validator or the database layer throws.
                retVal = this._AsIPBOCommon.CreateNewParallelJoin(parallelEquipmentID, SP_ID1, SP_ID2).wrappedISPItem;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the specified SP_ID is a parallel equipment.
        /// </summary>
        /// <param name="SP_ID">Id of the SP item.</param>
        /// <returns>
        ///   <c>true</c> if the specified SP_ID is a parallel equipment; otherwise, <c>false</c>.
        /// </returns>
        bool SPELPBOInf.IPBOCommon.IsParallelEquipment(string SP_ID)
        {
            // False is also the failure result, so callers must check LastException to tell a
            // failed lookup from a genuine false.
            this._LastExceptionInfo = null;
            bool bReturnValue = false;

            try
            {
                bReturnValue = this._AsIPBOCommon.IsParallelEquipment(SP_ID);
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return bReturnValue;
        }

        /// <summary>
        /// Determines whether the specified SP_ID is in a parallel branch.
        /// </summary>
        /// <param name="SP_ID">Id of the SP item.</param>
        /// <returns>
        ///   <c>true</c> if the specified SP_ID is in parallel branch; otherwise, <c>false</c>.
        /// </returns>
        bool SPELPBOInf.IPBOCommon.IsInParallelBranch(string SP_ID)
        {
            // As with IsParallelEquipment, a false result is ambiguous without LastException.
            this._LastExceptionInfo = null;
            bool bReturnValue = false;

            try
            {
                bReturnValue = this._AsIPBOCommon.IsInParallelBranch(SP_ID);
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return bReturnValue;
        }

        /// <summary>
        /// Deletes the parallel item.
        /// </summary>
        /// <param name="SP_ID1">The SP_ID1.</param>
        /// <param name="SP_ID2">The SP_ID2.</param>
        /// <param name="direction">The direction.</param>
        void SPELPBOInf.IPBOCommon.DeleteParallelItem(string SP_ID1, string SP_ID2, SPELPBOInf.ElectricalFlowDirection direction)
        {
            // The method has no return value, so LastException is the only sign that the delete
            // failed.
            this._LastExceptionInfo = null;

            try
            {
                this._AsIPBOCommon.DeleteParallelItem(SP_ID1, SP_ID2, (ElectricalFlowDirection)direction);
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }
        }

        /// <summary>
        /// Deletes the parallel join.
        /// </summary>
        /// <param name="SP_ID1">The SP_ID1.</param>
        /// <param name="SP_ID2">The SP_ID2.</param>
        void SPELPBOInf.IPBOCommon.DeleteParallelJoin(string SP_ID1, string SP_ID2)
        {
            // As above, a failure shows up only through LastException.
            this._LastExceptionInfo = null;

            try
            {
                this._AsIPBOCommon.DeleteParallelJoin(SP_ID1, SP_ID2);
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }
        }

        /// <summary>
        /// Gets the last exception.
        /// </summary>
        SPELExceptionsNET.IException SPELPBOInf.IPBOCommon.LastException
        {
            // Holds the error recorded by the latest failing wrapper, or null once a wrapper that
            // clears it has succeeded.
            get { return this._LastExceptionInfo; }
        }

        /// <summary>
        /// Reads all parallel equipment chains.
        /// </summary>
        /// <returns>
        /// a navigator containing the complete navigation structure and all parallel equipment chains
        /// </returns>
        SPELPBOInf.IParallelEquipmentsNavigator SPELPBOInf.IPBOCommon.ReadAllChains()
        {
            // Null is the failure result. It is also the result if the navigator does not
            // implement the COM navigator interface, because as yields null instead of throwing.
            SPELPBOInf.IParallelEquipmentsNavigator retVal = null;

            try
            {
                retVal = this._AsIPBOCommon.ReadAllChains() as SPELPBOInf.IParallelEquipmentsNavigator;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Reads the chain of a single Sp item as a parallel equipment.
        /// </summary>
        /// <param name="spid">id of the SP item</param>
        /// <param name="onlyNeighbours">
        /// if set to <c>true</c> the return value will contain all neighbouring parallel equipments; otherwise 
        /// it will contain the complete navigation structure with all chains
        /// </param>
        /// <returns>
        /// a navigator containing the naviagtion for equipments using the specified spid depending on the 
        /// parameter value "onlyNeighbours"
        /// </returns>
        SPELPBOInf.IParallelEquipmentsNavigator SPELPBOInf.IPBOCommon.ReadChainOfItem(string spid, bool onlyNeighbours)
        {
            SPELPBOInf.IParallelEquipmentsNavigator retVal = null;

            try
            {
                // Goes through the single-ID .NET member, which in turn wraps the ID for
                // ReadChainOfItems.
                retVal = this._AsIPBOCommon.ReadChainOfItem(spid, onlyNeighbours) as SPELPBOInf.IParallelEquipmentsNavigator;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Reads the chain of multiple Sp items as a parallel equipment
        /// </summary>
        /// <param name="SP_IDs">ids of the sp items</param>
        /// <param name="onlyNeighbours">
        /// if set to <c>true</c> the return value will contain all neighbouring parallel equipments; otherwise 
        /// it will contain the complete navigation structure with all chains
        /// </param>
        /// <returns>
        /// a navigator containing the naviagtion for equipments using all specified spids depending on the 
        /// parameter value "onlyNeighbours"
        /// </returns>
        SPELPBOInf.IParallelEquipmentsNavigator SPELPBOInf.IPBOCommon.ReadChainOfItems(VBA.Collection SP_IDs, bool onlyNeighbours)
        {
            SPELPBOInf.IParallelEquipmentsNavigator retVal = null;

            try
            {
                // The VBA.Collection is copied into strings first. A null element makes ToString
                // throw, which lands in the catch below and returns null.
                List<string> spids = new List<string>();

                foreach (object spidobj in SP_IDs)
                {
                    spids.Add(spidobj.ToString());
                }

                retVal = this._AsIPBOCommon.ReadChainOfItems(spids, onlyNeighbours) as SPELPBOInf.IParallelEquipmentsNavigator;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the allowed parallel join types.
        /// </summary>
        /// <returns>a collection of the allowed parallel join type names</returns>
        VBA.Collection SPELPBOInf.IPBOCommon.GetAllowedParallelJoinTypes()
        {
            // Null on failure; otherwise a VB6 collection holding the allowed join type names in
            // the order Validator yields them.
            VBA.Collection retVal = null;

            try
            {
                IEnumerable<string> allowedTypes = this._AsIPBOCommon.GetAllowedParallelJoinTypes();

                // VB6CollectionWrapper builds the VBA.Collection that COM callers receive through
                // WrappedCollection.
                VB6CollectionWrapper wrappedTypes = new VB6CollectionWrapper();
                foreach (string type in allowedTypes)
                {
                    wrappedTypes.Add(type);
                }
                retVal = wrappedTypes.WrappedCollection;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// gets or sets the connection id used for the communication with the host server
        /// </summary>
        int SPELPBOInf.IPBOCommon.ConnectionID
        {
            // Forwards to the public property so that COM and .NET callers share one connection
            // ID.
            get { return this.ConnectionID; }
            set { this.ConnectionID = value; }
        }

        /// <summary>
        /// Gets the allowed parallel types.
        /// </summary>
        /// <returns>a collection of the allowed parallel type names</returns>
        VBA.Collection SPELPBOInf.IPBOCommon.GetAllowedParallelTypes()
        {
            VBA.Collection retVal = null;

            try
            {
                // Same copying into a VB6 collection as for join types, this time for the allowed
                // item types.
                IEnumerable<string> allowedTypes = this._AsIPBOCommon.GetAllowedParallelTypes();

                VB6CollectionWrapper wrappedTypes = new VB6CollectionWrapper();
                foreach (string type in allowedTypes)
                {
                    wrappedTypes.Add(type);
                }
                retVal = wrappedTypes.WrappedCollection;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }

        /// <summary>
        /// Gets the allowed parallel types for.
        /// </summary>
        /// <param name="itemTypeName">Name of the item type.</param>
        /// <returns>a collection of the allowed parallel type names</returns>
        VBA.Collection SPELPBOInf.IPBOCommon.GetAllowedParallelTypesForType(string itemTypeName)
        {
            VBA.Collection retVal = null;

            try
            {
                // Same copying as GetAllowedParallelTypes, but the list comes from the overload
                // that takes itemTypeName.
                IEnumerable<string> allowedTypes = this._AsIPBOCommon.GetAllowedParallelTypes(itemTypeName);

                VB6CollectionWrapper wrappedTypes = new VB6CollectionWrapper();
                foreach (string type in allowedTypes)
                {
                    wrappedTypes.Add(type);
                }
                retVal = wrappedTypes.WrappedCollection;
            }
            catch (Exception e)
            {
                this._LastExceptionInfo = SPELBaseException.ToIException(e);
            }

            return retVal;
        }
        #endregion SPELPBOInf.IPBOCommon members
    }
}
