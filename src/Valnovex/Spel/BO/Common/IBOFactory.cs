/*
 * Opens a business object for an item type on a plant connection. 105's BOFactory implements it;
 * 005's Valnovex.Spel.BO.Factory holds the instance that 105's Factory.Initialize installs.
 */
namespace Valnovex.Spel.BO.Common
{
    public interface IBOFactory
    {
        IBOCommon OpenBO(string itemType, int connectionID);
    }
}
