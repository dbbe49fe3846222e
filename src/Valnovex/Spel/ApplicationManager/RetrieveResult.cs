/*
 * A plain list of ordered dictionaries, one per row, exposed as IRetrieveResult; its explicit
 * AddRange forwards to List.AddRange.
 */
using System.Collections.Specialized;
using Valnovex.Spel.BO.Common;

namespace Valnovex.Spel.ApplicationManager
{
    class RetrieveResult : System.Collections.Generic.List<IOrderedDictionary>, IRetrieveResult
    {
        public RetrieveResult()
        {
        }

        void IRetrieveResult.AddRange(System.Collections.Generic.IEnumerable<IOrderedDictionary> collection)
        {
            AddRange(collection);
        }
    }
}
