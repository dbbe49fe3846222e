/*
 * Lists reference file scale choices whose explicit values, 0 to 45, are passed to COM and so must
 * stay fixed: 0 is fit to sheet, 1 to 18 are metric, 19 to 33 are English and 34 to 45 are
 * architectural.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	public enum ReferenceFileScaleConstants
	{
		/// <summary>
		/// Zero is taken by fit to sheet, so a default-initialized field of this enum type reads as
		/// igRefFileScaleFitToSheet.
		/// </summary>
		igRefFileScaleFitToSheet = 0,
		igRefFileScaleMetric50To1 = 1,
		igRefFileScaleMetric20To1 = 2,
		igRefFileScaleMetric10To1 = 3,
		igRefFileScaleMetric5To1 = 4,
		igRefFileScaleMetric2To1 = 5,
		igRefFileScaleMetric1To1 = 6,
		igRefFileScaleMetric1To2 = 7,
		igRefFileScaleMetric1To5 = 8,
		igRefFileScaleMetric1To10 = 9,
		igRefFileScaleMetric1To20 = 10,
		igRefFileScaleMetric1To50 = 11,
		igRefFileScaleMetric1To100 = 12,
		igRefFileScaleMetric1To200 = 13,
		igRefFileScaleMetric1To500 = 14,
		igRefFileScaleMetric1To1000 = 15,
		igRefFileScaleMetric1To2000 = 16,
		igRefFileScaleMetric1To5000 = 17,
		igRefFileScaleMetric1To10000 = 18,
		/// <summary>
		/// English values start at 19, right after the last metric value, 18.
		/// </summary>
		igRefFileScaleEng40To1 = 19,
		igRefFileScaleEng20To1 = 20,
		igRefFileScaleEng10To1 = 21,
		igRefFileScaleEng8To1 = 22,
		igRefFileScaleEng4To1 = 23,
		igRefFileScaleEng2To1 = 24,
		igRefFileScaleEng1To1 = 25,
		igRefFileScaleEng1To2 = 26,
		igRefFileScaleEng1To4 = 27,
		igRefFileScaleEng1To8 = 28,
		igRefFileScaleEng1To10 = 29,
		igRefFileScaleEng1To20 = 30,
		igRefFileScaleEng1To40 = 31,
		igRefFileScaleEng1To80 = 32,
		igRefFileScaleEng1To100 = 33,
		/// <summary>
		/// Architectural values begin at 34 and end the list at 45.
		/// </summary>
		igRefFileScaleArch_1_64thInTo1Ft = 34,
		igRefFileScaleArch_3_32ndsInTo1Ft = 35,
		igRefFileScaleArch_1_8thInTo1Ft = 36,
		igRefFileScaleArch_3_16thsInTo1Ft = 37,
		igRefFileScaleArch_1_4thInTo1Ft = 38,
		igRefFileScaleArch_3_8thsInTo1Ft = 39,
		igRefFileScaleArch_1_HalfInTo1Ft = 40,
		igRefFileScaleArch_3_4thsInTo1Ft = 41,
		igRefFileScaleArch_1InTo1Ft = 42,
		igRefFileScaleArch_3_HalvesInTo1Ft = 43,
		igRefFileScaleArch_2InTo1Ft = 44,
		igRefFileScaleArch_3InTo1Ft = 45
	}
}
