/*
 * Serves shared interface texts, bitmaps and icons from one resource package that is opened once
 * in the static constructor and held for the life of the process. Each getter passes that cached
 * manager to the shared ResourceManager helper.
 */
using System.Drawing;

namespace Valnovex.Schematics.Graphics.Localization
{
    /// <summary>
    /// Provides access to the Common UI strings stored in the resource.
    /// </summary>
    public static class CommonUIResourceManager
    {
        /// <summary>
        /// The .resx file which holds the localized strings.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceManager;

        /// <summary>
        /// Initializes static members of the <see cref="CommonUIResourceManager"/> class.
        /// </summary>
        static CommonUIResourceManager()
        {
            // A null result means the package assembly was not found: texts then fall back to
            // their ids, and bitmaps and icons fall back to null.
            s_resourceManager = ResourceManager.InitResourceManager(LocalizedResource.COMMON_UI_RESOURCE);
        }

        /// <summary>
        /// Gets the value of a string from the resource.
        /// </summary>
        /// <param name="resourceId">
        /// The id of the resource command.
        /// </param>
        /// <returns>
        /// The value of the string from the resource, or the id as text if the
        /// resource or the string is not available.
        /// </returns>
        public static string GetString(int resourceId)
        {
            return ResourceManager.GetString(s_resourceManager, resourceId);
        }

        /// <summary>
        /// Returns null when the package is missing, the name is unknown, or the stored object is
        /// not an Image.
        /// </summary>
        public static Image GetBitmapByName(string imageName)
        {
            return ResourceManager.GetBitmapByName(s_resourceManager, imageName);
        }

        /// <summary>
        /// Follows the same null rules as GetBitmapByName, except that the stored object must be an
        /// Icon.
        /// </summary>
        public static Icon GetIconByName(string iconName)
        {
            return ResourceManager.GetIconByName(s_resourceManager, iconName);
        }
    }
}
