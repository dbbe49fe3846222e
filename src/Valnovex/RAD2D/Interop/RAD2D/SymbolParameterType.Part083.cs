/*
 * Lists the value kinds that SymbolDefinitionParameter.Type reports for a parameter.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    
    
    public enum SymbolParameterType : int {
        
        igParameterTypeString = 0,
        
        igParameterTypeUomValue = 1,
        
        igParameterTypeInvalid = 2,
    }
}
