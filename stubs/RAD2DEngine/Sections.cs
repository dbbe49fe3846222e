/*
 * Stand-in for the native 2D drawing engine: a document's sections, the named groups that hold its
 * sheets. A sheet added without a section name goes into the section "Working", made when first
 * needed; a section is marked as background through the sheets collection's background flag.
 * Items count from 1 or go by name; a section has no sheet of a name it doesn't hold (null).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineDocument
    {
        private EngineSections m_oSections;

        public Sections Sections { get { return m_oSections ?? (m_oSections = new EngineSections(this)); } }
        public Section ActiveSection { get { return ActiveSheet == null ? null : ActiveSheet.Section; } }

        /// <summary>The named section, added when the document has none of that name.</summary>
        internal EngineSection SectionNamed(string name)
        {
            EngineSections sections = (EngineSections)Sections;
            return sections.Items.FirstOrDefault(s => s.Name == name) ?? (EngineSection)sections.Add(name);
        }
    }

    public partial class EngineSheets
    {
        public void GetBackgroundFlag(string sectionName, ref bool background)
        {
            background = Doc.SectionNamed(sectionName).Background;
        }

        public void SetBackgroundFlag(string sectionName, bool background)
        {
            Doc.SectionNamed(sectionName).Background = background;
        }
    }

    public partial class EngineSheet
    {
        internal EngineSection InSection { get; set; }

        public Section Section { get { return InSection; } }
    }

    public class EngineSections : EngineObject, Sections
    {
        internal List<EngineSection> Items { get; } = new List<EngineSection>();

        internal EngineSections(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        public object Application { get { return App; } set { throw Unused(); } }
        public Document Parent { get { return Doc; } set { throw Unused(); } }
        public int Count { get { return Items.Count; } set { throw Unused(); } }
        public Section this[object index] { get { return index is string ? Items.First(s => s.Name == (string)index) : Items[Convert.ToInt32(index) - 1]; } }
        public Section get__Item(object index) { return this[index]; }
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }

        public Section Add(object Name)
        {
            EngineSection section = new EngineSection(Doc, (string)Name);
            Items.Add(section);
            return section;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }
    }

    public class EngineSection : EngineObject, Section, SectionSheets
    {
        internal EngineSection(EngineDocument document, string name)
        {
            App = document.App;
            Doc = document;
            Name = name;
        }

        internal bool Background { get; set; }
        internal IEnumerable<EngineSheet> SheetItems { get { return ((EngineSheets)Doc.Sheets).Items.Where(s => Equals(s.InSection)); } }

        public string Name { get; set; }
        public string _Name { get { return Name; } set { Name = value; } }
        public object Application { get { return App; } set { throw Unused(); } }
        public Document Parent { get { return Doc; } set { throw Unused(); } }
        public ObjectType Type { get { return ObjectType.igSection; } set { throw Unused(); } }
        public int index { get { return ((EngineSections)Doc.Sections).Items.IndexOf(this) + 1; } set { throw Unused(); } }
        /// <summary>The section's sheets: the section itself, as the engine's sheets-of-a-section collection.</summary>
        public SectionSheets Sheets { get { return (SectionSheets)Com; } set { throw Unused(); } }
        public int Count { get { return SheetItems.Count(); } set { throw Unused(); } }
        Sheet SectionSheets.this[object index] { get { return (Sheet)(index is string ? SheetItems.FirstOrDefault(s => s.Name == (string)index) : SheetItems.ElementAt(Convert.ToInt32(index) - 1))?.Com; } }
        public Sheet get__Item(object index) { return ((SectionSheets)this)[index]; }

        /// <summary>Moves the sheet into this section.</summary>
        public void Add(Sheet Sheet)
        {
            ((EngineSheet)((EngineObject)Sheet).Self).InSection = this;
        }

        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
        public void Activate() { throw Unused(); }
        public void Delete() { throw Unused(); }
        public void Move(object InsertBefore, object InsertAfter) { throw Unused(); }
    }
}
