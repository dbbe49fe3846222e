/*
 * Reads settings for reference-count logging from a Diagnostics element under an SPGraphics root
 * in one fixed config file, falling back to built-in defaults. Instance loads the file on first
 * access and caches the result for the process. If the file or the element is missing, it hands
 * out the default configuration instead. Each property reads the cached element on every call, and
 * every missing or empty setting defers to the default instance, which Instance always creates
 * first so the fallbacks are never null.
 */
using System;
using System.Xml.Linq;
using System.Xml;
using System.IO;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    public class DiagnosticConfig : AbsDiagnosticConfig
    {
        #region "NODES" + Private Constants

        // The setting SPEL_GRAPHICS_CONFIG (environment) names the file on this machine.
        private static readonly string USER_CONFIG_FILE = System.Environment.GetEnvironmentVariable("SPEL_GRAPHICS_CONFIG") ?? @"D:\SmartPlantDev\SP Graphics\RAD700X\SPGraphics.config";

        private const string ROOT             = "SPGraphics";
        private const string DIAGNOSTICS      = "Diagnostics";

        /// <summary>
        /// EX: 
        /// LogPath = "c:\temp\mysytem\logs"
        /// </summary>
        private const string LOGPATH          = "LogPath";

        /// <summary>
        /// EX:
        /// RefCount Logging= "Enable = "1" 
        /// MinToExclude    = "20"
        /// CallStack       = "0"                        : Don't log the callstack
        /// CallStack       = "1"                        : Log the complete callstack
        /// CallStack       = "ReleaseComObject" : Method that you want the callstack from.
        /// </summary>
        private const string REFCOUNT         = "RefCount";
        private const string ENABLE           = "Enable";
        private const string MIN_TO_EXCLUDE   = "MinToExclude";
        private const string CALLSTACK        = "CallStack";

        private const string TRUE             = "1";
        private const string FALSE            = "0";

        #endregion "NODES"

        private XElement _diagnosticsRoot;
        private static AbsDiagnosticConfig s_diagnosticsConfig;
        private static AbsDiagnosticConfig s_defaultDiagnosticsConfig;

        private DiagnosticConfig(XElement diagnosticsRoot)
        {
            _diagnosticsRoot = diagnosticsRoot;
        }

        private static XElement LocateDiagnosticsElement(string configFile)
        {
            if (!File.Exists(configFile))
            {
                return null;
            }

            XmlDocument doc = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(configFile);
            // The path is relative to the document node, so SPGraphics must be the root element
            // and Diagnostics a direct child of it.
            XmlNode diagRoot = doc.SelectSingleNode( string.Format("{0}/{1}", ROOT, DIAGNOSTICS));
            if (diagRoot == null)
            {
                return null;
            }

            return ToXElement(diagRoot);
        }

        /// <summary>
        /// Copies the node into a new XDocument through its writer so the settings can be read with
        /// LINQ to XML; the copied element becomes the document root.
        /// </summary>
        private static XElement ToXElement(XmlNode node)
        {
            XDocument xDoc = new XDocument();
            using (XmlWriter xmlWriter = xDoc.CreateWriter())
                node.WriteTo(xmlWriter);
            return xDoc.Root;
        }

        public static AbsDiagnosticConfig Instance
        {
            get
            {
                if (s_defaultDiagnosticsConfig == null)
                {
                    s_defaultDiagnosticsConfig = new DefaultDiagnosticConfig();
                }

                // The file is read only once; later edits are not seen until the process restarts,
                // and a missing file caches the defaults for good.
                if (s_diagnosticsConfig == null)
                {
                    XElement diagnosticsRoot = LocateDiagnosticsElement(USER_CONFIG_FILE);
                    if (diagnosticsRoot != null)
                    {
                        s_diagnosticsConfig = new DiagnosticConfig(diagnosticsRoot);
                    }
                    else
                    {
                        // Return the Default Diagnostics if there is no configuration file
                        s_diagnosticsConfig = s_defaultDiagnosticsConfig;
                    }
                }
                return s_diagnosticsConfig;
            }
        }

        public override string LogPath
        {
            get
            {
                // A missing LogPath falls back to the temp folder, and an existing directory is
                // used as is. Otherwise the directory is created, and any failure, such as an
                // empty value, also yields the temp folder.
                System.Xml.Linq.XElement logPath = _diagnosticsRoot.Element(LOGPATH);
                if (logPath == null)
                {
                    return s_defaultDiagnosticsConfig.LogPath;
                }

                string logFee = logPath.Value;
                if (Directory.Exists(logFee))
                {
                    return logFee;
                }

                try
                {
                    Directory.CreateDirectory(logFee);
                    return logFee;
                }
                catch
                {
                    return s_defaultDiagnosticsConfig.LogPath;
                }
            }
        }

        public override bool NeedRefCount
        {
            get 
            {
                // Only an Enable attribute equal to "1" turns logging on; a missing element or
                // attribute gives an empty string, and values like "true" also leave it off.
                return this.IsEnabled(REFCOUNT); 
            }
        }

        public override int MinRefCountToExclude
        {
            get 
            {
                // Missing or empty falls back to -1; a value that is not an integer makes
                // int.Parse throw FormatException to the caller.
                string valueStr = AttributeValue(REFCOUNT, MIN_TO_EXCLUDE);
                if (string.IsNullOrEmpty(valueStr))
                {
                    return s_defaultDiagnosticsConfig.MinRefCountToExclude;
                }
                return int.Parse(valueStr);
            }
        }

        public override bool NeedRefCountCallStack
        {
            get
            {
                // Any value other than empty or "0" counts as on, so a method name both enables
                // the stack and sets where it starts.
                string value = AttributeValue(REFCOUNT, CALLSTACK);
                // "0", "1"
                if (string.IsNullOrEmpty(value) || value.Equals(FALSE))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// "0", "1",                            - full callstack...
        /// "ReleaseCOmObject", "FnRAD_Free()", 
        /// </summary>
        public override string RefCountCallStackTruncationMethod
        {
            get 
            {
                // Example: "1" gives "ReleaseComObject" from the defaults, while "Dispose" is
                // returned as is.
                string value = AttributeValue(REFCOUNT, CALLSTACK);
                if (string.IsNullOrEmpty(value) || value.Equals(TRUE) || value.Equals(FALSE))
                {
                    return s_defaultDiagnosticsConfig.RefCountCallStackTruncationMethod;
                }

                return value;
            }
        }

        private bool IsEnabled(string elementName)
        {
            return AttributeValue(elementName, ENABLE).Equals(TRUE);
        }

        /// <summary>
        /// Never returns null: a missing element or attribute yields the empty string that the
        /// callers test for.
        /// </summary>
        private string AttributeValue(string elementName, string attributeName)
        {
            XElement diagnosticElement = _diagnosticsRoot.Element(elementName);
            if (diagnosticElement == null)
            {
                return string.Empty;
            }

            XAttribute enabled = diagnosticElement.Attribute(attributeName);
            if (enabled == null)
            {
                return string.Empty;
            }

            return enabled.Value;
        }
    }

    /// <summary>
    /// Used when no config file is found and for each setting the file leaves out; -1 as the
    /// minimum means the logger excludes no count.
    /// </summary>
    class DefaultDiagnosticConfig : AbsDiagnosticConfig
    {
        public override string LogPath
        {
            get 
            {
                return System.IO.Path.GetTempPath();
            }
        }

        public override bool NeedRefCount
        {
            get 
            { 
                return false; 
            }
        }

        public override int MinRefCountToExclude
        {
            get 
            {
                return -1;
            }
        }

        public override bool NeedRefCountCallStack
        {
            get 
            { 
                return false; 
            }
        }

        public override string RefCountCallStackTruncationMethod
        {
            get 
            { 
                return "ReleaseComObject"; 
            }
        }
    }
}
