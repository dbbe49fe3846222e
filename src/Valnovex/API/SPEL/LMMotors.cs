/*
 * Motor collection whose items are built as LMMotor; Collect asks the data source for the Motor
 * type.
 */
using Valnovex.BELTEVIK;
using Valnovex.Spel;

namespace Valnovex.API.SPEL
{
    public sealed class LMMotors : LMAItems
    {
        internal LMMotors(LMADataSourceBase p_DS, ISPItems p_Items, string p_TypeName)
            : base(p_DS, p_Items, p_TypeName)
        {

        }

        private LMMotors()
            : base()
        {

        }

        public static LMMotors Collect(LMADataSource ds)
        {
            // The as-cast gives null if the data source returns a collection that is not LMMotors.
            LMMotors lmas = Collect(ds, SPELCommon.SpelItemTypes.Motor) as LMMotors;
            return lmas;
        }

        protected override LMAItemBase CreateConcreteItem(ISPItem item)
        {
            return new LMMotor(item);
        }
    }
}
