/*
 * Numbers the concrete units that a value can be read out in, grouped into distance, angle and
 * area. It also has a not-set marker, symbol variants, and compound feet-inch and
 * degree-minute-second forms. Because the values are explicit, renumbering any member changes what
 * a stored or exchanged number means.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public enum JControls_ReadoutUnitConstants
	{
		igunitDistanceMeter = 59,
		igunitDistanceNanometer = 60,
		igunitDistanceMillimeter = 61,
		igunitDistanceCentimeter = 62,
		igunitDistanceKilometer = 63,
		igunitDistanceInch = 64,
		igunitDistanceFoot = 65,
		igunitDistanceYard = 66,
		igunitDistanceMile = 67,
		igunitDistanceTenth = 68,
		igunitDistanceHundredth = 69,
		igunitDistanceThousandth = 70,
		igunitDistanceRod = 71,
		igunitDistancePole = 72,
		igunitDistanceChain = 74,
		/// <summary>
		/// igunitChain is a second name for 74, and igunitAreaAcre is a second name for 132. Each
		/// pair is indistinguishable at run time and cannot both appear as case labels in one
		/// switch.
		/// </summary>
		igunitChain = 74,
		igunitDistanceFurlong = 76,
		igunitAngleRadian = 77,
		igunitAngleDegree = 78,
		igunitAngleMinute = 79,
		igunitAngleSecond = 80,
		igunitAngleGradian = 81,
		igunitAreaSquareMeter = 124,
		igunitAreaSquareMillimeter = 125,
		igunitAreaSquareCentimeter = 126,
		igunitAreaSquareKilometer = 127,
		igunitAreaSquareInch = 128,
		igunitAreaSquareFoot = 129,
		igunitAreaSquareYard = 130,
		igunitAreaSquareMile = 131,
		igunitAreaSquareAcre = 132,
		igunitAreaAcre = 132,
		igunitNotSet = 345,
		igunitAngleDegreeSymbol = 357,
		igunitAngleMinuteSymbol = 358,
		igunitAngleSecondSymbol = 359,
		igunitDistanceFootSymbol = 360,
		igunitDistanceInchSymbol = 361,
		/// <summary>
		/// The compound forms start at 2049, well above the single-unit values, which end at 361.
		/// </summary>
		igunitDistanceFeetInches = 2049,
		igunitDistanceFeetInchesSymbols = 2050,
		igunitAngleDegreeMinuteSecond = 2054,
		igunitAngleDegreeMinuteSecondSymbol = 2055,
	}
}
