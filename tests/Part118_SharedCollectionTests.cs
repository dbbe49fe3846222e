/*
 * Tests the VBA-style collection through the VBA.Collection interface, and the base collection
 * directly. The VBA interface passes arguments by ref, uses Missing.Value for omitted ones and
 * indexes from one; the base collection indexes from zero. Further tests cover the bulk-array
 * layout, removal during enumeration, adding by key and cloning.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Valnovex.BELTEVIK.Shared.Collections;
using Xunit;

namespace Spel.Tests
{
    public class Part118_SharedCollectionTests
    {
        [Fact]
        public void VbaCallerAddsReadsAndRemovesOneBasedAndByKey()
        {
            VBA.Collection col = new VBACollection<string>();
            object missing = Missing.Value;
            // noKey is Missing, so B is added without a key.
            object a = "A", keyA = "First", b = "B", noKey = missing;
            col.Add(ref a, ref keyA, ref missing, ref missing);
            col.Add(ref b, ref noKey, ref missing, ref missing);

            // Looking up "FIRST" finds the key "First", so key lookup ignores case.
            object one = 1, two = 2, key = "FIRST";
            Assert.Equal(2, col.Count());
            Assert.Equal("A", col.Item(ref one));
            Assert.Equal("B", col.Item(ref two));
            Assert.Equal("A", col.Item(ref key));

            // Removing A moves B to position 1.
            col.Remove(ref key);
            Assert.Equal(1, col.Count());
            Assert.Equal("B", col.Item(ref one));
        }

        [Fact]
        public void BeforeOrAfterIsRefused()
        {
            VBA.Collection col = new VBACollection<string>();
            // Passing a Before position, here 1, makes Add throw instead of inserting.
            object item = "A", missing = Missing.Value, before = 1;
            Assert.Throws<ArgumentException>(() => col.Add(ref item, ref missing, ref before, ref missing));
        }

        [Fact]
        public void BulkDataFillsValuesUnderTheirKeys()
        {
            // [-1, n=3, values..., k=1, key, position]
            object[] bulk = { -1, 3, "x", "y", "z", 1, "KeyOfY", 1 };
            // The key's position counts from zero into the values, so position 1 maps "KeyOfY" to
            // "y"; lookup by key again ignores case.
            var fromCtor = new VBACollection<string>(bulk);
            Assert.Equal(new[] { "x", "y", "z" }, System.Linq.Enumerable.Cast<string>(fromCtor));
            Assert.Equal("y", fromCtor["keyofy"]);

            var added = new BaseCollection<string>();
            added.AddRangeFromSafeArray(bulk);
            Assert.Equal("y", added["KeyOfY"]);
            Assert.Equal("z", added[2]);
        }

        [Fact]
        public void BadBulkDataLeavesTheCollectionEmpty()
        {
            // Key position 7 is beyond the two values, and the whole load is dropped rather than
            // kept in part.
            object[] bulk = { -1, 2, "x", "y", 1, "K", 7 };
            Assert.Equal(0, new VBACollection<string>(bulk).Count());
        }

        [Fact]
        public void EnumerationCarriesOnWhenItemsAreRemoved()
        {
            var col = new BaseCollection<string>();
            foreach (string s in new[] { "a", "b", "c", "d" }) col.Add(s, s);
            var seen = new List<string>();
            // Removing "b" during the loop doesn't stop or skip the enumeration: all four are
            // seen, and three remain afterwards.
            foreach (string s in col)
            {
                seen.Add(s);
                if (s == "b") col.Remove("b");
            }
            Assert.Equal(new[] { "a", "b", "c", "d" }, seen);
            Assert.Equal(3, col.Count);
        }

        [Fact]
        public void SettingANewKeyAddsTheItemAtTheNextPosition()
        {
            var col = new BaseCollection<string>();
            col.Add("a", "A");
            // An unknown key appends at the next position, and a known key replaces the value in
            // place, so "A2" stays first.
            col["b"] = "B";
            col["A"] = "A2";

            Assert.Equal("B", col[1]);
            Assert.Equal(new[] { "A2", "B" }, System.Linq.Enumerable.Cast<string>(col));
        }

        [Fact]
        public void CloneCopiesItemsDeeply()
        {
            var col = new BaseCollection<object>();
            var plain = new object();
            col.Add("k", new[] { 1 });
            col.Add("n", null);
            col.Add("o", plain);
            col.Add("m", new[] { 2 });
            // Items are, in order: an array, null, a plain object and another array; the array
            // after the uncloneable ones still gets copied.
            var copy = (BaseCollection<object>)col.Clone();
            Assert.Equal(new[] { 1 }, copy["k"]);
            Assert.NotSame(col["k"], copy["k"]);
            // A value that can't be cloned is kept as it is, and the values after it are copied too.
            Assert.Null(copy[1]);
            Assert.Same(plain, copy["o"]);
            Assert.Equal(new[] { 2 }, copy[3]);
        }
    }
}
