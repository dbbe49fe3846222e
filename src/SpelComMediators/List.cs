/*
 * Mediator list of objects that can be marshalled over COM: the .NET side adds the items and a
 * COM client reads them back by their zero-based index.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SpelComMediators
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class List
    {
        private readonly List<object> _InnerList = new List<object>();

        public void Add(object value)
        {
            _InnerList.Add(value);
        }

        public int Count
        {
            get { return _InnerList.Count; }
        }

        public object this[int index]
        {
            get { return _InnerList[index]; }
        }
    }
}
