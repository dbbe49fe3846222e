/*
 * Fills a drawing's title block label from document, revision and general data. GetProperties
 * reads the label stored with the document. RetrieveEnterpriseLabel then runs one query per
 * document or revision item name. Each property gets values from the matching rows, with dates
 * formatted through their attribute format. General properties are looked up one by one. The
 * filled label is written back to the document's storage.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO;
using Valnovex.Spel.DocumentStatus;
using SpelCgfInterfaces;

namespace CgfEntity
{
    [ComVisible(true)]
    [Guid("C0ABC819-484E-48E0-9232-2BF233E88C52")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CompositeDocument : CompositeItem, IApplicationItem, ICompositeDocument
    {
        #region Methods

        public string TemplateName
        {
            get
            {
                // Only the last extension is removed: "Sheet.v2.dwg" gives "Sheet.v2", and a name
                // with no dot comes back unchanged.
                return TemplateFileName.Contains('.')
                    ? TemplateFileName.Substring(0, TemplateFileName.LastIndexOf('.'))
                    : TemplateFileName;
            }
        }


        #endregion

        #region ICompositeDocument Members

        /// <summary>
        ///     Gets or sets the template file path.
        /// </summary>
        public string TemplateFileName { get; set; }

        /// <summary>
        /// Gets or sets the name of the locked by.
        /// </summary>
        public string LockedBy { get; set; }

        /// <summary>
        /// Gets or sets the document status.
        /// </summary>
        public DocumentStatusTypes DocumentStatus { get; set; }

        #endregion
        #region IApplicationItem Members
        /// <summary>
        /// Gets all the properties.
        /// </summary>
        /// <param name="graphic">The graphic.</param>
        /// <param name="fullRetrieve">if set to <c>true</c> [full retrieve].</param>
        void IApplicationItem.GetProperties(IGraphic graphic, bool fullRetrieve)
        {
            // Graphics that aren't documents, and documents with no stored label, are left alone.
            IDocument document = graphic as IDocument;

            if (document != null)
            {
                ILabel label = document.DocumentStorage.Read();
                if (label != null)
                {
                    // All document and revision data is fetched once, before the loop; general
                    // values are fetched per property inside it.
                    var dataSets = RetrieveEnterpriseLabel(graphic.SPID, label);

                    foreach (IEnterpriseLabelProperty property in
                        from ISmartText text in label.Childs from  IEnterpriseLabelProperty property in text select property)
                    {
                        // General is matched without regard to case and is checked first, since
                        // the data sets never hold a general entry.
                        if (property.ItemName.ToLower() == "general")
                        {
                            string value = GetGeneralTitleBlockValue(property.AttributeName);
                            property.AddValue(value);
                            continue;
                        }

                        // Item names other than document, revision and general get no value here.
                        if (dataSets.ContainsKey(property.ItemName))
                        {
                            ISPItems spItems = dataSets[property.ItemName];
                            // Every returned row adds a value, so a property can collect several
                            // values, for example one per revision row.
                            foreach (ISPItem spItem in spItems)
                            {
                                string attributeName = property.AttributeName;
                                if (spItem.Attributes[attributeName] == null) continue;

                                object value = spItem.Attributes[attributeName].Value;
                                // Dates go through the attribute's format when it has one. Other
                                // values, DBNull included, use ToString, and DBNull gives an empty
                                // string.
                                if (value is DateTime)
                                {
                                    ISPFormat format = spItem.Attributes[attributeName].Format;
                                    if (format == null)
                                    {
                                        property.AddValue(value.ToString());
                                    }
                                    else
                                    {
                                        string sdsf = format.get_FormatUnit(value.ToString());
                                        property.AddValue(sdsf);
                                    }
                                }
                                else
                                {
                                    property.AddValue(value.ToString());
                                }
                            }
                        }
                    }

                    // Written back after filling so that the added values are kept in the
                    // document's stored label.
                    document.DocumentStorage.Write(label);
                }
            }
        }

        #endregion

        /// <summary>
        /// Groups the label's properties by item name and runs one title block query per group,
        /// asking only for distinct attribute names. Groups are matched to document and revision
        /// without regard to case, but the keys keep their original case so they match
        /// property.ItemName in the caller.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, ISPItems> RetrieveEnterpriseLabel(string documentId, ILabel label)
        {
            var bo = new DocumentBo(ConnectionId);
            var datasets = new System.Collections.Generic.Dictionary<string, ISPItems>();
            var groups = from ISmartText text in label.Childs
                         from IProperty property in text
                         group property by property.ItemName;

            foreach (var group in groups)
            {
                ISPItems spItems = null;
                string[] attributes = group.GroupBy(s => s.AttributeName).Select(g => g.Key).ToArray();
                switch (group.Key.ToLower())
                {
                    case "document":
                        spItems = bo.RetrieveDocumentTitleBlock(attributes, documentId);
                        datasets.Add(group.Key, spItems);
                        break;
                    case "revision":
                        spItems = bo.RetrieveRevisionTitleBlock(attributes, documentId);
                        datasets.Add(group.Key, spItems);
                        break;
                }
            }

            return datasets;
        }

        private string GetGeneralTitleBlockValue(string propertyName)
        {
            // A new DocumentBo is opened on each call, so every general property is a separate
            // lookup.
            var bo = new DocumentBo(ConnectionId);
            string value = bo.RetrieveGeneralTitleBlockValue(propertyName);
            return value;
        }
    }
}
