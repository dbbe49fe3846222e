/*
 * Converts a numeric list code exported for an item attribute into a value that the matching Spel
 * item attribute accepts. The static constructor loads the XML mapping document once. ConvertValue
 * then uses _Locker to look up a cache of per-attribute SelectList objects for each item type,
 * filling missing ones lazily through ReadSelectList. For a mapped code it first tries the mapped
 * text on a dummy item; if that fails and the entry has a Spel index, it falls back to the
 * enumerated entry with that index. Without a mapping, it looks for an enumerated entry whose name
 * equals the exported text and returns that entry's index.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SpelUtilities;
using SpelUtilities.Collections.Generic;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.ApplicationManager;

namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// All members are static and shared by every caller, so a cached mapping stays for the life of
    /// the process once it is filled.
    /// </summary>
    internal static class ConvertSelectLists
    {
        /// <summary>
        /// Looked up through the system path in the static constructor; if the file is absent, the
        /// class cannot initialise.
        /// </summary>
        private const string _sConvertFileName = "ETAP_SelectList_Converting.xml";
        /// <summary>
        /// Cache keyed by item type, each holding SelectList objects keyed by attribute name;
        /// ConvertValue and ReadSelectList fill it under _Locker.
        /// </summary>
        private static Collection<SelectListsCollection> _colItemTypesSelectLists = new Collection<SelectListsCollection>();
        /// <summary>
        /// Loaded once in the static constructor and only read afterwards, by ReadSelectList.
        /// </summary>
        private static XmlDocument m_objConvertSelectLists;
        /// <summary>
        /// Backing field for the BO property, set on first use.
        /// </summary>
        private static IBOCommon _BO = null;
        /// <summary>
        /// Mapping for one attribute: its name plus the entries read from the matching Attribute
        /// element.
        /// </summary>
        private class SelectList       
        {
            private SelectListEntitiesCollection m_colEntities = new SelectListEntitiesCollection();
            private string m_sAttributeName;
            
            public SelectListEntitiesCollection Entities
            {
                get
                {
                    return m_colEntities;
                }
                set
                {
                    m_colEntities = value;
                }
            }
            
            public string AttributeName
            {
                get
                {
                    return m_sAttributeName;
                }
                set
                {
                    m_sAttributeName = value;
                }
            }

            public SelectList(string sAttributeName)
            {
                m_sAttributeName = sAttributeName;
            }
        }

        /// <summary>
        /// One child element of an Attribute element: the exported index, the text to try first,
        /// and the Spel enumeration index, which is -1 when the file value is not an integer.
        /// </summary>
        private class SelectListEntity
        {
            private int m_iEtapIndex;
            private string m_sEtapValue;
            private int m_iSpelIndex;

            public int EtapIndex
            {
                get
                {
                    return m_iEtapIndex;
                }
                set
                {
                    m_iEtapIndex = value;
                }
            }

            public string EtapValue
            {
                get
                {
                    return m_sEtapValue;
                }
                set
                {
                    m_sEtapValue = value;
                }
            }

            public int SpelIndex
            {
                get
                {
                    return m_iSpelIndex;
                }
                set
                {
                    m_iSpelIndex = value;
                }
            }
            public SelectListEntity( int iEtapIndex, string sEtapValue, int iSpelIndex)
            {
                this.m_iEtapIndex = iEtapIndex;
                this.m_sEtapValue = sEtapValue;
                this.m_iSpelIndex = iSpelIndex;
            }
        }

        private class SelectListEntitiesCollection : Collection<SelectListEntity>
        {
            /// <summary>
            /// Linear search that returns the first entry with the given exported index, so with
            /// duplicate indexes in the file only the earliest element counts; returns null when
            /// none matches.
            /// </summary>
            public SelectListEntity FindByIndex(int iEtapIndex)
            {
                foreach (SelectListEntity objEntity in this)
                {
                    if (objEntity.EtapIndex == iEtapIndex)
                    {
                        return objEntity;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Used as a keyed collection mapping attribute name to SelectList.
        /// </summary>
        private class SelectListsCollection : Collection<SelectList>
        { }

        /// <summary>
        /// Runs once before first use; if the file is missing or is not well-formed XML, the
        /// exception surfaces as a type initialisation failure and every later use of the class
        /// fails.
        /// </summary>
        static ConvertSelectLists()
        {
            string sFilePath = SpelUtilities.UtilitiesGeneral.GetFilePathInSystemPath( _sConvertFileName, true );
            if (String.IsNullOrEmpty(sFilePath))
            {
                throw new RetrieveResourceNotFoundException(_sConvertFileName);
            }
            m_objConvertSelectLists = new XmlDocument();
            m_objConvertSelectLists.Load(sFilePath);

        }

        /// <summary>
        /// Returns an empty string when the exported value is not an integer, when the Spel item
        /// has no such attribute, or when no conversion succeeds. Example: exported "3" with an
        /// entry of index 3, value "Open" and SPELIndex 2 returns "Open" if the dummy item accepts
        /// it, otherwise the name of enumerated entry 2 if that can be set. Any exception is
        /// wrapped in ConvertSelectListException.
        /// </summary>
        public static string ConvertValue(string sEtapItemType, string sSpelItemType, string sEtapAttrbiuteName, string sSpelAttrbiuteName, string sEtapExportedValue)
        {
            try
            {
                string sConvertedValue = String.Empty;
                int iEtapIndex;
                // Only integer codes are converted; any other text falls through to the empty
                // result.
                if (Int32.TryParse(sEtapExportedValue, out iEtapIndex))
                {

                    SelectListsCollection colSelectLists;

                    // Checked first without the lock, then again inside it, so two threads cannot
                    // both add a collection for the same item type.
                    if (!_colItemTypesSelectLists.ContainsKey(sEtapItemType))
                    {
                        //Get dictionary list for the specific item type
                        lock( _Locker )
                        {
                            if (!_colItemTypesSelectLists.ContainsKey(sEtapItemType))
                            {
                                //The itemtype doesn't exsist yet, so we creat a new selectlist collection for this itemtype
                                colSelectLists = new SelectListsCollection();
                                _colItemTypesSelectLists.Add(sEtapItemType, colSelectLists);
                            }
                            else
                            {
                                colSelectLists = _colItemTypesSelectLists[sEtapItemType];
                            }
                        }
                    }
                    else
                    {
                        colSelectLists = _colItemTypesSelectLists[sEtapItemType];
                    }

                    // Same double check for the attribute; ReadSelectList adds the SelectList into
                    // this same collection instance through the cache.
                    if (!colSelectLists.ContainsKey(sEtapAttrbiuteName))
                    {
                        lock( _Locker )
                        {
                            //Get seletct List for the speciric attribute
                            if (!colSelectLists.ContainsKey(sEtapAttrbiuteName))
                            {
                                // If the file has no matching ItemType or Attribute, nothing is
                                // added, so every later call for this pair queries the document
                                // again and takes the unmapped branch below.
                                ReadSelectList(sEtapItemType, sEtapAttrbiuteName);                            
                            }
                        }
                    }

                    
                    // A dummy item of the Spel type is used to test which values the attribute
                    // accepts.
                    ISPELItem objItem = General.GetDummyItem(BO,sSpelItemType);

                    if (!objItem.Attributes.IsAttributeExist(sSpelAttrbiuteName))
                    {
                        return sConvertedValue;
                    }
                    
                    if (colSelectLists.ContainsKey(sEtapAttrbiuteName))
                    {
                        
                        SelectList objSelectList = colSelectLists[sEtapAttrbiuteName];
                        SelectListEntity objSelecListEntity = objSelectList.Entities.FindByIndex(iEtapIndex);

                        int iResult = 0;

                        if (objSelecListEntity != null)
                        {
                            // Serialises property changes made through this item object between
                            // threads.
                            lock (objItem)
                            {
                                //try to apply the new value before index
                                iResult = BO.TryPropertyChange(objItem, sSpelAttrbiuteName, objSelecListEntity.EtapValue).ErrorCode;
                            }
                            // An error code of zero means the mapped text was accepted, so it is
                            // returned unchanged.
                            if (iResult == 0)
                            {
                                sConvertedValue = objSelecListEntity.EtapValue;
                            }
                            else if( ( objSelecListEntity.SpelIndex != -1 ) && ( objItem.Attributes[ sSpelAttrbiuteName ].WrappedAttribute.Attribution.ItemType == Valnovex.BELTEVIK.SPEnumAttributionType.spenumattributionEnumeratedAttribution ) )
                            {
                                // Fallback for enumerated attributes only: walk the enumeration to
                                // find the entry whose Index equals the mapped Spel index, then
                                // set it by its name.
                                foreach (Valnovex.BELTEVIK.ISPEnumeratedAttribute objItemAttribute in objItem.Attributes[sSpelAttrbiuteName].WrappedAttribute.Attribution.ISPEnumAtts)
                                {
                                    //find the enrty based on index
                                    if (objItemAttribute.Index == objSelecListEntity.SpelIndex)
                                    {
                                        lock (objItem)
                                        {
                                            try
                                            {
                                                // Any exception from the change is swallowed and
                                                // counted as failure, so the loop keeps looking for
                                                // another entry with the same index.
                                                BO.PropertyChange(objItem, sSpelAttrbiuteName, objItemAttribute.Name);
                                                iResult = 0;
                                            }
                                            catch
                                            {
                                                iResult = 1;
                                            }
                                        }
                                        if (iResult == 0)
                                        {
                                            // Returns the entry name rather than the index, so
                                            // both mapped paths give text.
                                            sConvertedValue = objItemAttribute.Name;
                                            break;
                                        }
                                    }
                                }
                            }
                        }                                                                                                
                    }
                    else
                    {
                        // No mapping exists for this attribute: only enumerated attributes are
                        // searched, by entry name equal to the exported text.
                        if (objItem.Attributes[sSpelAttrbiuteName].WrappedAttribute.Attribution.ItemType == Valnovex.BELTEVIK.SPEnumAttributionType.spenumattributionEnumeratedAttribution)
                        {
                            foreach (Valnovex.BELTEVIK.ISPEnumeratedAttribute objItemAttribute in objItem.Attributes[sSpelAttrbiuteName].WrappedAttribute.Attribution.ISPEnumAtts)
                            {
                                //find the enrty based on value
                                if (objItemAttribute.Name == sEtapExportedValue)
                                {
                                    // In this branch the result is the enumeration index as text;
                                    // for example, exported "5" matching an entry named "5" with
                                    // Index 7 yields "7".
                                    sConvertedValue = objItemAttribute.Index.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
                return sConvertedValue;
            }
            catch (Exception objError)
            {
                // Wraps every failure, including a child element in the file that lacks index,
                // value or SPELIndex, in one exception type.
                throw new ConvertSelectListException(objError);
            }
        }

        /// <summary>
        /// Builds the SelectList for one item type and attribute from the loaded document and
        /// stores it in the cache; ConvertValue calls it only while holding _Locker.
        /// </summary>
        private static void ReadSelectList(string sEtapItemType, string sEtapAttrbiuteName)
        {
            // Names are compared case-insensitively: translate lowers the XML name attribute and
            // ToLower lowers the argument.
            string sItemTypeQuery = "//ItemType[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')=\"" + sEtapItemType.ToLower() + "\"]";

            XmlNode objItemNode = m_objConvertSelectLists.SelectSingleNode(sItemTypeQuery);

            if (objItemNode != null)
            {
                XmlNode objAttrNode = objItemNode.SelectSingleNode("./Attributes/Attribute[translate(@name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" + sEtapAttrbiuteName.ToLower() + "']");
                if (objAttrNode != null)
                {
                    // Adds the item-type collection if it is absent, so the store below always has
                    // a target.
                    if (!_colItemTypesSelectLists.ContainsKey(sEtapItemType))
                    {
                        _colItemTypesSelectLists.Add(sEtapItemType, new SelectListsCollection());
                    }

                    SelectListsCollection colSelectLists = _colItemTypesSelectLists[sEtapItemType];

                    SelectList objSelectList = new SelectList(sEtapAttrbiuteName);
                    
                    // Every child element of the Attribute element becomes one entry, in document
                    // order.
                    foreach (XmlNode objSelectListNode in objAttrNode.SelectNodes("*"))
                    {
                        // The index attribute must parse as an integer; otherwise Int32.Parse
                        // throws and the whole conversion fails.
                        int iEtapIndex = Int32.Parse( objSelectListNode.Attributes.GetNamedItem("index").Value);
                        string sEtapValue = objSelectListNode.Attributes.GetNamedItem("value").Value;
                        string sTempSpelValue = objSelectListNode.Attributes.GetNamedItem("SPELIndex").Value;
                        int iSpelIndex;
                        // A SPELIndex that is not an integer becomes -1, which ConvertValue treats
                        // as having no index fallback.
                        if (!Int32.TryParse(sTempSpelValue, out iSpelIndex))
                        {
                            iSpelIndex = -1;
                        }
                        objSelectList.Entities.Add(new SelectListEntity(iEtapIndex, sEtapValue, iSpelIndex));
                    }

                    // The SelectList is keyed by the caller's attribute name, not by the name as
                    // written in the file.
                    colSelectLists.Add(sEtapAttrbiuteName, objSelectList);
                }
            }
        }

        /// <summary>
        /// Obtains the common business object from Factory on first read and reuses it afterwards.
        /// </summary>
        private static IBOCommon BO
        {
            get
            {
                if ( null == _BO )
                {
                    _BO = Valnovex.Spel.ApplicationManager.Factory.GetBOCommon();
                }
                return _BO;
            }
        }
        
        /// <summary>
        /// Single lock shared by both levels of the cache.
        /// </summary>
        private static readonly object _Locker = new object();
    }
}
