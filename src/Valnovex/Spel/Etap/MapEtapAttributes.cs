/*
 * Translates ETAP attribute names into SPEL attribute names for a pair of item types. It uses an
 * XML mapping file named by a plant option setting, plus a small fixed table in the nested
 * MapCalculationAttributes class. The static constructor runs Initialize, which loads the XML and
 * starts an empty cache of per-pair maps. Lookups go through GetMappedAttributes, which reads the
 * cache and, on a miss, builds the pair's map from the matching ItemType node using a
 * case-insensitive XPath query. In MapAttribute the fixed table is checked before the XML map. All
 * state is static and shared by every caller.
 */
using System;
using SpelUtilities.Collections.Generic;
using System.Collections.Generic;

using System.Xml;

using Valnovex.Spel.PlantSettings;
using Valnovex.Spel.Logging;

namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// Static-only helper; every member works on the shared XML document and cache set up by
    /// Initialize.
    /// </summary>
    internal class MapEtapAttributes
    {
        /// <summary>
        /// Path of the mapping XML, read from the RetrieveEtapMapXmlFile option in Initialize.
        /// </summary>
        private static volatile string m_sMapAttsXmlFileName;
        private static XmlDocument m_objMapAttsXml;
        /// <summary>
        /// Cache of per-pair attribute maps, keyed by CreateKey; a later add with an existing key
        /// replaces the old entry.
        /// </summary>
        private static MapsCollection m_colItemTypesMaps = null;

        /// <summary>
        /// Because Initialize rethrows, a failure here surfaces to the first caller as a
        /// TypeInitializationException, and the class stays unusable for the rest of the
        /// application domain.
        /// </summary>
        static MapEtapAttributes()
        {
            Initialize();
        }

        /// <summary>
        /// Public so the mapping file can be reloaded; each call replaces the XML document and
        /// starts a new, empty cache.
        /// </summary>
        public static void Initialize()
        {
            try
            {
                m_sMapAttsXmlFileName = PlantSetting.GetOptionSettings(OptionSettings.RetrieveEtapMapXmlFile);
                if (string.IsNullOrEmpty(m_sMapAttsXmlFileName))
                {
                    // An empty option setting is treated as a missing resource rather than passed
                    // on to XmlDocument.Load.
                    throw new RetrieveResourceNotFoundException(m_sMapAttsXmlFileName);
                }

                XmlDocument objMapAttsXml = new XmlDocument();
                objMapAttsXml.Load(m_sMapAttsXmlFileName);
                m_objMapAttsXml = objMapAttsXml;
                // The cache is created only after the XML loads, so a failed load never leaves a
                // cache paired with a stale document.
                m_colItemTypesMaps = new MapsCollection();
                ((AdvancedOrderedDictionary<string, StringsCollection>)m_colItemTypesMaps).DuplicateKeyBehaviour = DuplicateKeyBehaviour.ReplaceValue;
            }
            catch (Exception ex)
            {
                // The file name is attached to the exception before logging, so the log shows
                // which path failed; the exception is then rethrown unchanged.
                ex.Data.Add("m_sMapAttsXmlFileName", m_sMapAttsXmlFileName);
                QuickLog.Write(ex);
                throw;
            }
        }


        /// <summary>
        /// Reads MapVersion from the root ItemTypes element; any failure (missing node, missing
        /// attribute) yields an empty string, which RetrieveEtap treats as "no version".
        /// </summary>
        public static string GetMappingVersion()
        {
            string sVersion = string.Empty;

            try
            {
                sVersion = m_objMapAttsXml.SelectSingleNode("ItemTypes").Attributes["MapVersion"].Value;
            }
            catch
            {
            }

            return sVersion;
        }

        #region Attributes Map

        /// <summary>
        /// Returns the SPEL attribute names for one ETAP attribute, or an empty list when nothing
        /// maps; a fixed-table hit returns a single name and skips the XML map.
        /// </summary>
        public static List<string> MapAttribute(string sEtapItemType, string sSpelItemType, string sEtapAttName)
        {
            List<String> lstSpelAttNames = new List<string>();

            // For example "ID" on any SPEL type is lowered to "id" and found in the "all" table,
            // so the result is just "ItemTag".
            string sAttName = MapCalculationAttributes.MapFixedAttribute(sEtapAttName, sSpelItemType);

            if (!string.IsNullOrEmpty(sAttName))
            {
                lstSpelAttNames.Add(sAttName);
                return lstSpelAttNames;
            }

            // This is null when the mapping XML has no ItemType node for the pair; the list then
            // stays empty.
            StringsCollection mappedAttributes = GetMappedAttributes(sEtapItemType, sSpelItemType);

            if (!object.ReferenceEquals(mappedAttributes, null))
            {
                // TryGetValue sets the out list to null on a miss, so a fresh empty list is put
                // back to keep the result non-null.
                if (!mappedAttributes.TryGetValue(sEtapAttName, out lstSpelAttNames))
                {
                    lstSpelAttNames = new List<string>();
                }
            }

            return lstSpelAttNames;
        }

        /// <summary>
        /// Returns the cached map for the pair, or builds it from the XML; null means the XML has
        /// no map for the pair.
        /// </summary>
        private static StringsCollection GetMappedAttributes(string sEtapItemType, string sSpelItemType)
        {
            string sKey = CreateKey(sSpelItemType, sEtapItemType);

            StringsCollection mappedAttributes;
            // The cast exposes the dictionary lookup of the SpelUtilities collection the cache
            // derives from.
            if (!((OrderedDictionary<string, StringsCollection>)m_colItemTypesMaps).TryGetValue(sKey, out mappedAttributes))
            {
                mappedAttributes = MapItemType(sEtapItemType, sSpelItemType);
                // Only found maps are cached, so a missing pair is queried against the XML again
                // on every call.
                if (!object.ReferenceEquals(mappedAttributes, null))
                {
                    ((OrderedDictionary<string, StringsCollection>)m_colItemTypesMaps).Add(sKey, mappedAttributes);
                }
            }

            return mappedAttributes;
        }

        /// <summary>
        /// Collects every SPEL attribute name used by the pair. It flattens all lists from the XML
        /// map, then rewrites or drops special names, then appends the fixed names for "all" and
        /// for the SPEL item type.
        /// </summary>
        public static List<string> GetSpelMappedAttribues(string spelItemType, string etapItemType)
        {
            List<String> result = new List<String>();
            StringsCollection mappedAttributes = GetMappedAttributes(etapItemType, spelItemType);

            if (mappedAttributes != null)
            {
                foreach (List<String> items in mappedAttributes)
                {
                    foreach (string item in items)
                    {
                        result.Add(item);
                    }
                }
            }

            // For example "UID" becomes "SP_ID", and a name such as "id" that is a key of the
            // "all" table is dropped.
            result = MapCalculationAttributes.ConvertSpecialPropertyName(result);
            // For a "Cable" type this adds ItemTag, SP_3PIID, SP_ID and SP_3PGUID, then
            // SP_CableAccess and ConductorSize. SP_ID can therefore appear twice when the map also
            // held a "uid" entry.
            result.AddRange(MapCalculationAttributes.GetSpelItemTypeMapping(spelItemType));

            return result;
        }

        /// <summary>
        /// allow a mapped SPEl item type to have multiple Etap item types sharing mappings (see InstLoad, InstLoad_HVAC and InstLoad_NonCAD )
        /// </summary>
        private static string CreateKey(string sSpelItemType, string sEtapAttName)
        {
            // Callers pass the ETAP item type here, so the result is the ETAP type, an underscore
            // and the SPEL type, upper-cased to match the case-insensitive XPath lookup.
            string sKey = sEtapAttName + "_" + sSpelItemType;//need sEtapAttName for separate key creation of same sSpelItemType but different sEtapAttribute
            return sKey.ToUpper();
        }

        /// <summary>
        /// Map mandatory SPEL-ETAP item type attributes
        /// </summary>
        /// <param name="sEtapItemType"></param>
        /// <param name="sSpelItemType"></param>
        private static StringsCollection MapItemType(string sEtapItemType, string sSpelItemType)
        {
            // Remains null when no ItemType node matches, which is how GetMappedAttributes knows
            // not to cache.
            StringsCollection retMappedAtts = null;

            XmlNode xmlMappingNode = FindMappingNode(sEtapItemType, sSpelItemType); // Find map

            if (!object.ReferenceEquals(xmlMappingNode, null))
            {
                retMappedAtts = new StringsCollection();

                XmlNodeList lstAttsMap = xmlMappingNode.SelectNodes("MapAttributes/Attribute");

                string sEtapAtt;

                string sSpelAtt;

                List<String> lstSimsSpelAtts;

                foreach (XmlNode objItemTypeNode in lstAttsMap)
                {
                    sSpelAtt = objItemTypeNode.Attributes.GetNamedItem("SPELAttName").Value;
                    sEtapAtt = objItemTypeNode.Attributes.GetNamedItem("ETAPAttName").Value;

                    // Each key is an ETAPAttName. When several Attribute nodes share one ETAP
                    // name, their SPELAttName values collect in one list, in document order.
                    if (!((OrderedDictionary<string, List<String>>)retMappedAtts).TryGetValue(sEtapAtt, out lstSimsSpelAtts))
                    {
                        lstSimsSpelAtts = new List<String>();

                        ((OrderedDictionary<string, List<String>>)retMappedAtts).Add(sEtapAtt, lstSimsSpelAtts);
                    }
                    lstSimsSpelAtts.Add(sSpelAtt);
                }
            }

            return retMappedAtts;
        }


        /// <summary>
        /// True when the pair is cached or has an ItemType node in the XML; this check does not add
        /// anything to the cache.
        /// </summary>
        public static bool IsMapFound(string sEtapItemType, string sSpelItemType)
        {
            
            if( ((OrderedDictionary<string, StringsCollection>)m_colItemTypesMaps).ContainsKey(CreateKey(sSpelItemType, sEtapItemType)))
            {
                return true;
            }
            // Reached only for pairs not yet cached, so the first check on a new pair always costs
            // an XPath query.
            return ( !object.ReferenceEquals(FindMappingNode(sEtapItemType, sSpelItemType), null) );
        }


        private static XmlNode FindMappingNode(string sEtapItemType, string sSpelItemType)
        {
            string sXPath = BuildXpath(sEtapItemType, sSpelItemType);  //Find map
            XmlNode xmlMappingNode = m_objMapAttsXml.SelectSingleNode(sXPath);
            return xmlMappingNode;
        }

        private static string BuildXpath(string sEtapItemType, string sSpelItemType)
        {
            // XPath 1.0 has no lower-case function, so translate lowers both attributes and the
            // arguments are lowered in C#. "InstLoad" therefore matches "instload" in the file.
            string sXPath = "//ItemType[translate(@SPELItemType, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" +
            sSpelItemType.ToLower() + "' and " + "translate(@ETAPItemType, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" + sEtapItemType.ToLower() + "']";
            return sXPath;
        }
        #endregion


        /// <summary>
        /// Holds the fixed attribute names that apply regardless of the XML map. Outer keys are
        /// lower-case SPEL item types or "all"; inner keys are lower-case ETAP attribute names.
        /// </summary>
        private class MapCalculationAttributes
        {
            /// <summary>
            /// Built once by the static constructor; every method here reads it and assumes the
            /// "all" entry exists.
            /// </summary>
            private static Dictionary<string, Dictionary<string, String>> m_colItemTypes;
            
            static MapCalculationAttributes()
            {
                FillFixedMappingAttribute();
            }
            /// <summary>
            /// Returns a new list in which "uid" (any case) becomes SP_ID and names found as keys
            /// in the "all" table are removed; all other names pass through unchanged.
            /// </summary>
            public static List<string> ConvertSpecialPropertyName(List<string> propertyNames)
            {
                List<String> result = new List<String>();
                Dictionary<string, string> generalSpecialAttributes = m_colItemTypes["all"];
                foreach (string item in propertyNames)
                {
                    // Checked before the "all" table, so "uid" is always converted, never dropped.
                    if (item.ToLower() == "uid")
                    {
                        result.Add("SP_ID");
                        continue;
                    }

                    // The comparison lowers the name, because the table keys are lower-case.
                    if (!generalSpecialAttributes.ContainsKey(item.ToLower()))
                        result.Add(item);
                }

                return result;
            }

            /// <summary>
            /// Returns the "all" values first, then any values for the lower-cased SPEL item type;
            /// an unknown type gets only the "all" values.
            /// </summary>
            public static List<string> GetSpelItemTypeMapping(string spelItemType)
            {
                List<string> result = new List<string>();

                result.AddRange(m_colItemTypes["all"].Values);


                Dictionary<string, String> temp;
                // A "Bus" type is lowered to "bus" and adds "Node".
                if (m_colItemTypes.TryGetValue(spelItemType.ToLower(), out temp))
                {
                    result.AddRange(temp.Values);
                }

                return result;
            }

            /// <summary>
            /// Public but guarded, so calling it again after the static constructor changes
            /// nothing.
            /// </summary>
            public static void FillFixedMappingAttribute()
            {
                // A non-null table means it was already filled; this also prevents duplicate-key
                // errors from a second fill.
                if (!object.ReferenceEquals(m_colItemTypes, null))
                    return;

                m_colItemTypes = new Dictionary<string, Dictionary<string, String>>();

                Dictionary<string, String> objDic;

                // attribute for all SPEL item type

                objDic = new Dictionary<string, String>();
                m_colItemTypes.Add("all", objDic);
                objDic.Add("id".ToLower(), "ItemTag");
                objDic.Add("iid".ToLower(), "SP_3PIID");
                objDic.Add("GUID_SPEL".ToLower(), "SP_ID");
                objDic.Add("OtiGUID".ToLower(), "SP_3PGUID");

                // attribute for SPEL Bus 
                objDic = new Dictionary<string, String>();
                m_colItemTypes.Add("bus", objDic);
                objDic.Add("node", "Node");

                // attribute for SPEL Bus DC
                objDic = new Dictionary<string, String>();
                m_colItemTypes.Add("bus_dc", objDic);
                objDic.Add("node", "Node");

                // attribute for SPEL Cable
                objDic = new Dictionary<string, String>();
                m_colItemTypes.Add("cable", objDic);

                objDic.Add("cableaccess", "SP_CableAccess");
                objDic.Add("cabsize", "ConductorSize");
            }

            /// <summary>
            /// Returns the SPEL name for an ETAP attribute from the fixed table, or an empty string
            /// when none applies. For example "CabSize" on "Cable" yields "ConductorSize".
            /// </summary>
            public static string MapFixedAttribute(string sAttName, string sSpelItemType)
            {
                Dictionary<string, String> attsMap;
                if (m_colItemTypes.ContainsKey(sSpelItemType.ToLower()))
                {
                    attsMap = (Dictionary<string, String>)m_colItemTypes[sSpelItemType.ToLower()];
                    if (attsMap.ContainsKey(sAttName.ToLower()))
                    {
                        return attsMap[sAttName.ToLower()];
                    }
                }

                // The item-specific table is searched first, so an entry there would take priority
                // over the same key in "all".
                if (m_colItemTypes.ContainsKey("all"))
                {
                    attsMap = (Dictionary<string, String>)m_colItemTypes["all"];
                    if (attsMap.ContainsKey(sAttName.ToLower()))
                    {
                        return attsMap[sAttName.ToLower()];
                    }
                }

                return string.Empty;
            }

        }

        /// <summary>
        /// Used as a dictionary from ETAP attribute name to a list of SPEL attribute names, through
        /// the OrderedDictionary casts above.
        /// </summary>
        private class StringsCollection : Collection<List<string>>
        {
        }

        /// <summary>
        /// The cache type: pair keys from CreateKey mapped to StringsCollection maps.
        /// </summary>
        private class MapsCollection : Collection<StringsCollection>
        {
        }
    }
}
