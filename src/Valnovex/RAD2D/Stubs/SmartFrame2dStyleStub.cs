/*
 * Empty placeholder class whose only job is to let the project build.
 */
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Initial stub created to enable build .net project
    /// </summary>
    class SmartFrame2dStyleStub
    {
        public SmartFrame2dStyleStub()
        { }
    }
}
