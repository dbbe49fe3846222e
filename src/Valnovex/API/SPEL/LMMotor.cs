/*
 * Motor item wrapper, created by LMADataSource for the Motor type; all behaviour comes from
 * LMAItem.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
    public sealed class LMMotor : LMAItem
    {
        public LMMotor(ISPItem item)
            : base(item)
        {

        }
    }
}
