using System.Collections.ObjectModel;

namespace SpelUtilities.Collections.Generic
{
    /// <summary>
    /// Kolekcja par klucz-wartość.
    /// </summary>
    /// <typeparam name="tKey">Typ klucza.</typeparam>
    /// <typeparam name="tValue">Typ wartości.</typeparam>
    public class PairCollection<tKey, tValue>: Collection<Pair<tKey, tValue>>
    {
        /// <summary>
        /// Inicjalizuje instancję klasy <see cref="PairCollection{tKey, tValue}"/>.
        /// </summary>
        public PairCollection()
        {
        }
    }
}
