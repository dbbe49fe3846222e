/*
 * Document kinds valued 0 to 2; every later name aliases Drawing or Symbol, so Active, Composite
 * and RAD2DDocument are Drawing.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum GraphicDocumentType
    {
        Drawing,
        Symbol,
        Template,
        RAD2DDocument = Drawing,
        Active = Drawing,
        Composite = Drawing,
        SymbolDefinition = Symbol,
        eSymbolDefinition = Symbol,
        graphicDocTypeSymbolDefinition = Symbol
    }
}
