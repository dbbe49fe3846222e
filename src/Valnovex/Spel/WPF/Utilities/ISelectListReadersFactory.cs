/*
 * Hands out a select-list reader for a given item type name.
 */
namespace Valnovex.Spel.WPF.Utilities
{
    public interface ISelectListReadersFactory
    {
        ISelectListReader GetReader(string itemTypeName);
    }
}
