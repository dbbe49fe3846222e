/*
 * Empty placeholder class with no state and no behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class SmartMouseStub
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SmartMouseStub()
        {

        }
    }
}
