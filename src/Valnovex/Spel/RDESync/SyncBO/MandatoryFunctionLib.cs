/*
 * Decides which reference items are mandatory, meaning some relation table row in the SPEL schema
 * points to them. On first use it walks every relationship definition once and caches two maps:
 * each Ref item type to its many-side relationships, and each Ref subclass type to the type it
 * belongs to. IsMandatoryItem resolves a type through those maps and counts referencing rows for
 * one ID, while GetAllMandatoryItems lists every referenced ID and puts it into SelectedItems
 * together with its related items. All SQL runs on the SPEL connection taken from the data pile.
 */
using Valnovex.Spel.RDESync.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace Valnovex.Spel.RDESync.SyncBO
{
    static partial class MandatoryFunctionLib
    {
        /// <summary>
        /// Set only after the relationship walk ends without an exception, so a walk that throws is
        /// attempted again on the next call.
        /// </summary>
        private static bool _relationsRetieved = false;
        private static Dictionary<string, List<string>> _relationTables = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a Ref item type to a collection whose keys are relationship names and whose values
        /// are the non-Ref item type on the other side. The instance is created lazily under a
        /// lock, checked twice so later reads skip the lock.
        /// </summary>
        private class ItemTypeRelations : CommonDictionary<string, System.Collections.Specialized.NameValueCollection>
        {
            static volatile ItemTypeRelations _instance;
            static object syncRoot = new System.Object();

            private ItemTypeRelations() { }
            public static ItemTypeRelations Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (_instance == null)
                                _instance = new ItemTypeRelations();
                        }
                    }
                    return _instance;

                }
            }
        }
        /// <summary>
        /// Maps a Ref subclass type to a one-entry collection holding the subclass relationship
        /// name and the left item type it belongs to.
        /// </summary>
        private class ItemTypeSubClassRelations : CommonDictionary<string, System.Collections.Specialized.NameValueCollection>
        {
            static volatile ItemTypeSubClassRelations _instance;
            static object syncRoot = new System.Object();

            private ItemTypeSubClassRelations() { }
            public static ItemTypeSubClassRelations Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (_instance == null)
                                _instance = new ItemTypeSubClassRelations();
                        }
                    }
                    return _instance;

                }
            }
        }


        /// <summary>
        /// A type with no cached relations returns false without running any query.
        /// </summary>
        public static bool IsMandatoryItem(string sID, string sType)
        {
            bool bRet = false;

            System.Collections.Specialized.NameValueCollection relationsOfRefs = GetRefItemTypeRelations(sType);
            if (relationsOfRefs.Count > 0)
            {
                bRet = TheItemHasPlantReferences(relationsOfRefs, sID);
            }

            return bRet;
        }

        /// <summary>
        /// For each Ref type and each of its relationships it selects the distinct non-null values
        /// of the relationship's expression column from its relation table; each value is an SP_ID
        /// stored in SelectedItems as mandatory, and fullItem is passed on to AddRelatedItems.
        /// </summary>
        public static void GetAllMandatoryItems(bool  fullItem)
        {
            Dictionary<string, string> runqueries = new Dictionary<string, string>();
            GetAllRefItemTypeRelations();
            foreach (string item in MandatoryFunctionLib.ItemTypeRelations.Instance.Keys)
            {
                System.Collections.Specialized.NameValueCollection relationsOfRefs = MandatoryFunctionLib.ItemTypeRelations.Instance[item];
                for (int i = 0; i < relationsOfRefs.Count; i++)
                {
                    var key = relationsOfRefs.GetKey(i);
                    string sRelationTable = string.Empty;
                    string sTableNameRight = string.Empty;

                    // Only the returned column and the relation table filled in through ref are
                    // used to build the query.
                    string sExpressionColumn = GetRelationInfo(key, ref sTableNameRight, ref sRelationTable);

                    string query = "select distinct " + sExpressionColumn + " from " + sRelationTable + " where " +
                                sExpressionColumn + " is not null";
                    string sSchema = "SPEL";
                    // The table name joined with the column name is the key, so a pair already
                    // queried for an earlier Ref type is not queried again and the later type gets
                    // no rows from it; only the key is ever checked.
                    if (!runqueries.ContainsKey(sRelationTable + sExpressionColumn))
                    {
                        runqueries.Add(sRelationTable + sExpressionColumn, "Dummy");
                        List<List<string>> lstItemsFromSP = new List<List<string>>();
                        if (GetSqlResults(query, sSchema, ref lstItemsFromSP))
                        {
                            foreach (List<string> myItem in lstItemsFromSP)
                            {
                                // Rows are taken only for item types listed as visible; the check
                                // depends on the Ref type, not on the row.
                                if (VisibleItemTypesList.Instance.ContainsKey(item))
                                {
                                    var sID = myItem[0];
                                    ItemData itemData = new ItemData(item);
                                    itemData.IsMandatory = true;
                                    SelectedItems.Instance.ReplaceItem(sID, itemData);
                                    CommonUtils.AddRelatedItems(sID, item, fullItem);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stops at the first relationship whose count is not 0. Example: with two relationships
        /// where the first count returns 0 and the second returns 3, the second sets true and the
        /// loop ends; a query that does not succeed moves on to the next relationship.
        /// </summary>
        private static bool TheItemHasPlantReferences(System.Collections.Specialized.NameValueCollection relsOfItemType, string sID)
        {
            bool bRet = false;
            string sTableNameRight = string.Empty;
            string sRelationTable = string.Empty;
            foreach (String key in relsOfItemType)
            {
                string sExpressionColumn = GetRelationInfo(key, ref sTableNameRight, ref sRelationTable);

                string sSchema = "SPEL";
                // Single quotes in the ID are doubled so the literal stays closed: an ID a'b is
                // sent as 'a''b', and a null ID is compared as an empty string.
                string query = "select count('" + sExpressionColumn + "') from " + sRelationTable + " where " + sExpressionColumn + "='" + (sID ?? string.Empty).Replace("'", "''") + "'";

                List<List<string>> lstItemsFromSP = new List<List<string>>();
                if (GetSqlResults(query, sSchema, ref lstItemsFromSP))
                {
                    if (!lstItemsFromSP[0][0].Equals("0"))
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Runs sSql on the connection stored under the schema key and appends each row as a list
        /// of strings, with database nulls turned into empty strings. It returns true only when the
        /// query started and the row loop ended with code 1; rows read before any other end code
        /// stay in listResult.
        /// </summary>
        private static bool GetSqlResults(string sSql, string sSchema, ref List<List<string>> listResult)
        {
            bool bRet = false;

            WelleLia.SPDataPile BODataPile = (WelleLia.SPDataPile)RDESync.BOCommon.BODataPile;
            //getting the connection object
            VBA.Collection dataPileConn = (VBA.Collection)BODataPile.m_SPConnections;
            object schemaKey = sSchema;
            Valnovex.BELTEVIK.SPConnect420.DBConnect dbConn = (Valnovex.BELTEVIK.SPConnect420.DBConnect)dataPileConn.Item(ref schemaKey);
            try
            {
                int nErr = 0;
                int nRows = 0;

                //execute the query
                if (dbConn.GetResults(sSql, ref nErr, ref nRows) == 0)
                {
                    object objResult = null;
                    int nRetVal;

                    while ((nRetVal = dbConn.GetNextRow(ref objResult)) == 0)
                    {
                        List<string> resultList = new List<string>();
                        foreach (var res in (object[])objResult)
                        {
                            if (DBNull.Value == res)
                                resultList.Add("");
                            else
                                resultList.Add(res.ToString());
                        }
                        listResult.Add(resultList);
                    }
                    if (nRetVal == 1) bRet = true;
                    else bRet = false;
                }
            }
            finally
            {
                BODataPile = null;
                dbConn = null;
                dataPileConn = null;
            }
            return bRet;
        }

        /// <summary>
        /// Keeps only relationships with a Ref side. A name containing .SubClass. after its first
        /// character with a Ref right side records a subclass link; otherwise, for
        /// many-multiplicity relationships, the Ref side becomes the key and the other side, when
        /// not Ref itself, is added under it with the relationship name. Example: a many
        /// relationship with left type RefA and right type B adds its name mapped to B under RefA.
        /// </summary>
        private static void GetAllRefItemTypeRelations()
        {
            if (_relationsRetieved)
                return;
            string sRefTableName = string.Empty;
            string sRelationName = string.Empty;
            System.Collections.Specialized.NameValueCollection relations = null;

            relations = new System.Collections.Specialized.NameValueCollection();

            // Loop through all relationship definitions found in SPEL database
            Valnovex.BELTEVIK.ISPItemRelationships myRelationships = RDESync.BOCommon.BODataPile.Relationships;

            try
            {
                foreach (Valnovex.BELTEVIK.ISPItemRelationship myRelationship in myRelationships)
                {
                    if ((myRelationship.Name.IndexOf(".SubClass.") > 0) && ("Ref" == myRelationship.RightItemTypeName.Substring(0, 3)))
                    {
                        var relation = new System.Collections.Specialized.NameValueCollection();
                        relation.Add(myRelationship.Name, myRelationship.LeftItemTypeName);
                        ItemTypeSubClassRelations.Instance.ReplaceItem(myRelationship.RightItemTypeName, relation);
                    }
                    else if (myRelationship.Multiplicity == Valnovex.BELTEVIK.ISPItemRelationshipMultiplicity.ValnovexSPEPPIDRelMany)
                    {

                        if ("Ref" == myRelationship.LeftItemTypeName.Substring(0, 3))
                        {
                            sRefTableName = myRelationship.LeftItemTypeName;
                            sRelationName = myRelationship.RightItemTypeName;
                        }
                        else if ("Ref" == myRelationship.RightItemTypeName.Substring(0, 3))
                        {
                            sRefTableName = myRelationship.RightItemTypeName;
                            sRelationName = myRelationship.LeftItemTypeName;
                        }
                        else
                        {
                            sRefTableName = string.Empty;
                            sRelationName = string.Empty;
                        }
                        // Both sides can start with Ref, so the other side is checked again and
                        // such pairs are dropped.
                        if (!(sRelationName == string.Empty) && ("Ref" != sRelationName.Substring(0, 3)) && ("Ref" == sRefTableName.Substring(0, 3)))
                        {
                            // The existing collection is extended, so one Ref type gathers all its
                            // relationships across the walk.
                            relations = ItemTypeRelations.Instance.ContainsKey(sRefTableName) ? ItemTypeRelations.Instance[sRefTableName] : new System.Collections.Specialized.NameValueCollection();
                            relations.Add(myRelationship.Name, sRelationName);

                            ItemTypeRelations.Instance.ReplaceItem(sRefTableName, relations);
                        }
                    }
                }
            }
            finally
            {
                // The collection is enumerated a second time to release each relationship wrapper
                // and then the collection itself, whether or not the walk threw.
                foreach (Valnovex.BELTEVIK.ISPItemRelationship myRelationship in myRelationships)
                {
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(myRelationship);
                }
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(myRelationships);
                myRelationships = null;
            }
            _relationsRetieved = true;
        }
        /// <summary>
        /// A Ref type found directly returns its relations; a subclass type follows its stored left
        /// item type, the value at index 0, and recurses, so it takes that type's relations. Any
        /// other type gets a new empty collection, which IsMandatoryItem treats as not mandatory.
        /// </summary>
        private static System.Collections.Specialized.NameValueCollection GetRefItemTypeRelations(string sType)
        {
            System.Collections.Specialized.NameValueCollection relations = null;
            GetAllRefItemTypeRelations();
            if (MandatoryFunctionLib.ItemTypeRelations.Instance.ContainsKey(sType))
            {
                relations = MandatoryFunctionLib.ItemTypeRelations.Instance[sType];
            }
            else if (MandatoryFunctionLib.ItemTypeSubClassRelations.Instance.ContainsKey(sType))
            {
                var rels = MandatoryFunctionLib.ItemTypeSubClassRelations.Instance[sType];
                string key = rels[0];
                relations = GetRefItemTypeRelations(key);
            }
            else
                relations = new System.Collections.Specialized.NameValueCollection();

            return relations;
        }
    }
}
