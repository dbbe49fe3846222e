/*
 * Names which connector segment a move affects, with 0 meaning neither.
 */
namespace Valnovex.RAD2D.Components.Connector
{
    using System.Runtime.CompilerServices;

    public enum ConnectorMoveConstant
    {
        igFirstSegment = 1,
        igNotApplicable = 0,
        igSecondSegment = 2
    }
}
