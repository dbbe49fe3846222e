/*
 * Weight units in steps of 16, where 48 equals 16 | 32 but without [Flags] is simply the USER
 * member.
 */
namespace QuareVo
{
    public enum WeightUnits
    {
        eWeightUnitsKG = 16,
        eWeightUnitsLB = 32,
        eWeightUnitsUSER = 48
    }
}
