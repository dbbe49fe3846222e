/*
 * Numbers unit options 0 to 4; kilograms and pounds reuse values 1 and 2.
 */
namespace IxviRen
{
	public enum eWorkingUnitsType
	{
		eWUTDefault=0,
		eWUTMillimetres=eWUTDefault+1,
		eWUTMetres=eWUTMillimetres+1,
		eWUTFeet=eWUTMetres+1,
		eWUTInches=eWUTFeet+1,
		eWUTKilograms=eWUTMillimetres,
		eWUTPounds=eWUTKilograms+1
	}
}
