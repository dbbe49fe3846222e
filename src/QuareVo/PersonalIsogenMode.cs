/*
 * Three modes with implicit values 0, 1 and 2, so the default is DEMO and reordering the members
 * changes their numbers.
 */
namespace QuareVo
{
    public enum PersonalIsogenMode
    {
        ePersonalIsogenModeDEMO,
        ePersonalIsogenModeFULL,
        ePersonalIsogenModeLIMITED
    }
}
