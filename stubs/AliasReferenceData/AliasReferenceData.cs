/*
 * Stand-in for the AliasReferenceData type library (the reference-data catalogue database of the
 * piping reference data), declared as 070's converter names it: the Database interface its
 * M3Database property carries. Nothing in the tree calls its members.
 */
namespace AliasReferenceData
{
    public interface Database
    {
    }
}
