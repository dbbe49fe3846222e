/*
 * Keeps an ordered list of action parameters that callers can add to, remove from, search, index,
 * count, copy out as an array and enumerate. Add and Remove quietly skip null input. Add also
 * skips a parameter already in the list, and Remove skips one that is absent, so the list never
 * holds null or two equal entries. Each skip writes an INFO log line. Every operation with a try
 * block logs any exception and rethrows it with a bare throw, which keeps the original stack trace
 * for the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// The BaseParameterCollection class.
    /// Represents a class that encapsultes a collection of 
    /// BaseActionParameter objects.
    /// </summary>
    [CLSCompliant(true)]
    public class BaseActionParameterCollection : IBaseActionParameterCollection
    {
        /// <summary>
        /// Backing list in insertion order; Add keeps it free of null and of any two entries that
        /// Contains treats as equal.
        /// </summary>
        private List<IBaseActionParameter> _actionParameters;

        /// <summary>
        /// The BaseActionParameterCollection class constructor.
        /// You can access and use an instance of this class directly.
        /// </summary>
        public BaseActionParameterCollection()
        {
            _actionParameters = new List<IBaseActionParameter>();
        }
        public IBaseActionParameter Find(Predicate<IBaseActionParameter> match)
        {
            try
            {
                // Returns the first parameter the predicate accepts, or null when none does; a
                // null predicate makes List.Find throw ArgumentNullException, which is logged and
                // rethrown.
                return this._actionParameters.Find(match);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public int FindIndex(Predicate<IBaseActionParameter> match)
        {
            try
            {
                // Zero-based position of the first match, or -1 when nothing matches.
                return this._actionParameters.FindIndex(match);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Convert the parameter collection to an array.
        /// </summary>
        /// <returns>Array of IBaseActionParameter objects.</returns>
        public IBaseActionParameter[] getParameterCollection()
        {
            try
            {
                // ToArray copies the references into a new array, so changing the array never
                // changes this collection.
                return _actionParameters.ToArray();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Get the count of the existing parameters.
        /// </summary>
        public Int32 Count
        {
            get
            {
                return _actionParameters.Count;
            }
        }

        /// <summary>
        /// Add a new BaseActionParameter
        /// </summary>
        /// <param name="aParam">IBaseActionParameter.</param>
        public void Add(IBaseActionParameter aParam)
        {
            try
            {
                if (aParam == null)
                {
                    Logger.Log(MessageType.INFO, "Input action param is null");
                    return;
                }
                // Contains uses the default equality comparer, so adding p, then p again, then q
                // leaves Count at 2.
                if (_actionParameters.Contains(aParam))
                {
                    Logger.Log(MessageType.INFO, "Input action param is already present in the collection");
                    return;
                }
                _actionParameters.Add(aParam);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Clear the collection list.
        /// </summary>
        public void Clear()
        {
            try
            {
                _actionParameters.Clear();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Remove the BaseActionParamater if it exits.
        /// </summary>
        /// <param name="aParam">IBaseActionParameter.</param>
        public void Remove(IBaseActionParameter aParam)
        {
            try
            {
                if (aParam == null)
                {
                    Logger.Log(MessageType.INFO, "Input action param is null");
                    return;
                }
                // The presence check lets an absent parameter be logged rather than ignored
                // silently by List.Remove.
                if (!_actionParameters.Contains(aParam))
                {
                    Logger.Log(MessageType.INFO, "Input action param is not present in the collection");
                    return;
                }
                _actionParameters.Remove(aParam);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Index into the parater collection with supplied argument.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>IBaseActionParameter.</returns>
        public IBaseActionParameter this[int index]
        {
            get
            {
                // With three items, index 3 or -1 throws here, and the exception names the index
                // argument.
                if (index < 0 || index >= _actionParameters.Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return _actionParameters[index];
            }
        }
        public IEnumerator<IBaseActionParameter> GetEnumerator()
        {
            // The list's struct enumerator is boxed into the interface; changing the collection
            // mid-enumeration makes the next MoveNext throw InvalidOperationException.
            return (IEnumerator<IBaseActionParameter>)_actionParameters.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
