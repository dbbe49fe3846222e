namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum SymbolDefinitionType
    {
        SymbolDefinitionTypeConnector,
        SymbolDefinitionTypeEquipment,
        SymbolDefinitionTypePiping,
        ConnectorDefinition,
        Instrument,
        StartPointLess,
        Linear,
        NonSketching,
        SymbolDefinition,
        Label,
        Symbol,
        CompoundSymbol,
        SimpleGraphic,
        BasicCompositeGraphic,
        Connector,
        LabelDefinition = Label
    }
}
