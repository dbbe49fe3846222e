/*
 * Mediator dictionary that can be marshalled over COM. It is built around a .NET dictionary (or
 * an empty one of its own), so what a COM client adds or sets through it lands in the dictionary
 * it was built around, and what the .NET side holds is read through it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SpelComMediators
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class Dictionary
    {
        private readonly IDictionary _InnerDictionary;

        public Dictionary()
            : this(new Dictionary<string, object>())
        { }

        public Dictionary(IDictionary dictionary)
        {
            _InnerDictionary = dictionary;
        }

        public void Add(string key, object value)
        {
            _InnerDictionary.Add(key, value);
        }

        public object this[string key]
        {
            get { return _InnerDictionary[key]; }
            set { _InnerDictionary[key] = value; }
        }
    }
}
