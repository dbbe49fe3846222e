/*
 * Holds an ordered list of validation rules with the same find, count, copy, add, clear, remove
 * and index operations as the parameter collection, logging and rethrowing any exception caught in
 * a try block. Unlike that collection it adds and removes without checks, so null entries and
 * repeated rules are kept, and it does not implement enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// The BaseRuleCollection Class.
    /// Encapsulates a collection of BaseActionRule objects.
    /// Provides methods to manipulate the internal stored 
    /// collection of rules.
    /// </summary>
    [CLSCompliant(true)]
    public class BaseActionRuleCollection
    {
        /// <summary>
        /// Backing list in insertion order; it may contain null and duplicate rules because Add
        /// does not filter.
        /// </summary>
        private List<IBaseActionRule> privateParamCollection;

        /// <summary>
        /// The BaseActionRuleCollection class constructor.
        /// You can access and use an instance of this class directly.
        /// </summary>
        public BaseActionRuleCollection()
        {
            privateParamCollection = new List<IBaseActionRule>();
        }

        public IBaseActionRule Find(Predicate<IBaseActionRule> match)
        {
            try
            {
                // First rule the predicate accepts, or null when none matches; a null predicate
                // throws ArgumentNullException, which is logged and then rethrown.
                return this.privateParamCollection.Find(match);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public int FindIndex(Predicate<IBaseActionRule> match)
        {
            try
            {
                // Returns -1 when no rule matches.
                return this.privateParamCollection.FindIndex(match);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Convert the collection to a array of IBaseActionRule objects.
        /// </summary>
        /// <returns>Array of BaseActionRule objects.</returns>
        public IBaseActionRule[] getRuleCollection()
        {
            try
            {
                // Returns a fresh array copy, so later changes to the collection do not show in
                // it.
                return privateParamCollection.ToArray();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Retrieve the current count of existing BaseActionRule objects
        /// that are encapsulated in the collection.
        /// </summary>
        /// <returns>Count of BaseActionRule objects.</returns>
        public Int32 Count
        {
            get
            {
                return privateParamCollection.Count;

            }
        }

        /// <summary>
        /// Add a BaseActionRule object to the collection.
        /// </summary>
        /// <param name="aParam">BaseActionRule object.</param>
        public void Add(IBaseActionRule aParam)
        {
            try
            {
                // No null or duplicate check: adding rule r twice gives Count 2, and Remove(r)
                // then takes out only the first.
                privateParamCollection.Add(aParam);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
            
        }


        /// <summary>
        /// Remove all exiting BaseActionRule objects from the collection.
        /// </summary>
        public void Clear()
        {
            try
            {
                privateParamCollection.Clear();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Remove a specific BaseActionRule object from the collection.
        /// </summary>
        /// <param name="aParam">BaseActionRule object to remove.</param>
        public void Remove(IBaseActionRule aParam)
        {
            try
            {
                // List.Remove takes out the first equal entry and returns false without error when
                // the rule is absent; that result is discarded.
                privateParamCollection.Remove(aParam);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Retrieve a specific BaseActionRule object from the list.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>BaseActionRule object.</returns>
        public IBaseActionRule this[int index]
        {
            get
            {
                // Out-of-range indexes rely on List throwing ArgumentOutOfRangeException, which is
                // not logged because the getter has no try block.
                return privateParamCollection[index];
            }
        }
    }
}
