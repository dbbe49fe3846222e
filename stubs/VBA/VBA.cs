/*
 * Stand-in for the VBA type library (VBA.Collection and the enums the interop code names). The
 * collection keeps VB's rules: 1-based positions, optional keys compared without case, Before/After
 * by position or key, and errors for a missing item or a repeated key. Collection is the interface
 * the callers declare and implement (as in the type library); `new Collection()` makes a
 * CollectionClass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VBA
{
    [ComImport, Guid("5E9C2F0B-3D41-4C7A-9B8E-1A6F0D2C7B43"), CoClass(typeof(CollectionClass))]
    public interface Collection : IEnumerable
    {
        int Count();
        object Item(ref object Index);
        // The default member, as 076 reads the data pile's connections by schema name.
        [System.Runtime.CompilerServices.IndexerName("_Default")] object this[object Index] { get; }
        void Add(ref object Item, ref object Key, ref object Before, ref object After);
        void Remove(ref object Index);
    }

    public class CollectionClass : Collection
    {
        private readonly List<object> m_items = new List<object>();
        private readonly List<string> m_keys = new List<string>();

        public int Count() { return m_items.Count; }

        public object Item(ref object Index) { return m_items[Position(Index)]; }

        [System.Runtime.CompilerServices.IndexerName("_Default")] public object this[object Index] { get { return Item(ref Index); } }

        public void Add(ref object Item, ref object Key, ref object Before, ref object After)
        {
            string key = IsMissing(Key) ? null : Convert.ToString(Key);
            if (key != null && FindKey(key) >= 0)
                throw new ArgumentException("This key is already associated with an element of this collection");
            int at = m_items.Count;
            if (!IsMissing(Before)) at = Position(Before);
            else if (!IsMissing(After)) at = Position(After) + 1;
            m_items.Insert(at, Item);
            m_keys.Insert(at, key);
        }

        public void Remove(ref object Index)
        {
            int at = Position(Index);
            m_items.RemoveAt(at);
            m_keys.RemoveAt(at);
        }

        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }

        private static bool IsMissing(object value)
        {
            return value == null || value is System.Reflection.Missing;
        }

        private int FindKey(string key)
        {
            return m_keys.FindIndex(k => k != null && string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
        }

        private int Position(object index)
        {
            int at;
            if (index is string)
                at = FindKey((string)index);
            else
                at = Convert.ToInt32(index) - 1;
            if (at < 0 || at >= m_items.Count)
                throw new ArgumentException("Invalid procedure call or argument");
            return at;
        }
    }

    public enum VbMsgBoxStyle
    {
        vbOKOnly = 0, vbOKCancel = 1, vbAbortRetryIgnore = 2, vbYesNoCancel = 3, vbYesNo = 4, vbRetryCancel = 5,
        vbCritical = 16, vbQuestion = 32, vbExclamation = 48, vbInformation = 64,
        vbDefaultButton1 = 0, vbDefaultButton2 = 256, vbDefaultButton3 = 512, vbDefaultButton4 = 768,
        vbApplicationModal = 0, vbSystemModal = 4096, vbMsgBoxHelpButton = 16384,
        vbMsgBoxSetForeground = 65536, vbMsgBoxRight = 524288, vbMsgBoxRtlReading = 1048576
    }

    public enum VbVarType
    {
        vbEmpty = 0, vbNull = 1, vbInteger = 2, vbLong = 3, vbSingle = 4, vbDouble = 5, vbCurrency = 6,
        vbDate = 7, vbString = 8, vbObject = 9, vbError = 10, vbBoolean = 11, vbVariant = 12,
        vbDataObject = 13, vbDecimal = 14, vbByte = 17, vbUserDefinedType = 36, vbArray = 8192
    }
}
