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
		/// <summary>
		/// The names 106's style bar uses, from another version of this list: distances at the
		/// numbers 106's comments give, the others at the unit of that name here, or a number of
		/// their own (133 to 135) where this list has no such unit.
		/// </summary>
		jControls_ReadoutUnitNull = 345,
		jControls_ReadoutUnitDist1DecMil = 59,
		jControls_ReadoutUnitDist1DecNanometer = 60,
		jControls_ReadoutUnitDist1DecMicroInch = 61,
		jControls_ReadoutUnitDist1DecKilometer = 62,
		jControls_ReadoutUnitDist1DecCentimeter = 63,
		jControls_ReadoutUnitDist1DecInchX1 = 64,
		jControls_ReadoutUnitDist1DecFootX1 = 65,
		jControls_ReadoutUnitDist1DecRod = 66,
		jControls_ReadoutUnitDist1DecMillimeter = 67,
		jControls_ReadoutUnitDist1DecMeter = 68,
		jControls_ReadoutUnitDist1DecDecimeter = 69,
		jControls_ReadoutUnitDist1DecKilofoot = 70,
		jControls_ReadoutUnitDist1DecPoint = 71,
		jControls_ReadoutUnitDist1DecLink = 72,
		jControls_ReadoutUnitDist1DecMile = 74,
		jControls_ReadoutUnitDist1DecMicrometer = 76,
		jControls_ReadoutUnitDist1DecFootX16 = 360,
		jControls_ReadoutUnitDist1DecInchX16 = 361,
		jControls_ReadoutUnitDist1DecFootUSArchitectural = 2049,
		jControls_ReadoutUnitDist1DecFootUSSurvey = 2050,
		jControls_ReadoutUnitAngle1DecRadian = 77,
		jControls_ReadoutUnitAngle1DecDegree = 78,
		jControls_ReadoutUnitAngle1DecMinute = 79,
		jControls_ReadoutUnitAngle1DecSecond = 80,
		jControls_ReadoutUnitAngle1DecGrade = 81,
		jControls_ReadoutUnitAngle1DecDMS = 2054,
		jControls_ReadoutUnitAngle2DecDegree = 357,
		jControls_ReadoutUnitAngle2DecMinute = 358,
		jControls_ReadoutUnitAngle2DecSecond = 359,
		jControls_ReadoutUnitAngle2DecDMS = 2055,
		jControls_ReadoutUnitArea1DecMeter = 124,
		jControls_ReadoutUnitArea1DecCentimeter = 126,
		jControls_ReadoutUnitArea1DecKilometer = 127,
		jControls_ReadoutUnitArea1DecSquareInch = 128,
		jControls_ReadoutUnitArea1DecSquareFootUSSurvey = 129,
		jControls_ReadoutUnitArea1DecMile = 131,
		jControls_ReadoutUnitArea1DecDecimeter = 133,
		jControls_ReadoutUnitArea1DecMicrometer = 134,
		jControls_ReadoutUnitArea2DecCentimeter = 135,
		// Units 110's style editor hands to its unit controls; the numbers of Valnovex.RAD2D.ReadoutUnitConstants.
		igDistanceMicron = 3001,
		igDistancePicometer = 3003,
		igAngleNatoMil = 3016,
		igAngleSoviet = 3017,
		igAngleSwedish = 3018,
	}
}
