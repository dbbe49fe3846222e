/*
 * Wraps the .NET ResourceManager so that a missing package or entry does not stop lookups. Opening
 * a package returns null when its assembly is absent, and each lookup accepts that possibly null
 * manager and falls back to the id text or to null. The public managers call InitResourceManager
 * once and pass the result to every later lookup.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Valnovex.Schematics.Graphics.Localization
{
    /// <summary>
    /// Provides access to the UI strings stored in the resource.
    /// </summary>
    internal static class ResourceManager
    {
        /// <summary>
        /// Creates a ResourceManager for localized resources
        /// </summary>
        /// <param name="resourceName">name of resource to load</param>
        /// <returns>Resource manager or null if resource is not available</returns>
        public static System.Resources.ResourceManager InitResourceManager(string resourceName)
        {
            System.Resources.ResourceManager resourceManager = null;

            try
            {
                // The resource base name is also used as the assembly name, so each package must
                // be an assembly named exactly like its resources. No resources are read yet: a
                // resource set missing from a found assembly only shows up at lookup, where the
                // catch blocks handle it.
                resourceManager = new System.Resources.ResourceManager(resourceName, Assembly.Load(resourceName));
            }
            catch (FileNotFoundException)
            {
                resourceManager = null;
            }

            return resourceManager;
        }

        /// <summary>
        /// Gets the value of a string from the resource.
        /// </summary>
        /// <param name="resourceManager">
        /// resource, may be null
        /// </param>
        /// <param name="resourceId">
        /// The id of the resource command.
        /// </param>
        /// <returns>
        /// The value of the string from the resource, or the id as text if the
        /// resource or the string is not available.
        /// </returns>
        public static string GetString(System.Resources.ResourceManager resourceManager, int resourceId)
        {
            // Entries are keyed by the decimal id, so id 42 looks up "42" and returns "42" when
            // nothing is found.
            string resourceIdAsString = resourceId.ToString();

            if (resourceManager == null)
            {
                return resourceIdAsString;
            }

            try
            {
                string resourceString = resourceManager.GetString(resourceIdAsString, CultureInfo.CurrentCulture);
                // An empty entry counts as missing, so it also returns the id text.
                if (string.IsNullOrEmpty(resourceString))
                {
                    return resourceIdAsString;
                }

                return resourceString;
            }
            catch
            {
                return resourceIdAsString;
            }
        }

        public static string GetString(System.Resources.ResourceManager resourceManager, string resourceName)
        {
            // Texts looked up by name fall back to the name, as those by id fall back to the id.
            try
            {
                string resourceString = resourceManager == null ? null : resourceManager.GetString(resourceName, CultureInfo.CurrentCulture);
                return string.IsNullOrEmpty(resourceString) ? resourceName : resourceString;
            }
            catch
            {
                return resourceName;
            }
        }

        public static Image GetBitmapByName(System.Resources.ResourceManager resourceManager, string imageName)
        {
            if (resourceManager == null)
            {
                return null;
            }

            try
            {
                // Null or unknown names, and stored objects that fail the cast below, all end in
                // null.
                object bitmapResource = resourceManager.GetObject(imageName, CultureInfo.CurrentCulture);
                if (bitmapResource == null)
                {
                    return null;
                }

                return (Image)bitmapResource;
            }
            catch
            {
                return null;
            }
        }

        public static Icon GetIconByName(System.Resources.ResourceManager resourceManager, string iconName)
        {
            if (resourceManager == null)
            {
                return null;
            }

            try
            {
                object iconResource = resourceManager.GetObject(iconName, CultureInfo.CurrentCulture);
                if (iconResource == null)
                {
                    return null;
                }

                return (Icon)iconResource;
            }
            catch
            {
                return null;
            }
        }
    }
}
