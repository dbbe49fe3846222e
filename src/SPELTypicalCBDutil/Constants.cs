namespace SPELTypicalCBDutil
{
    /// <summary>
    /// Constants class.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Semicolon.
        /// </summary>
        public const string SEMICOLON = " : ";

        /// <summary>
        /// Dash
        /// </summary>
        public const string DASH = " - ";

        /// <summary>
        /// Exclamation.
        /// </summary>
        public const string EXCLAMATION = "!";

        /// <summary>
        /// BLOB_NAME constant.
        /// </summary>
        public const string BLOB_NAME = "SP_DocStorage";

        /// <summary>
        /// SPE_FILE_EXTENSION constant.
        /// </summary>
        public const string SPE_FILE_EXTENSION = ".spe";

        /// <summary>
        /// SPE_FILE_EXTENSION_MASK constant.
        /// </summary>
        public const string SPE_FILE_EXTENSION_MASK = "*.spe";

        /// <summary>
        /// ZIP_FILE_EXTENSION_MASK constant.
        /// </summary>
        public const string ZIP_FILE_EXTENSION_MASK = "*.zip";

        /// <summary>
        /// Reference CBD Drawing.
        /// </summary>
        public const string REFCBD_DROWING = "RefCBDDrawing";

        /// <summary>
        /// Back Slack
        /// </summary>
        public const string BACK_SLACH = "\\";

        /// <summary>
        /// Application name constants
        /// </summary>
        public static class ApplicationNames
        {
            /// <summary>
            /// SmartPlant Manager application name.
            /// </summary>
            public const string SMART_PLANT_MANAGER = "SmartPlantManager";
        }

        /// <summary>
        /// Constants in the Global.ini file.
        /// </summary>
        public static class IniFileSectionKeys
        {
            /// <summary>
            /// ActivePlant key name.
            /// </summary>
            public const string ACTIVE_PLANT = "ActivePlant";

            /// <summary>
            /// SiteServer key name.
            /// </summary>
            public const string SITE_SERVER = "SiteServer";
        }

        /// <summary>
        /// Global config ini file major section names constants
        /// </summary>
        public static class IniFileSectionNames
        {
            /// <summary>
            /// SmartPlant Manager settings section name.
            /// </summary>
            public const string SMART_PLANT_MANAGER = "SmartPlant Manager";
        }
    }
}
