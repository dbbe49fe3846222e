/*
 * Serves command texts from their own resource package, which is opened once when the class is
 * first used. Every lookup goes through the shared ResourceManager helper, which returns the
 * numeric id as text when nothing is found.
 */
namespace Valnovex.Schematics.Graphics.Localization
{
    /// <summary>
    /// Provides access to the UI strings stored in the resource.
    /// </summary>
    public static class CommandResourceManager
    {
        /// <summary>
        /// The .resx file which holds the localized strings.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceManager;

        /// <summary>
        /// Initializes static members of the <see cref="CommandResourceManager"/> class.
        /// </summary>
        static CommandResourceManager()
        {
            // Stays null when the package assembly cannot be found, and the class still works:
            // every lookup then returns its id as text.
            s_resourceManager = ResourceManager.InitResourceManager(LocalizedResource.COMMANDS_RESOURCE);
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
            // The lookup uses the culture that is current at call time, not the one current when
            // the package was opened.
            return ResourceManager.GetString(s_resourceManager, resourceId);
        }
    }
}
