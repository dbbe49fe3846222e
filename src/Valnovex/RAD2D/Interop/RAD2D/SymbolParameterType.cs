/*
 * Kinds of symbol parameter value, as integers passed through COM.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum SymbolParameterType : int
    {
        igParameterTypeString = 0,
        igParameterTypeUomValue = 1,
        igParameterTypeInvalid = 2,
    }
}
