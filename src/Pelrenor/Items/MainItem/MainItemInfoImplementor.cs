/*
 * Marks an item info as a main item by reporting ImplementorType.MainItem; AddMainItem checks this
 * type to decide whether to swap the implementor of an existing item.
 */
using Pelrenor.Items.MainItem.PlantNavigation;
using Valnovex.BELTEVIK;

namespace Pelrenor.Items.MainItem
{
    public class MainItemInfoImplementor : ItemInfoImplementor
    {
        public override ImplementorType ImplementorType
        {
            get { return ImplementorType.MainItem; }
        }

        public MainItemInfoImplementor()
            : base()
        {
        }
    }
}
