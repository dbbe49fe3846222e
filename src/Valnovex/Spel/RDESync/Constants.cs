/*
 * Gathers the fixed values shared by export and import: mode numbers, grid column counts, file
 * names and extensions. It also holds the element and attribute names used to read session,
 * folder, report and package XML. The nested classes group these names by the XML they describe.
 */
namespace Valnovex.Spel.RDESync
{
    static class Constants
    {
        /// <summary>
        /// These mode numbers are static fields rather than constants, so they can be reassigned at
        /// run time.
        /// </summary>
        public static int EXPORT_MODE = 1;
        public static int IMPORT_MODE = 2;
        /// <summary>
        /// Count of leading grid cells before the layout columns on export: hidden id, selection
        /// flag and mandatory text. A row with four layout columns therefore has 7 cells.
        /// </summary>
        public const int PERSISTS_COLUMS_NUMBER = 3;
        /// <summary>
        /// Import adds an existing-or-new cell, so the layout columns start at index 4 instead of
        /// 3.
        /// </summary>
        public const int PERSISTS_COLUMS_NUMBER_IMPORT = 4;

        public const string SPEL_CATALOG_EXPLORER_XML_FN = @"SPCatalogExplorerTemplate.xml";
        public const string SPEL_CE2TREE_XSL_FN = @"SPELCatalogExplorerXMLtoTreeXML.xsl";
        public const string SPEL_REPORT_XLS_FN = @"RDEReport";
        public const string SPEL_EXPORT_REPORT_XLS_FN = @"RDEExportReport";
        public const string SPEL_REPORTENGINE_XSL_FN = @"RDESyncReportGenerator.xsl";
        public const string SPEL_EXPLORER_MENU_RES = @"SPELExplorerMenu";
        public const string SPEL_OPTION_MANAGER_RES = @"SPELOptionsManager";
        /// <summary>
        /// Starts with a path separator, so it is appended to a base folder path.
        /// </summary>
        public const string SPEL_RDE_CUSTFOLDERS_PATH = @"\CustomFolders\RDECustomFolders.xml";
        public const string OPTION_MANAGER_HELP_FILE = @"SPELOptMgrHelp409.chm";
         
        public const string REF_MODEL_ITEM = @"RefModelItem";
        public const string REF_DOCUMENT = @"RefDocument";
        public const string COMMON_BO_OBJECT = @"ICommon";
        /// <summary>
        /// Joined with XML_FILE_EXT to name the XML entry that is extracted from the package
        /// archive.
        /// </summary>
        public const string PACKAGE_FILE_NAME = "RDESyncPackage";
        public const string PACKAGE_FILE_EXT = ".zip";
        public const string PACKAGE_FILE_EXT_MASK = "*.zip";
        public const string XML_FILE_EXT = ".xml";
        public const string XML_FILE_EXT_MASK = "*.xml";
        public const string SESSION_FILE_EXT = ".xml";
        public const string SESSION_FILE_EXT_MASK = "*.xml";
        public const string SPEL_FILE_EXT = ".spe";
        public const string SPEL_FILE_EXT_MASK = "*.spe";
        public const string SPEL_SESSION_FILES_DEF = @"Reference Data Selection Session";
        public const string SPEL_REFPACKAGE_FILES_DEF = @"Reference Data Package";

        #region SessionXML
        public static class SessionXML
        {
            public const string XML_ROOT = "SelectedItems";
            /// <summary>
            /// Empty session document: the root with an empty Items list and an empty
            /// SelectedLayouts list.
            /// </summary>
            public const string XML_EMPTY_SESSION = "<SelectedItems><Items/><SelectedLayouts/></SelectedItems>";
            public const string XML_ITEM = "Item";
            public const string XML_ITEMS = "Items";
            /// <summary>
            /// Items are read from the XPath //SelectedItems/Items/Item, and each item carries
            /// these id, type, mandatory and selected attributes.
            /// </summary>
            public const string XML_ID = "SP_ID";
            public const string XML_ITEM_TYPE = "ItemType";
            public const string XML_IS_MANDATORY = "IsMandatory";
            public const string XML_IS_SELECTED = "IsSelected";
            /// <summary>
            /// On the SelectedLayouts element, this attribute is compared with the current project
            /// id before the saved layouts are restored.
            /// </summary>
            public const string XML_PROJECTID = "ProjectID";
            public const string XML_PLANTID = "PlantID";
            public const string XML_NAME = "Name";
            public const string XML_IS_PROJECT = "IsProject";
            public const string XML_PBS = "PBS";
            public const string XML_SELECTED_FOLDERS = "Folders";
            public const string XML_FOLDER = "Folder";
            public const string XML_FOLDER_NAME = "Name";
            public const string XML_ALL_SELECTED = "AllSelected";
            public const string XML_SELECTED_LAYOUTS = "SelectedLayouts";
            public const string XML_SELECTED_LAYOUT = "SelectedLayout";
            public const string XML_LAYOUT_NAME = "Name";
        }
        #endregion

        #region SourceXmlTags
        public static class SourceXmlTags
        {
            public const string FOLDERS = @"Folders";
            public const string ROOT_PATH = @"Root/Folder";
            public const string FOLDER = @"Folder";
            public const string XPATH_FOLDER_NAME = "@FolderName";
            public const string FOLDER_NAME = @"FolderName";
            public const string HAS_CONTENT = @"HasContent";

            public const string FILTER = @"Filter";
            public const string FILTER_NAME = @"FilterName";
            public const string FILTER_ID = @"FilterID";
            public const string ITEM_TYPE = @"ItemType";
            /// <summary>
            /// Lower-case attribute names on each condition child of a Filter element: field name,
            /// operator, value and conjunction.
            /// </summary>
            public const string NAME = @"name";
            public const string OPERATOR = @"operator";
            public const string CONJUCTION = @"conj";
            public const string VALUE = @"value";

            public const string CAPTION_ID = @"CaptionID";
            public const string PARENT_TEMPLATE_ID = @"ParentTemplateID";
            public const string TEMPLATE_ID = @"TemplateID";
        }
        #endregion

        #region Report Components
        public static class LayoutColumnNames
        {
            public const string ID = @"SP_ID";        
            /// <summary>
            /// Attribute that holds the item type on package item attributes; package queries
            /// filter on it.
            /// </summary>
            public const string ITEM_TYPE_NAME = @"ItemTypeName";
        }

        public static class ReportTemplateXML
        {
            public const string XML_ROOT = @"Report";
            public const string XML_ITEM = @"Item";
            public const string XML_ITEMS = @"Items";
            public const string XML_ID = @"SP_ID";
            public const string XML_ITEM_TYPE = @"ItemType";
            public const string XML_IS_MANDATORY = @"IsMandatory";
            public const string XML_PROJECTID = @"ProjectID";
            public const string XML_PLANTID = @"PlantID";
            public const string XML_PROJECTNAME = @"ProjectName";
            public const string XML_ITEMTAG = @"ItemTag";
            public const string XML_DESCRIPTION = @"Description";
            /// <summary>
            /// Package items are read from Export/Items/Item/Attributes elements, whose attributes
            /// hold the column values.
            /// </summary>
            public const string XML_ITEM_ATTRIBUTES = @"Attributes";
            public const string XML_CREATEDAT = @"CreatedAt";
        }

        public static class Errors
        {
            /// <summary>
            /// Result codes for full success, partial success and failure; these are static fields,
            /// not constants.
            /// </summary>
            public static int ERR_SUCCESS = 0;
            public static int ERR_PARTIAL_SUCCESS = 1;
            public static int ERR_FAILURE = 2;
        }
        #endregion
    }
}
