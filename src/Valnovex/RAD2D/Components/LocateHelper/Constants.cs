/*
 * Holds one compile-time limit, visible only inside this assembly.
 */
namespace Valnovex.RAD2D.Components.LocateHelper
{
    internal static class Constants
    {
        /// <summary>
        /// As a const, callers embed this value when they are compiled.
        /// </summary>
        public const short MaxLevels = 21;
    }
}
