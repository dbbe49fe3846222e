/*
 * Lists the drawing element kinds to convert and the fixed integer codes of the target graphic
 * object types.
 */
namespace SpelDrawingConverter
{
    internal enum DrawingType
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declared order.
        /// </summary>
        Line,
        Rectangle,
        Symbol
    }

    internal enum RadObjectTypes
    {
        Group = -637360432, //オブジェクトタイプに対応するObjectIDを割り当てる
        SmartFrame2d = 1532309040,
        Connector = -773244111,
        SmartLabel = -694205729,
        TextBox = 2004510816,
    }

}
