/*
 * Stand-in for the host's SPELUtil type library (InteropSPELUtil): ErrorLog (at the end) logs an
 * error through the error log component; BuildNavigateXML builds the XML
 * text of a navigation query, which the data layer reads to find items. The document it keeps:
 *   <Navigation ItemType="T" ReadOnly="False" UseReadOnlyItems="False">
 *     <Filter>                      filter items and compound filters, nested by parent name
 *       <FilterItem Attribute="A" Operator="=" Value="V" Conjunction="And|Or"/>
 *       <CompoundFilter Name="N" Conjunction="And|Or"> ...children... </CompoundFilter>
 *       <ProjectFilter Name="N" UID="U"/>
 *     </Filter>
 *     <Layout><LayoutItem Name="A"/></Layout>               the attributes wanted in the result
 *     <Sort><SortItem Name="A" Order="A|D" Type="Numeric|AlfaNum"/></Sort>
 *   </Navigation>
 * A conjunction joins an element to the one before it: VB's True (-1, as text "-1") is And, any
 * other value Or.
 */
using System;
using System.Xml;

namespace InteropSPELUtil
{
    public interface BuildNavigateXML
    {
        string Xml { get; set; }
        bool ReadOnly { get; set; }
        bool UseReadOnlyItems { get; set; }
        void ItemType(ref string strType);
        void AddFilterItem(string strAttName, string strOper, string strAttValue, string strConjunction, string strParentFilter);
        void AddCompoundFilter(string strFilterName, object Conj, string strParentFilter);
        void AddProjectFilter(string strFilterName, string strFilterUID);
        void AddLayoutItem(ref string strFieldName);
        void AddSortItem(ref string strItemName, ref string strOrder, ref string strSort);
        void DeleteFilter();
        void DeleteLayout();
        void DeleteSort();
    }

    public class BuildNavigateXMLClass : BuildNavigateXML
    {
        private XmlDocument m_doc;

        public BuildNavigateXMLClass()
        {
            Xml = "<Navigation/>";
        }

        public string Xml
        {
            get { return m_doc.OuterXml; }
            set
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(value);
                m_doc = doc;
            }
        }

        public bool ReadOnly
        {
            get { return Root.GetAttribute("ReadOnly") == bool.TrueString; }
            set { Root.SetAttribute("ReadOnly", value.ToString()); }
        }

        public bool UseReadOnlyItems
        {
            get { return Root.GetAttribute("UseReadOnlyItems") == bool.TrueString; }
            set { Root.SetAttribute("UseReadOnlyItems", value.ToString()); }
        }

        public void ItemType(ref string strType)
        {
            Root.SetAttribute("ItemType", strType);
        }

        public void AddFilterItem(string strAttName, string strOper, string strAttValue, string strConjunction, string strParentFilter)
        {
            XmlElement item = Add(Parent(strParentFilter), "FilterItem");
            item.SetAttribute("Attribute", strAttName);
            item.SetAttribute("Operator", strOper);
            item.SetAttribute("Value", strAttValue);
            item.SetAttribute("Conjunction", strConjunction == "-1" ? "And" : "Or");
        }

        public void AddCompoundFilter(string strFilterName, object Conj, string strParentFilter)
        {
            XmlElement group = Add(Parent(strParentFilter), "CompoundFilter");
            group.SetAttribute("Name", strFilterName);
            group.SetAttribute("Conjunction", Convert.ToInt32(Conj) == -1 ? "And" : "Or");
        }

        public void AddProjectFilter(string strFilterName, string strFilterUID)
        {
            XmlElement project = Add(Section("Filter"), "ProjectFilter");
            project.SetAttribute("Name", strFilterName);
            project.SetAttribute("UID", strFilterUID);
        }

        public void AddLayoutItem(ref string strFieldName)
        {
            Add(Section("Layout"), "LayoutItem").SetAttribute("Name", strFieldName);
        }

        public void AddSortItem(ref string strItemName, ref string strOrder, ref string strSort)
        {
            XmlElement sort = Add(Section("Sort"), "SortItem");
            sort.SetAttribute("Name", strItemName);
            sort.SetAttribute("Order", strOrder);
            sort.SetAttribute("Type", strSort);
        }

        public void DeleteFilter()
        {
            Section("Filter").RemoveAll();
        }

        public void DeleteLayout()
        {
            Section("Layout").RemoveAll();
        }

        public void DeleteSort()
        {
            Section("Sort").RemoveAll();
        }

        private XmlElement Root
        {
            get { return m_doc.DocumentElement; }
        }

        /// <summary>The root's child of that name, made when it is missing.</summary>
        private XmlElement Section(string name)
        {
            XmlElement section = Root[name];
            return section ?? (XmlElement)Root.AppendChild(m_doc.CreateElement(name));
        }

        /// <summary>The filter root for an empty name, else the compound filter of that name.</summary>
        private XmlElement Parent(string strParentFilter)
        {
            XmlElement filter = Section("Filter");
            if (string.IsNullOrEmpty(strParentFilter)) { return filter; }
            foreach (XmlElement group in filter.GetElementsByTagName("CompoundFilter"))
            {
                if (group.GetAttribute("Name") == strParentFilter) { return group; }
            }
            throw new ArgumentException("No compound filter named " + strParentFilter, "strParentFilter");
        }

        private XmlElement Add(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(m_doc.CreateElement(name));
        }
    }
}

namespace InteropSPELUtil
{
    /// <summary>
    /// The host's error log (SPELUtil's ErrorLog coclass): SPELLogError hands the message to the
    /// error log component's stand-in, which appends it to its log file.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("6F1C2A57-93B4-4E0D-A8C2-5D7E1B3F9A64"), System.Runtime.InteropServices.CoClass(typeof(ErrorLogClass))]
    public interface ErrorLog
    {
        void SPELLogError(string strMessage);
    }

    public class ErrorLogClass : ErrorLog
    {
        public void SPELLogError(string strMessage)
        {
            string noText = "";
            int noNumber = 0;
            bool handled = false;
            new InteropigrErrorLog412.ErrorLogClass().LogError("SPELUtil", strMessage, ref noText, ref noNumber, ref noNumber, ref noText, ref noNumber, ref noNumber, ref handled);
        }
    }
}
