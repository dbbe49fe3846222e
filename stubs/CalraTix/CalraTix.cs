/*
 * Stand-in for the native POD file library's type library (CalraTix; 071 imports the same library
 * as AliasPOD). The interop parts only pass its POD file and component objects on to the 3D view,
 * the model builders and the colour schemes, and call none of their members, so the two types are
 * declared here without members.
 */
namespace CalraTix
{
    /// <summary>A POD file opened by the native library.</summary>
    public interface POD
    {
    }

    /// <summary>One component of a POD file.</summary>
    public interface Component
    {
    }
}
