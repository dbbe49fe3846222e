namespace Valnovex.RAD2D.Stubs
{
    // Prevents the warnings refering to this compilation unit as having no
    // declarations.
    class RadNetTaggedTxtIntStgIOAutoStub
    {
    }
}
