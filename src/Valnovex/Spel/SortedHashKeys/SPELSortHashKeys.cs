/*
 * Collects distinct string keys from COM clients in a sorted list that is created on first use. It
 * returns them joined in the list's key order, so the same set of keys always gives the same
 * string whatever order they were added in.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.Spel.SortedHashKeys
{
    [Guid("0057F61C-052A-403A-AEAB-4332C2FF59F9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(ISPELSortHashKeys))]
    public class SPELSortHashKeys : ISPELSortHashKeys
    {
        private SortedList<string, int> m_hashSortedList;

        public void Add(string key)
        {
            if (!HashSortedList.ContainsKey(key))
            {
                // The value is never read; only the key matters, and the ContainsKey check above
                // keeps SortedList.Add from throwing on a repeated key.
                HashSortedList.Add(key, 1); // Dummy #
            }
        }

        public string SortedKeys
        {
            get
            {
                StringBuilder allKeys = new StringBuilder();
                // Keys come back in comparer order, so adding "b" then "a" returns "ab".
                for (int i = 0; i < HashSortedList.Keys.Count; i++)
                {
                    allKeys.Append(HashSortedList.Keys[i]);
                }
                return allKeys.ToString();
            }
        }
       
        /// <summary>
        /// Creating the list on first use lets both Add and SortedKeys work on a new instance.
        /// </summary>
        private SortedList<string, int> HashSortedList
        {
            get
            {
                // if m_hashSortedList doesn't already exist, create it
                if (m_hashSortedList == null)
                {
                    m_hashSortedList = new SortedList<string, int>();
                }

                return m_hashSortedList;
            }
        }
        
    }

    [ComVisible(true)]
        [Guid("CB37E988-764B-49BF-871A-4B3809FF67AB")]
        [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface ISPELSortHashKeys
        {
            /// <summary>
            /// Pins SortedKeys to dispatch id 1 for IDispatch callers.
            /// </summary>
            [DispId(1)]
            string SortedKeys { get; }
            void Add(string key);
        }
}
