/*
 * The rows of IBOCommon.Retieve: one ordered dictionary a row, its entries in column order.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Valnovex.Spel.BO.Common
{
    public interface IRetrieveResult : IList<IOrderedDictionary>
    {
        void AddRange(IEnumerable<IOrderedDictionary> collection);
    }
}
