/*
 * XML helpers: SeekAttribute finds a named attribute of the element a navigator is on, or of the
 * element that owns the attribute it is on, without moving the caller's navigator.
 */
using System.Xml.XPath;

namespace SpelUtilities.Xml
{
    public static class General
    {
        /// <summary>
        /// The attribute named <paramref name="sAttributeName"/> of the navigator's element, or null
        /// when the element has none.
        /// </summary>
        public static XPathNavigator SeekAttribute(string sAttributeName, XPathNavigator objNav)
        {
            XPathNavigator objClone = objNav.Clone();
            if (objClone.NodeType == XPathNodeType.Attribute)
                objClone.MoveToParent();
            return objClone.MoveToAttribute(sAttributeName, "") ? objClone : null;
        }
    }
}
