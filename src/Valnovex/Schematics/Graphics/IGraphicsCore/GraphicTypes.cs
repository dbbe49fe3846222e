/*
 * Graphic kinds valued 0 (SymbolDefinition) to 12 (SmartText); the names after SmartText are
 * aliases adding no values.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum GraphicTypes
    {
        SymbolDefinition,
        Drawing,
        Data,
        Label,
        Connector,
        Symbol,
        Template,
        GraphicEnterpriseSmartText,
        Document,
        POINT,
        Shape,
        Group,
        SmartText,
        GROUP = Group,
        DOCUMENT = Document,
        LABEL = Label,
        RadTemplate = Template,
        x2DMacro = SmartText,
        /// <summary>
        /// Graphic is 0 like SymbolDefinition, and an unset value reads as either name.
        /// </summary>
        Graphic = SymbolDefinition
    }
}
