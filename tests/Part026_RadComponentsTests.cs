/*
 * Tests the Find extensions over the 2D engine's attribute collections. They run against a live
 * text box's attribute sets, against a small in-memory collection, and for the order in which null
 * arguments are refused. Matching by name ignores case, and Find gives null when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.Spel.RadComponents;
using Xunit;

namespace Spel.Tests
{
    public class Part026_RadComponentsTests
    {
        /// <summary>
        /// A set that has only a name: Add, Remove and the indexer throw, and it enumerates as
        /// empty, so it serves only where a set's name is read.
        /// </summary>
        private class Set : AttributeSet
        {
            public Set(string name) { SetName = name; }
            public string SetName { get; }
            public Valnovex.RAD2D.Interop.RAD2D.Attribute Add(string name, AttributeTypeConstants attrType) { throw new NotSupportedException(); }
            public int Count { get { return 0; } }
            public void Remove(string attributeName) { throw new NotSupportedException(); }
            public Valnovex.RAD2D.Interop.RAD2D.Attribute this[object index] { get { throw new NotSupportedException(); } }
            public ObjectType Type { get { return default(ObjectType); } }
            public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
        }

        /// <summary>
        /// Holds Set objects built from the given names, in order. Its indexer casts the index to
        /// int and is zero-based, so sets[0] is the first name.
        /// </summary>
        private class Sets : AttributeSets
        {
            private readonly List<AttributeSet> m_sets = new List<AttributeSet>();
            public Sets(params string[] names) { foreach (string name in names) m_sets.Add(new Set(name)); }
            public AttributeSet Add(string attributeSetName) { throw new NotSupportedException(); }
            public int Count { get { return m_sets.Count; } }
            public void Remove(string attributeSetName) { throw new NotSupportedException(); }
            public AttributeSet this[object index] { get { return m_sets[(int)index]; } }
            public ObjectType Type { get { return default(ObjectType); } }
            public IEnumerator GetEnumerator() { return m_sets.GetEnumerator(); }
        }

        [Fact]
        public void FindLooksUpATextBoxsAttributeSetAndItsAttributeByNameIgnoringCase()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            // The .NET text box is turned into its COM object so that its AttributeSets are the
            // interop collection that Find extends.
            var textBox = (TextBox)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(document.Sheets[0].TextBoxes.Add(0, 0, null));
            AttributeSets sets = textBox.AttributeSets;
            sets.Add("Revision");
            AttributeSet titleBlock = sets.Add("TitleBlock");
            titleBlock.Add("Number", AttributeTypeConstants.igAttrTypeString);
            titleBlock.Add("Field", AttributeTypeConstants.igAttrTypeString).Value = "SheetNumber";

            // A lower-case lookup finds the set added as TitleBlock, passing over the Revision set
            // that was added before it.
            AttributeSet found = sets.Find("titleblock");
            Assert.Same(titleBlock, found);
            Assert.Equal("SheetNumber", found.Find("FIELD").Value);
            Assert.Null(sets.Find("Legend"));
            // Closed without saving, so the engine's document list is left as it was.
            document.Close(false);
        }

        [Fact]
        public void FindGivesTheAttributeSetWhoseNameMatchesIgnoringCase()
        {
            var sets = new Sets("Title", "Revision");

            Assert.Same(sets[0], sets.Find("TITLE"));
        }

        [Fact]
        public void FindRefusesANullNameBeforeANullCollection()
        {
            // A null name is reported even when the collection is also null, so the name is
            // checked first.
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => ((AttributeSets)null).Find(null)).ParamName);
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => ((DrawingObjects)null).Find(null)).ParamName);
            Assert.Equal("collection", Assert.Throws<ArgumentNullException>(() => ((AttributeSet)null).Find("Title")).ParamName);
            Assert.Equal("collection", Assert.Throws<ArgumentNullException>(() => ((AttributeSets)null).Find("Title")).ParamName);
        }
    }
}
