/*
 * Empty placeholder class with only a parameterless constructor and no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    using Valnovex.RAD2D.Interop.RAD2D;

    /// <summary>
    /// Stub class for SelectSet.
    /// </summary>
    class SelectSetStub
    {
        public SelectSetStub()
        {
        } // SelectSetStub()
    } // class SelectSetStub
} // namespace
