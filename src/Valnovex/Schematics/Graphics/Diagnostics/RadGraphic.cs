/*
 * Describes a graphic node for XML serialization and supplies recursive LINQ join helpers that
 * turn a flat list of parent/child records into a tree. RadGraphic wraps a late-bound entity whose
 * name is read on demand. It holds coordinates, a layer and nested child nodes, which
 * XmlSerializer writes as repeated RadGraphic elements. The RecursiveJoin overloads all lead to
 * one core method, which indexes the elements by key, picks the roots and builds each node's
 * children lazily through a recursive selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
namespace Valnovex.Schematics.Graphics.Diagnostics
{
    [Serializable]
    public class RadGraphic
    {
        #region Construtctor
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the tree;
        /// InternalRADEntity stays unset after deserialization, so Name then reads as empty.
        /// </summary>
        public RadGraphic()
        {
        }
        #endregion Construtctor

        #region Internal
        /// <summary>
        /// Late-bound through dynamic, so member lookups happen at run time and fail with an
        /// exception rather than at compile time; being internal, XmlSerializer skips it and only
        /// values read from it reach the XML.
        /// </summary>
        internal dynamic InternalRADEntity { get; set; }
        #endregion Internal

        #region Public Properties
        [XmlAttribute("Name")]
        public string Name
        { get
            {
                // Tries a Name method taking false first, then a Name property; any failure in
                // either, including a null entity, is swallowed and leaves the empty string.
                // Example: an entity exposing only a Name property fails the first call and
                // returns that property's value from the second.
                string name = string.Empty;
                try
                {
                    name = InternalRADEntity.Name(false);
                }
                catch
                {
                    try
                    {
                        name = InternalRADEntity.Name;
                    }
                    catch {}
                }
                return name;
            }
            // XmlSerializer only writes public properties that have a setter, so this empty setter
            // keeps Name in the output; a Name read back from XML is dropped.
            set
            {
                ;
            }
        }

        /// <summary>
        /// Children are written as RadGraphic elements directly inside the parent, with no wrapping
        /// element; a null list writes none.
        /// </summary>
        [XmlElement("RadGraphic")]
        public List<RadGraphic> Childs{ get; set; }

        [XmlAttribute("OriginX")]
        public double OriginX { get; set; }

        [XmlAttribute("OriginY")]
        public double OriginY { get; set; }

        [XmlAttribute("Layer")]
        public String Layer { get; set; }



        #endregion Public Properties
    }

    /// <summary>  
    /// Provides extension methods for recursive LINQ joins.  
    /// </summary>  
    /// <remarks>  
    /// http://web.archive.org/web/20110724151600/http://code.logos.com/blog/2011/07/recursive_lin.html  
    /// </remarks>  
    public static class RecursiveJoinExtensions  
    {  
        /// <summary>
        /// Overloads without a comparer use Comparer&lt;TKey&gt;.Default, so TKey must be
        /// comparable by it; every overload ends in the core method whose selector takes an
        /// element, two ints and the children.
        /// </summary>
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, IEnumerable<TResult>, TResult> resultSelector)  
        {  
            return source.RecursiveJoin(  
                parentKeySelector: parentKeySelector,  
                childKeySelector: childKeySelector,  
                resultSelector: resultSelector,  
                comparer: Comparer<TKey>.Default);  
        }  
  
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, int, IEnumerable<TResult>, TResult> resultSelector)  
        {  
            return source.RecursiveJoin(  
                parentKeySelector: parentKeySelector,  
                childKeySelector: childKeySelector,  
                resultSelector: (TSource element, int index, int depth, IEnumerable<TResult> children) => resultSelector(element, index, children));  
        }  
  
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, IEnumerable<TResult>, TResult> resultSelector,  
            IComparer<TKey> comparer)  
        {  
            return source.RecursiveJoin(  
                parentKeySelector: parentKeySelector,  
                childKeySelector: childKeySelector,  
                resultSelector: (TSource element, int depth, int index, IEnumerable<TResult> children) => resultSelector(element, children),  
                comparer: comparer);  
        }  
  
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, int, IEnumerable<TResult>, TResult> resultSelector,  
            IComparer<TKey> comparer)  
        {  
            return source.RecursiveJoin(  
                parentKeySelector: parentKeySelector,  
                childKeySelector: childKeySelector,  
                resultSelector: (TSource element, int index, int depth, IEnumerable<TResult> children) => resultSelector(element, index, children),  
                comparer: comparer);  
        }  
  
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, int, int, IEnumerable<TResult>, TResult> resultSelector)  
        {  
            return source.RecursiveJoin(  
                parentKeySelector: parentKeySelector,  
                childKeySelector: childKeySelector,  
                resultSelector: resultSelector,  
                comparer: Comparer<TKey>.Default);  
        }  
  
        public static IEnumerable<TResult> RecursiveJoin<TSource, TKey, TResult>(  
            this IEnumerable<TSource> source,  
            Func<TSource, TKey> parentKeySelector,  
            Func<TSource, TKey> childKeySelector,  
            Func<TSource, int, int, IEnumerable<TResult>, TResult> resultSelector,  
            IComparer<TKey> comparer)  
        {  
            // The source is copied once because it is enumerated twice, to build the maps and to
            // pick the roots; the copy also fixes the order that positions are counted in.
            source = new LinkedList<TSource>(source);  
            // Track the parent-child relationship for each element.  
            var parents = new SortedDictionary<TKey, TSource>(comparer);  
            var children = new SortedDictionary<TKey, LinkedList<TSource>>(comparer);  
            // parentKeySelector gives an element's own key and childKeySelector the key of its
            // parent. Example: A(own 1, parent 0), B(own 2, parent 1), C(own 3, parent 1) give
            // parents {1:A, 2:B, 3:C} and children {0:[A], 1:[B, C]}; a repeated own key keeps the
            // last element, and SortedDictionary rejects null keys.
            foreach (TSource element in source)  
            {  
                parents[parentKeySelector(element)] = element;  
                TKey childKey = childKeySelector(element);  
                LinkedList<TSource> elements;  
                if (!children.TryGetValue(childKey, out elements))  
                {  
                    children[childKey] = elements = new LinkedList<TSource>();  
                }  
                elements.AddLast(element);  
            }  
  
            Func<TSource, int, IEnumerable<TResult>> childSelector = null;  
            // Looks up the elements whose parent key equals this element's own key and maps them
            // in source order, passing each its position among siblings and its depth, and
            // recursing one level deeper for their children; nothing runs until the result is
            // enumerated.
            childSelector = (parent, depth) =>  
            {  
                LinkedList<TSource> elements;  
                return children.TryGetValue(parentKeySelector(parent), out elements) ?  
                    elements.Select((child, index) => resultSelector(child, index, depth, childSelector(child, depth + 1))) :  
                    Enumerable.Empty<TResult>();  
            };  
  
            // Select only the elements with which no other element is associated.  
            return source.Where(element => !parents.ContainsKey(childKeySelector(element))).Select(  
                (element, index) => resultSelector(element, index, 0, childSelector(element, 1)));  
        }  
    }  
}
