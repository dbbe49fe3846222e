/*
 * Declares an empty stub class holding only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
	/// <summary>
	/// Empty Group Style class.
	/// </summary>
    class GroupStyleStub
    {
        public GroupStyleStub()
        {
        }
    }
}
