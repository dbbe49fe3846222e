/*
 * Reads the strings of one resource-owning component, numbered by id, from the component's
 * resources: the file <component>.resources (or its culture's <component>.<culture>.resources)
 * beside the application. Where the component ships none, or lacks the id, the string is the id
 * followed by its arguments, so a message still names what it was about.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;

namespace SpelUtilities
{
    public class Resource : IDisposable
    {
        private ResourceManager m_objManager;

        private Resource(ResourceManager objManager)
        {
            m_objManager = objManager;
        }

        public static Resource GetResource(ResourcesCompNames eComponent)
        {
            return GetResource(eComponent.ToString());
        }

        public static Resource GetResource(string sComponentName)
        {
            string sFolder = AppDomain.CurrentDomain.BaseDirectory;
            ResourceManager objManager = null;
            if (Directory.GetFiles(sFolder, sComponentName + ".*resources").Length > 0)
            {
                objManager = ResourceManager.CreateFileBasedResourceManager(sComponentName, sFolder, null);
            }
            return new Resource(objManager);
        }

        /// <summary>
        /// The string numbered <paramref name="iId"/>, with {0}, {1}... replaced by the arguments.
        /// </summary>
        public string GetString(int iId, params string[] sArgs)
        {
            sArgs = sArgs ?? new string[0];
            string sText = null;
            if (m_objManager != null)
            {
                try { sText = m_objManager.GetString(iId.ToString(CultureInfo.InvariantCulture)); }
                catch (MissingManifestResourceException) { }
            }
            if (sText == null)
            {
                return string.Join(" ", new[] { iId.ToString(CultureInfo.InvariantCulture) }.Concat(sArgs));
            }
            return sArgs.Length == 0 ? sText : string.Format(sText, sArgs);
        }

        public void Dispose()
        {
            if (m_objManager != null)
            {
                m_objManager.ReleaseAllResources();
                m_objManager = null;
            }
        }
    }
}
