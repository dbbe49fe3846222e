namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum SymbolDefinitionType
    {
        SymbolDefinitionTypeConnector,
        SymbolDefinitionTypePiping,
        ConnectorDefinition,
        Instrument,
        StartPointLess,
        Linear,
        SymbolDefinition,
        Label,
        Symbol,
        CompoundSymbol,
        SimpleGraphic,
        BasicCompositeGraphic,
        Connector,
        LabelDefinition = Label,
        // A symbol file's plain symbol (an equipment item's, placed with one click) is read under these names too.
        SymbolDefinitionTypeEquipment = Symbol,
        NonSketching = Symbol
    }
}
