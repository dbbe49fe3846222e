/*
 * Exercises the SpelUtilities helpers. It builds navigation query XML three ways (through
 * SpelHost, NavigationBuilder and BuildSimpleXMLNavigation), then reads it back and extends it. It
 * covers the keyed, ordered Collection with its duplicate-key and missing-key behaviours and its
 * VB6 conversion, and an OnDemandDictionary subclass that counts its loads. It also covers
 * list-view export and column-click sorting, resource strings, and file lookup beside the program.
 * The tests share no fields; the files they write are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using SpelUtilities;
using SpelUtilities.Collections.Generic;
using SpelUtilities.Controls.ListViews;
using Xunit;

namespace Spel.Tests
{
    public class Part049_SpelUtilitiesTests
    {
        // --- Navigation XML ---

        [Fact]
        public void SpelHostBuildsNavigationXmlWithFiltersLayoutsAndSorts()
        {
            var output = new StringWriter();
            // SpelHost applies the commands in order. Ends has an empty parent, so it sits at the
            // top level. The two items that name Ends as their fifth field go under it. The
            // Voltage item names no group, so it lands directly under Filter.
            SpelHost.Program.Run("SpelUtilities.NavigationXML", new[] {
                "ItemType=Cable", "AddCompoundFilter=Ends,eOr,", "AddFilterItem=SP_From,=,7,eAnd,Ends",
                "AddFilterItem=SP_To,=,7,eOr,Ends", "AddFilterItem=Voltage,>,400", "AddLayoutItem=ItemTag",
                "AddSortItem=ItemTag,eDesc,eAlfaNum", "ReadOnly=True", "Xml" }, output);
            // Only the last output line holds the XML; its "Xml -> " prefix is cut off.
            string xml = output.ToString().Trim().Split('\n').Last().Substring("Xml -> ".Length);

            XmlDocument doc = new NavigationXML(xml).XmlDoc;
            XmlElement root = doc.DocumentElement;
            Assert.Equal("Cable", root.GetAttribute("ItemType"));
            Assert.Equal("True", root.GetAttribute("ReadOnly"));
            XmlElement ends = (XmlElement)root.SelectSingleNode("Filter/CompoundFilter[@Name='Ends']");
            Assert.Equal("Or", ends.GetAttribute("Conjunction"));
            Assert.Equal(new[] { "SP_From:And", "SP_To:Or" },
                ends.SelectNodes("FilterItem").Cast<XmlElement>().Select(e => e.GetAttribute("Attribute") + ":" + e.GetAttribute("Conjunction")));
            XmlElement top = (XmlElement)root.SelectSingleNode("Filter/FilterItem");
            // The Voltage item was given no conjunction, and it is written as And.
            Assert.Equal("Voltage > 400 And", top.GetAttribute("Attribute") + " " + top.GetAttribute("Operator") + " " + top.GetAttribute("Value") + " " + top.GetAttribute("Conjunction"));
            Assert.Equal("ItemTag", root.SelectSingleNode("Layout/LayoutItem/@Name").Value);
            XmlElement sort = (XmlElement)root.SelectSingleNode("Sort/SortItem");
            Assert.Equal("ItemTag D AlfaNum", sort.GetAttribute("Name") + " " + sort.GetAttribute("Order") + " " + sort.GetAttribute("Type"));
        }

        [Fact]
        public void NavigationBuilderNestsCompoundFiltersAndReadsBack()
        {
            var builder = new NavigationBuilder("ParallelEquipment");
            var main = new CompoundFilter(NavigationConjunctions.eOr, "Main");
            var left = new CompoundFilter(NavigationConjunctions.eAnd, "Left");
            left.AddFilter(new Filter("SP_Item1ID", "=", "A"));
            // The integer 5 is stored as the attribute text "5", as the read-back at the next
            // assert shows.
            left.AddFilter(new Filter("SP_Item2ID", "=", 5));
            main.AddFilter(left);
            builder.AddFilter(main);
            builder.AddLayout("SP_Item1ID", "SP_Item2ID");
            // eAsc is written as the Order "A" and eNum as the Type "Numeric"; eDesc and eAlfaNum
            // gave "D" and "AlfaNum" above.
            builder.AddOrder(new OrderEntry("SP_Item1ID", OrderType.eAsc, SortType.eNum));
            XmlDocument doc = builder.GetXml();

            Assert.Equal(new[] { "A", "5" }, doc.SelectNodes("/Navigation/Filter/CompoundFilter[@Name='Main']/CompoundFilter[@Name='Left']/FilterItem/@Value")
                .Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal(new[] { "SP_Item1ID", "SP_Item2ID" }, doc.SelectNodes("//LayoutItem/@Name").Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("A Numeric", doc.SelectSingleNode("//SortItem/@Order").Value + " " + doc.SelectSingleNode("//SortItem/@Type").Value);

            // Read back, a loaded query takes further items under its own groups.
            var again = new NavigationXML(doc.OuterXml);
            // The group name finds the nested Left filter inside the loaded XML, so Left grows
            // from 2 items to 3.
            again.AddFilterItem("SP_Direction", "=", "1", NavigationConjunctions.eAnd, "Left");
            Assert.Equal(3, again.XmlDoc.SelectNodes("//CompoundFilter[@Name='Left']/FilterItem").Count);
            // DeleteSort removes every SortItem.
            again.DeleteSort();
            Assert.Empty(again.XmlDoc.SelectNodes("//SortItem").Cast<XmlNode>());
        }

        [Fact]
        public void SimpleNavigationJoinsEveryConditionWithOneConjunction()
        {
            // The single conjunction given is written on each condition.
            XmlDocument doc = NavigationXML.BuildSimpleXMLNavigation("Task", new[] { "SP_SourceUID", "SP_IsDeleted" },
                new[] { "=", "=" }, new[] { "U1", "1" }, NavigationConjunctions.eOr, new[] { "SP_TaskStatus" });
            Assert.Equal(new[] { "Or", "Or" }, doc.SelectNodes("//FilterItem/@Conjunction").Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("SP_TaskStatus", doc.SelectSingleNode("//LayoutItem/@Name").Value);
            // With the conjunction left out, each condition gets And.
            Assert.Equal(new[] { "And", "And" }, NavigationXML.BuildSimpleXMLNavigation("Task", new[] { "A", "B" }, new[] { "=", "=" }, new[] { "1", "2" })
                .SelectNodes("//FilterItem/@Conjunction").Cast<XmlNode>().Select(n => n.Value));
        }

        // --- Ordered and lazy collections ---

        [Fact]
        public void CollectionKeepsInsertionOrderAndKeys()
        {
            // Keyless adds get generated keys numbered among keyless adds only. Here 1.5 becomes
            // key1 and 3.5 becomes key2, while z and b are explicit keys.
            var col = new Collection<double>();
            col.Add(1.5);
            col.Add("b", 2.5);
            col.Add(3.5);
            col.Insert(0, "z", 0.5);
            Assert.Equal(new[] { "z", "key1", "b", "key2" }, col.OrderedKeys);
            Assert.Equal(new[] { 0.5, 1.5, 2.5, 3.5 }, col.ToArray());
            // Removing b shifts later items down: the order becomes z, key1, key2, so index 2 is
            // 3.5.
            Assert.True(col.Remove("b"));
            Assert.Equal(3.5, col[2]);
            Assert.Equal(3.5, col["key2"]);
        }

        [Fact]
        public void DuplicateAndMissingKeysFollowTheChosenBehaviour()
        {
            var col = new Collection<int>();
            col.Add("a", 1);
            col.Add("b", 2);
            // By default a duplicate key throws an ArgumentException.
            Assert.Throws<ArgumentException>(() => col.Add("a", 9));
            col.DuplicateKeyBehaviour = DuplicateKeyBehaviour.DoNothing;
            // DoNothing ignores the add, so a keeps its value 1.
            col.Add("a", 9);
            Assert.Equal(new[] { 1, 2 }, col.ToArray());
            col.DuplicateKeyBehaviour = DuplicateKeyBehaviour.ReplaceValue;
            // ReplaceValue stores the new value and moves the key to the end, which changes the
            // order to b, a.
            col.Add("a", 9);
            Assert.Equal(new[] { "b", "a" }, col.OrderedKeys);
            Assert.Equal(9, col["a"]);

            // By default a missing key throws a KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => col["missing"]);
            col.KeyNotFoundBehaviour = KeyNotFoundBehaviour.ReturnDefaultValue;
            // ReturnDefaultValue gives default(int), which is 0.
            Assert.Equal(0, col["missing"]);
        }

        [Fact]
        public void ToVB6CollectionKeepsOrderAndKeys()
        {
            // The VB6 collection is a COM object, so the runtime is registered first.
            SpelHost.ComRuntime.Register();
            var col = new Collection<string>();
            col.Add("b", "second");
            col.Add("a", "first");
            var vb6 = col.ToVB6Collection();
            Assert.Equal(new[] { "second", "first" }, vb6.ToList());
            // Lookup by "A" finds the key "a", so VB6 keys match without regard to case.
            Assert.Equal("first", vb6["A"]);
            // Keys keep the case they were added with.
            Assert.Equal(new[] { "b", "a" }, vb6.Keys);
        }

        /// <summary>
        /// Keys come from Item1, and Loads counts every call to GetData, so the tests can see when
        /// a load happens.
        /// </summary>
        private class Cables : OnDemandDictionary<int, Tuple<int, string>>
        {
            public int Loads;
            protected override IEnumerable<Tuple<int, string>> GetData()
            {
                Loads++;
                return new[] { Tuple.Create(3, "LV"), Tuple.Create(1, "HV"), Tuple.Create(2, "LV") };
            }
            protected override int GetKeyFromValue(Tuple<int, string> value) { return value.Item1; }
        }

        [Fact]
        public void OnDemandDictionaryLoadsOnFirstUseAndAgainAfterClear()
        {
            var cables = new Cables();
            bool completed = false;
            cables.InitializationComplete += () => { completed = true; return null; };
            Assert.Equal(0, cables.Loads);
            // The first lookup triggers the load.
            Assert.Equal("HV", cables.GetByKey(1).Item2);
            // A key that isn't present returns null rather than throwing.
            Assert.Null(cables.GetByKey(9));
            Assert.Equal(3, cables.Count);
            Assert.Equal(1, cables.Loads);
            Assert.True(completed);

            // Groups by Item2. Each group keeps GetData's order, so LV holds 3, then 2.
            var byVoltage = cables.GetOneToMany(c => c.Item2, "Voltage");
            Assert.Equal(new[] { 3, 2 }, byVoltage["LV"].Select(c => c.Item1));
            Assert.Equal(1, byVoltage.FirstOrDefault("HV").Item1);
            // A value whose property is unset is left out of the grouping.
            var byGrade = cables.GetOneToMany(c => c.Item1 == 1 ? null : c.Item2, "Grade");
            Assert.Equal(new[] { 3, 2 }, byGrade.Values.Single().Select(c => c.Item1));

            // Clear drops the loaded data. Reading Keys loads again, in GetData's order, which
            // raises Loads to 2.
            cables.Clear();
            Assert.Equal(new[] { 3, 1, 2 }, cables.Keys);
            Assert.Equal(2, cables.Loads);
        }

        // --- List views ---

        private static ListView MakeList(ListView lv = null)
        {
            // The Tag "N" marks Size as numeric and "d" marks Date as a date; Name has no tag.
            lv = lv ?? new ListView();
            lv.Columns.Add("Name");
            lv.Columns.Add("Size").Tag = "N";
            lv.Columns.Add("Date").Tag = "d";
            lv.Items.Add(new ListViewItem(new[] { "beta", "10", "2024-03-01" }));
            lv.Items.Add(new ListViewItem(new[] { "Alpha", "9", "2023-12-31" }));
            lv.Items.Add(new ListViewItem(new[] { "gamma", "100", "2024-01-15" }));
            return lv;
        }

        [Fact]
        public void ExportListViewToExcelWritesTheChosenColumnsCells()
        {
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", file);
            try
            {
                // The indices 2 and 0 are written in the list's column order, Name then Date, and
                // each line is tab-separated in the file that EXCEL_STANDIN_FILE names.
                Assert.True(Assistant.ExportListViewToExcel(MakeList(), new[] { 2, 0 }));
                Assert.Equal(new[] { "Name\tDate", "beta\t2024-03-01", "Alpha\t2023-12-31", "gamma\t2024-01-15" }, File.ReadAllLines(file));

                // With no indices given, every column is written.
                Assert.True(Assistant.ExportListViewToExcel(MakeList()));
                Assert.Equal("Name\tSize\tDate", File.ReadAllLines(file)[0]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", null);
                File.Delete(file);
            }
        }

        private class ClickableList : ListView
        {
            public void Click(int column) { OnColumnClick(new ColumnClickEventArgs(column)); }
        }

        private static string[] SortedNames(ClickableList lv, params int[] clicks)
        {
            foreach (int column in clicks) { lv.Click(column); }
            return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ItemComparerSortsByNumbersDatesAndTextAndFlipsOnEachClick()
        {
            var lv = new ClickableList();
            MakeList(lv);
            lv.ListViewItemSorter = new ItemComparer(lv);
            // Reading Handle creates the window.
            Assert.NotEqual(IntPtr.Zero, lv.Handle); // a list view sorts once its window exists

            // Numeric sort on Size: 9, 10, 100 gives Alpha, beta, gamma, where text order would
            // have put 100 before 9.
            Assert.Equal(new[] { "Alpha", "beta", "gamma" }, SortedNames(lv, 1));
            // The direction flips on every click, whichever column is clicked. So the second click
            // here descends, the date click ascends, and the name click descends.
            Assert.Equal(new[] { "gamma", "beta", "Alpha" }, SortedNames(lv, 1));
            Assert.Equal(new[] { "Alpha", "gamma", "beta" }, SortedNames(lv, 2));
            Assert.Equal(new[] { "gamma", "beta", "Alpha" }, SortedNames(lv, 0));
        }

        // --- Resources and files ---

        [Fact]
        public void ResourceGivesTheComponentsStringOrElseTheIdWithItsArguments()
        {
            using (Resource missing = Resource.GetResource(ResourcesCompNames.ProgressBar))
            {
                // The ProgressBar component has no string 1192, so it returns the id followed by
                // the arguments, separated by spaces.
                Assert.Equal("1192 3 10", missing.GetString(1192, "3", "10"));
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part049Test.resources");
            // The resources file is written beside the program, which is where GetResource finds
            // it by name.
            using (var writer = new ResourceWriter(file)) { writer.AddResource("7", "Item {0} of {1}"); }
            try
            {
                Resource res = Resource.GetResource("Part049Test");
                Assert.Equal("Item 3 of 10", res.GetString(7, "3", "10"));
                // A missing id with no arguments returns just the id.
                Assert.Equal("8", res.GetString(8));
                // Disposes before the finally deletes the file.
                res.Dispose();
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void GetFilePathInSystemPathFindsFilesBesideTheProgramOnly()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part049Test.xml");
            File.WriteAllText(file, "<x/>");
            try
            {
                Assert.Equal(Path.GetFullPath(file), Path.GetFullPath(UtilitiesGeneral.GetFilePathInSystemPath("Part049Test.xml", true)));
                // A file that isn't found yields string.Empty, not null.
                Assert.Equal(string.Empty, UtilitiesGeneral.GetFilePathInSystemPath("Part049Missing.xml", true));
            }
            finally { File.Delete(file); }
        }
    }
}
