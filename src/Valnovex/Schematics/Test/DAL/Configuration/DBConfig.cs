/*
 * Picks database settings for tests. GetInstance returns the fixed defaults unless the local
 * config file exists. When it does, each setting comes from the file's Repository element and
 * falls back, field by field, to the defaults. The file is parsed once in the constructor, and the
 * four properties re-query the loaded element on every read.
 */
using System.IO;
using System.Xml.Linq;

namespace Valnovex.Schematics.Test.DAL.Configuration
{
    public class DBConfig : AbsDBConfig
    {
        // The setting SPEL_GRAPHICS_DBCONFIG (environment) names the file on this machine.
        private static readonly string USER_CONFIG_FILE = System.Environment.GetEnvironmentVariable("SPEL_GRAPHICS_DBCONFIG") ?? @"D:\SmartPlantDev\SP Graphics\RAD710X\MyDatabase.config";
        private const string ROOT = "SPGraphics";
        private const string REPOSITORY = "Repository";
        private const string SERVER = "Server";
        private const string DBNAME = "DBName";
        private const string USER = "User";
        private const string PASSWORD = "Password";

        private XElement _userDBConfig;
        private IDBConfig _defaultDBConfig;

        public static IDBConfig GetInstance()
        {
            var defaultDBConfig = new DefaultDBConfig();
            // The cast gives both branches the common type IDBConfig; when the file is missing, no
            // XML is read at all.
            return File.Exists(USER_CONFIG_FILE) ? new DBConfig(USER_CONFIG_FILE, defaultDBConfig) : (IDBConfig)defaultDBConfig;
        }

        private DBConfig(string configFile, IDBConfig defaultDBConfig)
        {
            // XDocument.Load throws on a file that is not well-formed XML, so such a file makes
            // GetInstance throw rather than fall back.
            this._userDBConfig = LocateRepositoryElement(configFile);
            this._defaultDBConfig = defaultDBConfig;
        }

        public override string Server
        {
            get
            {
                // If the Repository element or its Server child is missing, the default is used;
                // an element that is present but empty yields an empty string.
                return (_userDBConfig == null || _userDBConfig.Element(SERVER) == null) ? _defaultDBConfig.Server : _userDBConfig.Element(SERVER).Value;
            }
        }

        public override string DBName
        {
            get
            {
                return (_userDBConfig == null || _userDBConfig.Element(DBNAME) == null) ? _defaultDBConfig.DBName : _userDBConfig.Element(DBNAME).Value;
            }
        }

        public override string User
        {
            get
            {
                return (_userDBConfig == null || _userDBConfig.Element(USER) == null) ? _defaultDBConfig.User : _userDBConfig.Element(USER).Value;
            }
        }

        public override string Password
        {
            get
            {
                return (_userDBConfig == null || _userDBConfig.Element(PASSWORD) == null) ? _defaultDBConfig.Password : _userDBConfig.Element(PASSWORD).Value;
            }
        }

        private static XElement LocateRepositoryElement(string configFile)
        {
            var document = XDocument.Load(configFile);
            var root = document.Element(ROOT);

            // Repository is accepted under a SPGraphics root or as the root itself; otherwise null
            // is returned, and every property then uses its default.
            return root == null ? document.Element(REPOSITORY) : root.Element(REPOSITORY);
        }
    }
}
