/*
 * Adds an Each extension that runs an action on every element of a sequence in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace SpelUtilities
{
    public static class CustomEnmerableExtensions
    {
        /// <summary>
        /// Metoda rozszerzająca np wyrażanie wszelkich list
        /// </summary>
        /// <typeparam name="T">Typ elementy w kolekcji</typeparam>
        /// <param name="list">Kolekcja (a zatem argument metody to teraz: zwykle obiekt "foo").</param>
        /// <param name="action">Wyrażenie opisujące operację. Np: somePerson =&gt; Console.WriteLine(somePerson);</param>
        public static void Each<T>(this IEnumerable<T> list, Action<T> action)
        {
            // A null list throws on enumeration; a null action throws only once the sequence
            // yields an element.
            foreach (var item in list)
            {
                action.Invoke(item);
            }
        }
    }
}
