/*
 * Stand-in for the SPEL wrappers' SPElectItem coclass (the native wrapper server's electrical item,
 * absent from the interop code): wraps a data-layer item, keeps the values its attributes had when
 * wrapped, tells which changed, restores them, and reports the user's rights on the item from its
 * AccessMask.
 */
using System;
using System.Collections.Generic;
using Valnovex.BELTEVIK;

namespace InteropSPELWrappers
{
    public class SPElectItemClass : SPElectItem, _SPElectItem
    {
        private ISPItem m_item;
        private readonly Dictionary<string, Tuple<object, int>> m_original = new Dictionary<string, Tuple<object, int>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The wrapped item; setting it takes its attributes' values as the originals.</summary>
        public ISPItem WrappedSPItem
        {
            get { return m_item; }
            set
            {
                m_item = value;
                m_original.Clear();
                foreach (ISPAttribute attribute in value.Attributes)
                    m_original[attribute.AttName] = Tuple.Create(attribute.Value, attribute.Index);
            }
        }

        public SPUserRightsValue UserRightValue => (SPUserRightsValue)m_item.AccessMask;

        public string LastErrorMessage { get; private set; }

        public ISPItem OriginalISPItem => throw new NotSupportedException();

        /// <summary>True when the attribute's value differs from the original, which comes back with its index.</summary>
        public bool IsAttributeChanged(string strAttrName, ref object vOriginalValue, ref int iOriginalIndex)
        {
            if (!m_original.TryGetValue(strAttrName, out var original))
            {
                LastErrorMessage = "No attribute " + strAttrName + ".";
                return false;
            }
            vOriginalValue = original.Item1;
            iOriginalIndex = original.Item2;
            return !Equals(m_item.Attributes[strAttrName].Value, original.Item1);
        }

        public void RestoreOriginalValues()
        {
            foreach (ISPAttribute attribute in m_item.Attributes)
                if (m_original.TryGetValue(attribute.AttName, out var original))
                {
                    attribute.Value = original.Item1;
                    attribute.Index = original.Item2;
                }
        }

        public int attributeChanged(ISPAttribute objAttribute, ref object vNewValue, ref ISPAttributes objOrigAttributes) => throw new NotSupportedException();

        void SPElectItem._VtblGap7_6() { }
        void SPElectItem._VtblGap17_6() { }
        void SPElectItem._VtblGap24_6() { }
        void SPElectItem._VtblGap31_6() { }
        void SPElectItem._VtblGap38_6() { }
    }
}
