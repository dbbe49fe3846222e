/*
 * Mediator list of strings that can be marshalled over COM. It is built around a .NET list (or an
 * empty one of its own): a COM server fills it through Add, and the .NET caller reads the filled
 * list back through InnerList.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SpelComMediators
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class StringList
    {
        public StringList()
            : this(new List<string>())
        { }

        public StringList(IList<string> list)
        {
            InnerList = list;
        }

        public IList<string> InnerList { get; private set; }

        public void Add(string value)
        {
            InnerList.Add(value);
        }

        public int Count
        {
            get { return InnerList.Count; }
        }

        public string this[int index]
        {
            get { return InnerList[index]; }
        }
    }
}
