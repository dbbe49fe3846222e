/*
 * Kinds of 2D graphic, valued 0 (Callout) to 23 (OA2DShape), so an unset value reads as Callout,
 * not None or Invalid.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum Graphic2DType
    {
        Callout,
        Label,
        Primitive,
        RadSheet,
        RadSymbol,
        Invalid,
        Group,
        Symbol,
        None,
        GRAPHIC2DTYPE_COMPLEXSTRING,
        SmartText,
        Symbol3D,
        Connector,
        Graphic2DType_3d,
        SymbolBase,
        Shape,
        Text,
        TextNode,
        GraphicalGroup,
        Page,
        Route,
        Graphic2DGroup,
        External,
        OA2DShape,
        /// <summary>
        /// Aliases add no values: TextBox, PlainText and OA2DSmartText all equal SmartText (10), so
        /// a switch may list only one of them.
        /// </summary>
        graphic2dTypeSymbol = Symbol,
        graphic2dTypeConnector = Connector,
        source_group = Group,
        RADGraphic2D = Page,
        TextBox = SmartText,
        PlainText = SmartText,
        OA2DLabel = Label,
        OA2DSmartText = SmartText,
        ECONNECTOR = Connector
    }
}
