/*
 * Empty placeholder class in the Stubs namespace with a parameterless constructor.
 */
namespace Valnovex.RAD2D
{
    namespace Stubs
    {
        class DimensionStub
        {
            public DimensionStub()
            { }
        }

    }
}
