/*
 * Integer codes for angle, area and distance readout units, as set by the COM type library. The
 * numbers are neither contiguous nor grouped by kind, so only the exact values matter when they
 * are passed across. Hex and decimal literals are mixed, but the values are the same either way.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System.Runtime.InteropServices;

    public enum ReadoutUnitConstants
    {
        igunitAngleDegree = 0x4e,
        igunitAngleDegreeMinuteSecond = 0x806,
        igunitAngleDegreeMinuteSecondSymbol = 0x807,
        igunitAngleDegreeSymbol = 0x165,
        igunitAngleGradian = 0x51,
        igunitAngleMinute = 0x4f,
        igunitAngleMinuteSymbol = 0x166,
        igunitAngleRadian = 0x4d,
        /// <summary>
        /// Decimal 80 is 0x50, which sits between the minute (0x4f) and gradian (0x51) codes.
        /// </summary>
        igunitAngleSecond = 80,
        igunitAngleSecondSymbol = 0x167,
        igunitAreaAcre = 0x84,
        /// <summary>
        /// Hidden alias (TypeLibVar 64) sharing 0x84 with igunitAreaAcre. Because both names carry
        /// one value, Enum.ToString or Enum.GetName on 0x84 may return either name.
        /// </summary>
        [TypeLibVar((short)64)]
        igunitAreaSquareAcre = 0x84,
        igunitAreaSquareCentimeter = 0x7e,
        igunitAreaSquareFoot = 0x81,
        igunitAreaSquareInch = 0x80,
        igunitAreaSquareKilometer = 0x7f,
        igunitAreaSquareMeter = 0x7c,
        igunitAreaSquareMile = 0x83,
        igunitAreaSquareMillimeter = 0x7d,
        igunitAreaSquareYard = 130,
        /// <summary>
        /// Another hidden alias, equal to igunitDistanceChain at 0x4a, with the same name
        /// ambiguity.
        /// </summary>
        [TypeLibVar((short)64)]
        igunitChain = 0x4a,
        igunitDistanceCentimeter = 0x3e,
        igunitDistanceChain = 0x4a,
        igunitDistanceFeetInches = 0x801,
        igunitDistanceFeetInchesSymbols = 0x802,
        igunitDistanceFoot = 0x41,
        igunitDistanceFootSymbol = 360,
        igunitDistanceFurlong = 0x4c,
        igunitDistanceHundredth = 0x45,
        igunitDistanceInch = 0x40,
        igunitDistanceInchSymbol = 0x169,
        igunitDistanceKilometer = 0x3f,
        igunitDistanceMeter = 0x3b,
        igunitDistanceMile = 0x43,
        igunitDistanceMillimeter = 0x3d,
        igunitDistanceNanometer = 0x3c,
        igunitDistancePole = 0x48,
        igunitDistanceRod = 0x47,
        igunitDistanceTenth = 0x44,
        igunitDistanceThousandth = 70,
        igunitDistanceYard = 0x42,
        igunitNotSet = 0x159
    }
}
