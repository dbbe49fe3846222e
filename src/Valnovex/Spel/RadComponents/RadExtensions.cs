/*
 * Searches RAD COM collections for the first element whose name matches while ignoring case. Every
 * element it passes over is released, and the match it returns is left unreleased for the caller.
 * The DrawingObjects and AttributeSet overloads hand the search to a late-bound generic method
 * that reads each item's Name, then release the collection itself, so callers must not use that
 * collection afterward. The AttributeSets overload compares SetName instead and leaves its
 * collection to the caller.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Attribute = Valnovex.RAD2D.Interop.RAD2D.Attribute;

namespace Valnovex.Spel.RadComponents
{
    public static class RadExtensions
    {
        /// <summary>
        /// Finds DrawingObject by name
        /// </summary>
        /// <param name="items">RAD DrawingObjects collection</param>
        /// <param name="name">Name of object</param>
        /// <returns>Returns same object</returns>
        public static object Find(this DrawingObjects items, string name)
        {
            // The generic search checks name before collection. A null name therefore throws even
            // when items is also null, and on either throw items is never released.
            object result = Find<DrawingObjects>(items, name);
            Marshal.ReleaseComObject(items);
            return result;
        }

        /// <summary>
        /// Finds Attribute by name in AttributeSet
        /// </summary>
        /// <param name="items">RAD Attribute set</param>
        /// <param name="name">Name of attribute</param>
        /// <returns>Returns same attribute</returns>
        public static Attribute Find(this AttributeSet items, string name)
        {
            // The dynamic result is converted to Attribute at run time when it is assigned.
            Attribute result = Find<AttributeSet>(items, name);
            Marshal.ReleaseComObject(items);
            return result;
        }

        /// <summary>
        /// Finds AttributeSet by name in Attribute sets
        /// </summary>
        /// <param name="collection">RAD AttributeSets collection</param>
        /// <param name="name">Name of attribute set</param>
        /// <returns>Returns same attribute set</returns>
        public static AttributeSet Find(this AttributeSets collection, string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (AttributeSet set in collection)
            {
                // Both names are lowercased before comparing, so "Title" matches "TITLE".
                if (set.SetName.ToLower() == name.ToLower())
                {
                    return set;
                }

                // Only skipped sets reach this release, because a matching set returns above it.
                Marshal.ReleaseComObject(set);
            }

            // Reached on an empty collection or when no name matches.
            return null;
        }

        /// <summary>
        /// Finds COM object by name
        /// </summary>
        /// <typeparam name="T">COM Object type</typeparam>
        /// <param name="collection">Collection of COM objects</param>
        /// <param name="name">Name of object</param>
        /// <returns>Returns same object</returns>
        private static dynamic Find<T>(T collection, string name) where T : class, IEnumerable
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (dynamic item in collection)
            {
                if (((string)item.Name).ToLower() == name.ToLower())
                {
                    return item;
                }

                Marshal.ReleaseComObject((dynamic)item);
            }

            return null;
        }
    }
}
