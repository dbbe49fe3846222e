/*
 * Declares an empty placeholder class that has only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class GroupsStub
    {
        public GroupsStub() { }
    }        
}    
