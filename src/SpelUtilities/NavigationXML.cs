/*
 * Wraps a COM navigation builder that produces XML query text made of an item type, filter items,
 * compound filters, result columns and sort entries. Each instance owns one builder, and its
 * methods add to it in call order. NavigationBuilder and the filter classes drive an instance and
 * finally read XmlDoc. The static BuildSimpleXMLNavigation overloads use a builder of their own
 * for one flat list of conditions joined by a single conjunction. The static converters turn the
 * enums into the strings the builder takes.
 */
using System;
using System.Xml;

namespace SpelUtilities
{
    public class NavigationXML
    {
        #region NavigationXML

        // convert Enums to strings for an XML property
        public static string NavigationConjunctionsToString(NavigationConjunctions Conj)
        {
            // eAnd maps to "-1" and every other conjunction to an empty string; AddFilterItem and
            // BuildSimpleXMLNavigation pass this string on.
            string strConjunction;
            if (Conj == NavigationConjunctions.eAnd)
            { strConjunction = "-1"; }
            else
            { strConjunction = ""; }
            return (strConjunction);
        }

        public static string OrderTypeToString(OrderType ord)
        {
            // ASC maps to "A"; any other value maps to "D".
            string strOrder;
            if (ord == OrderType.eAsc)
            { strOrder = "A"; }
            else
            { strOrder = "D"; }
            return (strOrder);
        }

        public static string SortTypeToString(SortType sort)
        {
            // Numeric maps to "Numeric"; any other value maps to "AlfaNum".
            string strSort;
            if (sort == SortType.eNum)
            { strSort = "Numeric"; }
            else
            { strSort = "AlfaNum"; }
            return (strSort);
        }

        /// <summary>
        /// Metoda statyczna pozwalająca na uzyskanie obiektu XmlDocument odpowiedniego 
        /// do zastosowania w funkcjach nawigujących.
        /// </summary>
        /// <param name="sItemType">Nazwa właściwości, po której się filtruje.</param>
        /// <param name="sAtts">Tablica właściwości, po których się filtruje.</param>
        /// <param name="sOperators">Tablica operatorów, które stosuje się do filtrowania.</param>
        /// <param name="sValues">Tablica wartości filtru.</param>
        /// <param name="eConjunction">Łączenie warunków filtru.</param>
        /// <param name="sLayouts">Tablica właściwości, które będą uwzględnione w wyniku.</param>
        /// <remarks>
        /// Wykorzystywanie this jest niedozwolone, gdyż metoda jest publiczna i statyczna.
        /// </remarks>
        /// <returns>Obiekt XmlDocument</returns>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType, string[] sAtts, string[] sOperators, string[] sValues, NavigationConjunctions eConjunction, string[] sLayouts)
        {
            // Every call creates its own builder, so calls share no state with each other or with
            // instances.
            InteropSPELUtil.BuildNavigateXML builderNav = new InteropSPELUtil.BuildNavigateXMLClass();
            // The interop method takes its argument by ref; passing the parameter means only this
            // method's copy could change.
            builderNav.ItemType(ref sItemType);
            // Converted once, the same conjunction joins every condition.
            string strConjunction = NavigationConjunctionsToString(eConjunction);
            if (sAtts != null)
            {
                // sAtts drives the loop, and sOperators and sValues are read at the same index, so
                // they must be non-null and at least as long, e.g. two attributes need two
                // operators and two values.
                for (int cnt = 0; cnt < sAtts.Length; cnt++)
                {
                    // An empty parent name puts each condition at the top level.
                    builderNav.AddFilterItem(sAtts[cnt], sOperators[cnt], sValues[cnt], strConjunction, "");
                }
            }
            if (sLayouts != null)
            {
                // A foreach variable cannot be passed by ref, so each name is copied into this
                // local first.
                string strItem = String.Empty;
                foreach (string fld in sLayouts)
                {
                    strItem = fld;
                    builderNav.AddLayoutItem(ref strItem);
                }
            }
            XmlDocument objFilterXML = new XmlDocument();
            // The builder returns text; parsing it gives the caller a separate XmlDocument.
            objFilterXML.LoadXml(builderNav.Xml);
            return objFilterXML;
        }

        /// <summary>
        /// Metoda statyczna pozwalająca na uzyskanie obiektu XmlDocument odpowiedniego 
        /// do zastosowania w funkcjach nawigujących.
        /// </summary>
        /// <param name="sItemType">Nazwa właściwości, po której się filtruje.</param>
        /// <param name="sAtts">Tablica właściwości, po których się filtruje.</param>
        /// <param name="sOperators">Tablica operatorów, które stosuje się do filtrowania.</param>
        /// <param name="sValues">Tablica wartości filtru.</param>
        /// <param name="eConjunction">Łączenie warunków filtru.</param>
        /// <remarks>
        /// Wykorzystywanie this jest niedozwolone, gdyż metoda jest publiczna i statyczna.
        /// </remarks>
        /// <returns>Obiekt XmlDocument</returns>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType, string[] sAtts, string[] sOperators, string[] sValues, NavigationConjunctions eConjunction)
        {
            // A null layout array skips the layout step.
            return (BuildSimpleXMLNavigation(sItemType, sAtts, sOperators, sValues, eConjunction, null));
        }

        /// <summary>
        /// Jak wyżej, z warunkami łączonymi koniunkcją AND.
        /// </summary>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType, string[] sAtts, string[] sOperators, string[] sValues)
        {
            return (BuildSimpleXMLNavigation(sItemType, sAtts, sOperators, sValues, NavigationConjunctions.eAnd));
        }

        /// <summary>
        /// Metoda statyczna pozwalająca na uzyskanie obiektu XmlDocument odpowiedniego 
        /// do zastosowania w funkcjach nawigujących.
        /// </summary>
        /// <param name="sItemType">Nazwa właściwości, po której się filtruje.</param>
        /// <param name="sAtt">Właściwość, po której się filtruje.</param>
        /// <param name="sOperator">Operator, który się stosuje do filtrowania.</param>
        /// <param name="sValue">Wartość filtru.</param>
        /// <remarks>
        /// Wykorzystywanie this jest niedozwolone, gdyż metoda jest publiczna i statyczna.
        /// </remarks>
        /// <returns>Obiekt XmlDocument</returns>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType, string sAtt, string sOperator, string sValue)
        {
            // Delegates with no layout columns.
            return (BuildSimpleXMLNavigation(sItemType, sAtt, sOperator, sValue, null));
        }

        /// <summary>
        /// Metoda statyczna pozwalająca na uzyskanie obiektu XmlDocument odpowiedniego 
        /// do zastosowania w funkcjach nawigujących.
        /// </summary>
        /// <param name="sItemType">Nazwa właściwości, po której się filtruje.</param>
        /// <param name="sAtt">Właściwość, po której się filtruje.</param>
        /// <param name="sOperator">Operator, który się stosuje do filtrowania.</param>
        /// <param name="sValue">Wartość filtru.</param>
        /// <param name="sLayouts">Tablica właściwości, które będą uwzględnione w wyniku.</param>
        /// <remarks>
        /// Wykorzystywanie this jest niedozwolone, gdyż metoda jest publiczna i statyczna.
        /// </remarks>
        /// <returns>Obiekt XmlDocument</returns>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType, string sAtt, string sOperator, string sValue, params string[] sLayouts)
        {
            // Single values are wrapped in one-element arrays and joined with eAnd.
            return (BuildSimpleXMLNavigation(sItemType, new string[] { sAtt }, new string[] { sOperator }, new string[] { sValue }, NavigationConjunctions.eAnd, sLayouts));
        }

        /// <summary>
        /// Metoda statyczna pozwalająca na uzyskanie obiektu XmlDocument odpowiedniego 
        /// do zastosowania w funkcjach nawigujących.
        /// </summary>
        /// <param name="sItemType">Nazwa właściwości, po której się filtruje.</param>
        /// <remarks>
        /// Wykorzystywanie this jest niedozwolone, gdyż metoda jest publiczna i statyczna.
        /// </remarks>
        /// <returns>Obiekt XmlDocument</returns>
        public static XmlDocument BuildSimpleXMLNavigation(string sItemType)
        {
            // Null arrays skip both the filter and layout steps, so only the item type is set.
            return (BuildSimpleXMLNavigation(sItemType, null, null, null, NavigationConjunctions.eAnd));
        }

        /// <summary>
        /// Created at field initialization so both constructors start with a builder; all instance
        /// methods write to it.
        /// </summary>
        private InteropSPELUtil.BuildNavigateXML m_objNav = new InteropSPELUtil.BuildNavigateXMLClass();

        public NavigationXML()
        {
        }

        public NavigationXML(string sBaseXml)
        {
            // Loads existing XML into the builder before any other call on this instance.
            m_objNav.Xml = sBaseXml;
        }

        /// <summary>
        /// Dodaje element złożony.
        /// </summary>
        /// <param name="strFilterName">Nazwa filtru.</param>
        /// <param name="Conj">Koniunkcja łącząca kolejne elementy filtru.</param>
        /// <param name="strParentFilter">Element nadrzędny filtru.</param>
        public void AddCompoundFilter(string strFilterName, NavigationConjunctions Conj, string strParentFilter)
        {
            // The conjunction enum is passed to the builder as is, without
            // NavigationConjunctionsToString.
            m_objNav.AddCompoundFilter(strFilterName, Conj, strParentFilter);
        }

        public void AddCompoundFilter(string strFilterName, NavigationConjunctions Conj)
        {
            AddCompoundFilter(strFilterName, Conj, string.Empty);
        }

        /// <summary>
        /// Dodaje proste wyrażenie do filtru.
        /// </summary>
        /// <param name="strAttName">Nazwa właściwości.</param>
        /// <param name="strOper">Operator filtru.</param>
        /// <param name="strAttValue">Wartość właściwości.</param>
        /// <param name="Conj">Koniunkcja łącząca kolejne elementy filtru.</param>
        /// <param name="strParentFilter">Nazwa filtru.</param>
        public void AddFilterItem(string strAttName, string strOper, string strAttValue, NavigationConjunctions Conj, string strParentFilter)
        {
            // Here the conjunction goes through NavigationConjunctionsToString, e.g. eAnd becomes
            // "-1".
            m_objNav.AddFilterItem(strAttName, strOper, strAttValue, NavigationConjunctionsToString(Conj), strParentFilter);
        }

        /// <summary>
        /// Dodaje proste wyrażenie do filtru.
        /// </summary>
        /// <param name="strAttName">Nazwa właściwości.</param>
        /// <param name="strOper">Operator filtru.</param>
        /// <param name="strAttValue">Wartość właściwości.</param>
        /// <param name="Conj">Koniunkcja łącząca kolejne elementy filtru.</param>
        public void AddFilterItem(string strAttName, string strOper, string strAttValue, NavigationConjunctions Conj)
        {
            // An empty parent name means top level.
            string strParentFilter = string.Empty;
            this.AddFilterItem(strAttName, strOper, strAttValue, Conj, strParentFilter);
        }


        /// <summary>
        /// Dodaje proste wyrażenie do filtru z domyślną koniunkcją AND łączącą elementy filtru.
        /// </summary>
        /// <param name="strAttName">Nazwa właściwości.</param>
        /// <param name="strOper">Operator filtru.</param>
        /// <param name="strAttValue">Wartość właściwości.</param>
        public void AddFilterItem(string strAttName, string strOper, string strAttValue)
        {
            // Uses eAnd at the top level.
            AddFilterItem(strAttName, strOper, strAttValue, NavigationConjunctions.eAnd, "");
        }

        /// <summary>
        /// Dodaje właściwość do wyniku.
        /// </summary>
        /// <param name="strFieldName">Nazwa właściwości.</param>
        public void AddLayoutItem(string strFieldName)
        {
            // Passes this method's parameter copy by ref, so the caller's string is untouched.
            m_objNav.AddLayoutItem(ref strFieldName);
        }

        /// <summary>
        /// Dodaje właściwości do wyniku.
        /// </summary>
        /// <param name="fieldsNames">Nazwy właściwości.</param>
        public void AddLayoutItems(params string[] fieldsNames)
        {
            // A null array is ignored; params with no arguments yields an empty array and adds
            // nothing.
            if (!object.ReferenceEquals(fieldsNames, null))
            {
                foreach (string field in fieldsNames)
                {
                    // Names are added one by one in array order.
                    this.AddLayoutItem(field);
                }
            }
        }

        /// <summary>
        /// Dodaje projekt do filtru.
        /// </summary>
        /// <param name="strFilterName">Nazwa filtru.</param>
        /// <param name="strFilterUID">Identyfikator projektu.</param>
        public void AddProjectFilter(string strFilterName, string strFilterUID)
        {
            // Forwarded unchanged to the builder.
            m_objNav.AddProjectFilter(strFilterName, strFilterUID);
        }

        /// <summary>
        /// Dodaje właściwość do sortowania.
        /// </summary>
        /// <param name="strItemName">Nazwa właściwości.</param>
        /// <param name="eOrder">Kolejność sortowania.</param>
        /// <param name="eSort">Rodzaj sortowania.</param>
        public void AddSortItem(string strItemName, OrderType eOrder, SortType eSort)
        {
            // Locals hold the converted strings because the interop call takes all three by ref,
            // e.g. ASC and Numeric pass as "A" and "Numeric".
            string sOrder = OrderTypeToString(eOrder);
            string sSort = SortTypeToString(eSort);
            m_objNav.AddSortItem(ref strItemName, ref sOrder, ref sSort);
        }

        /// <summary>
        /// Usuwa filtr.
        /// </summary>
        public void DeleteFilter()
        {
            m_objNav.DeleteFilter();
        }

        /// <summary>
        /// Usuwa wynik.
        /// </summary>
        public void DeleteLayout()
        {
            m_objNav.DeleteLayout();
        }

        /// <summary>
        /// Usuwa sortowanie.
        /// </summary>
        public void DeleteSort()
        {
            m_objNav.DeleteSort();
        }
        /// <summary>
        /// Ustawia typ elementu.
        /// </summary>
        /// <param name="strType">Nazwa klasy.</param>
        public void ItemType(string strType)
        {
            // By-ref call on the parameter copy, as in AddLayoutItem.
            m_objNav.ItemType(ref strType);
        }

        /// <summary>
        /// Właściwość określa, czy należy stosować nawigację tylko do odczytu.
        /// </summary>
        public bool ReadOnly
        {
            // Read and written straight on the builder; no value is cached here.
            get { return m_objNav.ReadOnly; }
            set { m_objNav.ReadOnly = value; }
        }

        /// <summary>
        /// Właściwość określa, czy należy używać read only items.
        /// </summary>
        public bool UseReadOnlyItems
        {
            get { return m_objNav.UseReadOnlyItems; }
            set { m_objNav.UseReadOnlyItems = value; }
        }

        /// <summary>
        /// Właściwość XmlDoc, zwraca stan filtru w obiekcie XmlDocument.
        /// </summary>
        public System.Xml.XmlDocument XmlDoc
        {
            get
            {
                // A new document is parsed on every read, so edits to it do not reach the builder;
                // a null XmlResolver keeps external references in the text from being resolved
                // while loading.
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(m_objNav.Xml);
                return xDoc;
            }
        }

        /// <summary>
        /// Właściwość określa zawartość filtru w postaci tekstowej XML.
        /// </summary>
        public string Xml
        {
            // Setting it hands the text straight to the builder, as the string constructor does.
            get { return m_objNav.Xml; }
            set { m_objNav.Xml = value; }
        }

        #endregion
    }
}
