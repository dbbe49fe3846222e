/*
 * Builds a folder tree for the explorer by running an XSLT script over a catalog XML file, naming
 * each folder from a resource string, and merging in custom folders from an optional second file.
 * It can also run any XSLT script over an in-memory XmlDocument and save the result to a file. The
 * three paths are fixed at construction and read only by Transform. Captions come from the
 * SPELExplorerMenu resource, looked up once when the object is created.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;

using System.IO;
using SpelUtilities;

namespace Valnovex.Spel.RDESync.Utils
{
    internal class XmlTransform : IDisposable
    {
        string m_strXslScriptPath;
        string m_strCatalogPath;
        string m_strCustomFoldersPath;
        Resource m_resource = Resource.GetResource("SPELExplorerMenu");

        public XmlTransform(string strCatalogXmlPath, string strXslPath, string strCustomFoldersPath)
        {
            m_strXslScriptPath = strXslPath;
            m_strCatalogPath = strCatalogXmlPath;
            m_strCustomFoldersPath = strCustomFoldersPath;
        }

        /// <summary>
        /// With empty paths the catalog cannot be loaded, so Transform logs the failure and returns
        /// an empty document.
        /// </summary>
        public XmlTransform()
        {
            m_strXslScriptPath = "";
            m_strCatalogPath = "";
            m_strCustomFoldersPath = "";
        }

        /// <summary>
        /// Returns the transformed tree. Any failure, including a missing resource or a CaptionID
        /// that is not an integer, is logged, and the document built so far is returned, which may
        /// be empty.
        /// </summary>
        public XDocument Transform()
        {
            XDocument result = new XDocument(); ;
            try
            {
                XDocument doc = XDocument.Load(m_strCatalogPath);
                bool bCustomFoldersExist = File.Exists(m_strCustomFoldersPath);

                using (XmlWriter writer = result.CreateWriter())
                {
                    XslCompiledTransform xslt = new XslCompiledTransform();
                    xslt.Load(m_strXslScriptPath);
                    xslt.Transform(doc.CreateReader(), writer);
                }

                var pages = result.XPathSelectElements("//Folder");
                foreach (XElement page in pages)
                {
                    // CaptionID must parse as an integer resource ID; ampersands in the looked-up
                    // caption are replaced with underscores before it is stored as FolderName.
                    string strCaptionID = page.Attribute("CaptionID").Value;
                    int id = int.Parse(strCaptionID);
                    if (ReferenceEquals(m_resource, null))
                        throw new ArgumentException(string.Format("Resource {0} not found", "SPELExplorerMenu"));
                    string str = m_resource.GetString(id);
                    if (!string.IsNullOrEmpty(str))
                    {
                        str = str.Replace("&", "_");
                    }
                    page.SetAttributeValue("FolderName", str);
                }

                // Each custom folder is attached under the generated folder whose TemplateID
                // equals its ParentTemplateID.
                if (bCustomFoldersExist)
                {
                    XDocument empFold = XDocument.Load(m_strCustomFoldersPath);
                    pages = empFold.XPathSelectElements("//Folder");
                    foreach (XElement page in pages)
                    {
                        string strParentTemplateID = page.Attribute("ParentTemplateID").Value;
                        string strItemType = page.Attribute("ItemType").Value;
                        XElement parent = result.XPathSelectElement("//Folder[@TemplateID='" + strParentTemplateID + "']");
                        var childrenElements = parent.XPathSelectElements("./Folder");
                        // The first custom folder added under a folder with no subfolders moves
                        // the parent's own content into a leading All Items child: the parent
                        // loses HasContent and the new child takes the item type. For example, two
                        // custom folders under TemplateID 12 give All Items followed by both
                        // folders, because the second one finds children already present.
                        if (childrenElements != null && childrenElements.Count() == 0)
                        {
                            parent.Attribute("HasContent").Remove();
                            // The XElement copy constructor clones the custom folder, and clearing
                            // its attributes leaves only the ones set next.
                            var newChild = new XElement(page);
                            newChild.RemoveAttributes();
                            newChild.SetAttributeValue("FolderName", "All Items");
                            newChild.SetAttributeValue("ItemType", strItemType);
                            newChild.SetAttributeValue("HasContent", "True");
                            newChild.SetAttributeValue("ParentTemplateID", strParentTemplateID);
                            parent.AddFirst(newChild);
                        }
                        page.SetAttributeValue("HasContent", "True");
                        parent.Add(new XElement(page));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.LogStandardExceptionInfo(ex);
            }
            return result;
        }

        /// <summary>
        /// Does nothing; it lets callers wrap the object in a using block.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Unlike Transform, this method lets load, transform and save errors reach the caller.
        /// </summary>
        public void TranslateFromXml(XmlDocument xmlSource, string strXsltScript, string strOutputFile)
        {
            XDocument result = new XDocument();
            using (XmlWriter writer = result.CreateWriter())
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(strXsltScript);
                xslt.Transform(DocumentExtensions.ToXDocument(xmlSource).CreateReader(), writer);
            }
            result.Save(strOutputFile);
        }
    }
}
