/*
 * Wraps a private List of actions behind the IBaseActionCollection interface, adding exception
 * logging. Every operation forwards to the list and logs and rethrows any exception, so callers
 * still see the original failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Class to hold the BaseAction Collection.
    /// </summary>
    [System.CLSCompliant(true)]
    public class BaseActionCollection : IBaseActionCollection
    {
        /// <summary>
        /// A collection of actions.
        /// </summary>
        private List<IBaseAction> privateActionCollection;

        /// <summary>
        /// Constructor method for the collection.
        /// </summary>
        public BaseActionCollection()
        {
            // The list is created once and is never replaced, so Count and the indexer never see a
            // null list.
            privateActionCollection = new List<IBaseAction>();
        }

        /// <summary>
        /// Finds the BaseAction by the predicate.
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public IBaseAction Find(Predicate<IBaseAction> match)
        {
            try
            {
                // Returns the first action matching the predicate, or null when none does.
                return privateActionCollection.Find(match);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Finds the index of Base Action.
        /// </summary>
        /// <param name="match">Matching base action.</param>
        /// <returns>Base action.</returns>
        public int FindIndex(Predicate<IBaseAction> match)
        {
            try
            {
                // Returns -1 when no action matches.
                return privateActionCollection.FindIndex(match);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }        

        /// <summary>
        /// Gets the collection of actions.
        /// </summary>
        /// <returns>A collection of actions.</returns>
        public IBaseAction[] getActionCollection()
        {
            try
            {
                // Returns a copy, so callers can iterate it while actions are added to or removed
                // from the collection.
                return privateActionCollection.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating the number of items contained in the collection.
        /// </summary>
        public int Count
        {
            get { return privateActionCollection.Count; }
        }

        /// <summary>
        /// Adds an action to the collection.
        /// </summary>
        /// <param name="aParam">Action to be added.</param>
        public void Add(IBaseAction aParam)
        {
            try
            {
                // No duplicate check is made, so the same action can be added twice.
                privateActionCollection.Add(aParam);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        public void Clear()
        {
            try
            {
                privateActionCollection.Clear();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Removes an action from the collection.
        /// </summary>
        /// <param name="aParam">Action to remove.</param>
        public void Remove(IBaseAction aParam)
        {
            try
            {
                // Removes only the first occurrence; an action that isn't present is ignored
                // without an error.
                privateActionCollection.Remove(aParam);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Indexer that returns base action.
        /// </summary>
        /// <param name="index">Base action index.</param>
        /// <returns>Base action.</returns>
        public IBaseAction this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list. No
            // logging happens here.
            get { return privateActionCollection[index]; }
        }
    }

}
