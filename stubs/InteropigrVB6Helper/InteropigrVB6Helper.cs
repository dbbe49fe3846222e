/*
 * Stand-in for the host's VB6 helper type library (InteropigrVB6Helper): HelperClass hands out a new,
 * empty VBA.Collection (the VBA stand-in in stubs/VBA) for .NET code to fill and pass to VB6 code.
 */
namespace InteropigrVB6Helper
{
    public class HelperClass
    {
        public VBA.Collection GetEmptyCollection()
        {
            return new VBA.Collection();
        }
    }
}
