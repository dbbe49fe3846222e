/*
 * Answers drawing questions on top of Representation. It reports whether any of the given
 * documents has dirty graphics, and it supplies title block values. To check documents, it first
 * calls DocumentOrTamplateDirty. Then, for each id, it runs two representation queries: one for
 * dirty representations of any class except 329 and 340, and one for dirty class 329 or 340
 * representations that have no plant item. Title block values come from three places: the site
 * server info, the active project's Name attribute, the connection's active case, and Revision or
 * Document queries filtered by document ID.
 */
using System;
using System.Collections.Generic;
using SpelUtilities;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO.Common;

namespace Valnovex.Spel.BO
{
    /// <summary>
    /// Class responsable to manipulate document and sheets.
    /// </summary>
    public partial class DocumentBo : Representation
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionId">Connection ID of database.</param>
        public DocumentBo(int connectionId)
            : base(connectionId)
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Checks if the document or any sheets have dirty objects.
        /// </summary>
        /// <param name="ids">List of documents ids.</param>
        /// <returns>Has dirty object?</returns>
        public virtual bool HasDirtyDocument(List<string> ids)
        {
            bool hasDirty = false;
            hasDirty = this.DocumentOrTamplateDirty(ids);
            // The per-document representation queries run only when the first check finds nothing
            // dirty.
            if (hasDirty) return true;

            // Stops at the first id with a dirty representation. An empty list skips the loop and
            // gives false.
            foreach (string id in ids)
            {
                if (this.HasDirtyRepresentation(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Retrieves the value of the general title block by its name
        /// </summary>
        /// <param name="attributeName">Title block attribute name.</param>
        /// <returns>Attribute value, or empty when unknown.</returns>
        public string RetrieveGeneralTitleBlockValue(string attributeName)
        {
            var returnValue = string.Empty;
            if (string.IsNullOrEmpty(attributeName))
            {
                return returnValue;
            }
            // Matching is case-insensitive, so "SiteName" and "SITENAME" both reach GetSiteName.
            // Any other name leaves the empty string.
            switch (attributeName.ToLower())
            {
                case "sitename":
                    returnValue = GetSiteName();
                    break;
                case "plantname":
                    returnValue = GetPlantName();
                    break;
                case "activeoperatingcasename":
                    // The active case name is read from this connection's pool entry, not from the
                    // data pile.
                    returnValue = this.ConnectionPool[this.ConnectionID].ActiveCaseName;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Retrieves the revision title with the collumns passed.
        /// </summary>
        /// <param name="collumns">Collumn list that contains the attribute that will be used to qeury.</param>
        /// <param name="documentId">Document ID.</param>
        /// <returns>ISPItems.</returns>
        public ISPItems RetrieveRevisionTitleBlock(string[] collumns, string documentId)
        {
            var nav = new NavigationXML();

            nav.ItemType("Revision");
            nav.AddLayoutItems(collumns);
            nav.AddFilterItem("SP_DocumentID", "=", documentId);
            // The sort is numeric and descending, so sequence 10 comes before 9 and the latest
            // revision is first. A text sort would put "9" first.
            nav.AddSortItem("SequenceInGroup", OrderType.desc, SortType.numeric);

            var itemCollection = this.RetrieveItems(nav);
            return itemCollection;
        }


        /// <summary>
        /// Retrieves the document title with the collumns passed.
        /// </summary>
        /// <param name="collumns">Collumn list that contains the attribute that will be used to qeury.</param>
        /// <param name="documentId">Document ID.</param>
        /// <returns>ISPItems.</returns>
        public ISPItems RetrieveDocumentTitleBlock(string[] collumns, string documentId)
        {
            var nav = new NavigationXML();
            nav.ItemType("Document");
            nav.AddLayoutItems(collumns);
            // Only the requested columns are loaded, for the document whose SP_ID matches.
            nav.AddFilterItem("SP_ID", "=", documentId);

            var itemCollection = this.RetrieveItems(nav);
            return itemCollection;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Retrieves if the document(Diagram) has a Dirty Graphic.
        /// </summary>
        /// <param name="id">Document (Diagram) ID.</param>
        /// <returns>True if has dirty graphic, false otherwise.</returns>
        private bool HasDirtyRepresentation(string id)
        {
            var nav = new NavigationXML();

            nav.ItemType("Representation");
            // All four filters are joined with "and": the document, a dirty count above zero, and
            // a class that is neither 329 nor 340.
            nav.AddFilterItem("SP_DocumentID", "=", id, NavigationConjunctions.and);
            nav.AddFilterItem("SP_DirtyCount", ">", "0", NavigationConjunctions.and);
            nav.AddFilterItem("SP_RepresentationClass", "!=", "329", NavigationConjunctions.and);
            nav.AddFilterItem("SP_RepresentationClass", "!=", "340", NavigationConjunctions.and);
            nav.AddLayoutItem("SP_ID");

            ISPItems retorno = this.RetrieveItems(nav);
            // Classes 329 and 340 are excluded above, so they are checked separately by
            // HasDirtySymbol with an extra condition.
            if (retorno.Count > 0) return true;
            return this.HasDirtySymbol(id);
        }

        /// <summary>
        /// Retrieves if the document(Diagram) has a Dirty Symbol.
        /// </summary>
        /// <param name="id">Document (Diagram) ID.</param>
        /// <returns>True if has dirty symbol, false otherwise.</returns>
        private bool HasDirtySymbol(string id)
        {
            var nav = new NavigationXML();

            nav.ItemType("Representation");
            nav.AddFilterItem("SP_DocumentID", "=", id, NavigationConjunctions.and);
            nav.AddFilterItem("SP_DirtyCount", ">", "0", NavigationConjunctions.and);
            // The group name "SymbolOrConnector" is the key that attaches the next two filters.
            // Those two are joined with "or" inside the group, and the group as a whole is joined
            // with "and".
            nav.AddCompoundFilter("SymbolOrConnector", NavigationConjunctions.and, string.Empty);
            nav.AddFilterItem("SP_RepresentationClass", "=", "329", NavigationConjunctions.or, "SymbolOrConnector");
            nav.AddFilterItem("SP_RepresentationClass", "=", "340", NavigationConjunctions.or, "SymbolOrConnector");
            // The operator carries " is null" and the value is empty. A class 329 or 340
            // representation therefore counts only when it has no SP_PlantItemID.
            nav.AddFilterItem("SP_PlantItemID", " is null", "", NavigationConjunctions.and);
            nav.AddLayoutItem("SP_ID");

            ISPItems items = this.RetrieveItems(nav);
            return items.Count > 0;
        }

        /// <summary>
        /// Retrieves the name of the active site server
        /// </summary>
        /// <returns>Site server name.</returns>
        private string GetSiteName()
        {
            InteropigrMProjInfo412.ProjectInfo projInfo = new InteropigrMProjInfo412.ProjectInfoClass();
            // GetSiteServerInfo must run before SiteServerName is read. A new info object is
            // created on each call.
            projInfo.GetSiteServerInfo();
            return projInfo.SiteServerName;
        }

        /// <summary>
        /// Get the name of the plant
        /// </summary>
        /// <returns>Plant name.</returns>
        private string GetPlantName()
        {
            var returnValue = string.Empty;
            var item = DataPile.ActiveProject;
            // Gives an empty string when there is no active project or its Name value is null.
            if (item != null && item.Attributes["Name"].Value != null)
                returnValue = item.Attributes["Name"].Value.ToString();
            return returnValue;
        }
        #endregion
    }
}
