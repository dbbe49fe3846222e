/*
 * Declares an empty internal placeholder class whose only member is a parameterless constructor
 * that does nothing.
 */
using System.Linq;
using System.Runtime.InteropServices;


namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// To simulate an iEnumerator, the return from the getEnumerator needs to have 
    /// MoveNext() and Current.
    /// In our case, the return type will be RADDataobjectFiles.  To avoid circular 
    /// dependency RADDataObjectFiles.cs is added to the build.
    /// </summary>
    internal class RADDataObjectFilesStub
    { 
        public RADDataObjectFilesStub()
        {
            // required declaration for build purposes
        }
    }
}
