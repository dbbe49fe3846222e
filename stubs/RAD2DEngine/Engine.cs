/*
 * Stand-in for the native 2D drawing engine (a host program that is not rebuilt): a plain managed
 * application object that keeps its documents, sheets and 2D elements in memory and implements
 * the engine's automation interfaces (Valnovex.RAD2D.Interop.RAD2D) with the members the jobs
 * call; the others throw NotImplementedException (Unused.cs). A document saves to and opens from
 * a plain text file, one sheet or element a line, a sheet of a section other than "Working" after
 * a line naming the section ("section" or "background" and its name). Saving a document to its own file, closing it and deleting a sheet raise
 * the engine's application events and the bridge's notifications (RADNetBridge.cs). Its objects
 * are COM objects, as the engine hands them out (see EngineObject).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    /// <summary>
    /// What every engine object knows: its application, document, sheet and id there. As the engine
    /// hands them out they are COM objects (their callers release them): EngineObject extends the
    /// coclass EngineObjectCoClass, which the COM runtime stand-in (stubs/native) creates as
    /// EngineObjectServer.
    /// </summary>
    public abstract class EngineObject : EngineObjectCoClass
    {
        private EngineRADApplication m_oApp;
        private EngineDocument m_oDoc;
        private EngineSheet m_oOnSheet;

        internal EngineRADApplication App { get { return (EngineRADApplication)SpelHost.ComRuntime.HandedOut(m_oApp); } set { m_oApp = value; } }
        internal EngineDocument Doc { get { return (EngineDocument)SpelHost.ComRuntime.HandedOut(m_oDoc); } set { m_oDoc = value; } }
        internal EngineSheet OnSheet { get { return (EngineSheet)SpelHost.ComRuntime.HandedOut(m_oOnSheet); } set { m_oOnSheet = value; } }
        internal int Id { get; set; }

        /// <summary>
        /// The object as the engine hands it out, its COM object (see SpelHost.ComRuntime.HandedOut):
        /// what a member gives back of itself, or of an object it holds as itself, is this.
        /// </summary>
        internal EngineObject Com { get { return (EngineObject)SpelHost.ComRuntime.HandedOut(this); } }

        /// <summary>The object's key in its document: its sheet's key, a space and its id.</summary>
        internal virtual string RoadMap { get { return OnSheet.Key + " " + Id; } }

        /// <summary>The object's key property (get_Key) as a late-bound caller reads it, by its name.</summary>
        public string Key(bool RecurseFlag = false) { return ((dynamic)this).get_Key(RecurseFlag); }

        /// <summary>Selects the object: adds it to its document's select set.</summary>
        public void Select()
        {
            Doc.SelectSet.Add(this);
        }

        /// <summary>
        /// The object itself: Mono hands a COM object's callers a proxy of it, and its own members
        /// see the object; through either, Self is the object.
        /// </summary>
        internal EngineObject Self { get { return this; } }

        /// <summary>An engine object is itself, through its proxy or not, released or not.</summary>
        public override bool Equals(object obj)
        {
            return obj is EngineObject && ReferenceEquals(Self, ((EngineObject)obj).Self);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        protected static Exception Unused()
        {
            return new NotImplementedException("The 2D engine stand-in does not do this.");
        }
    }

    [ComImport, Guid("0E7B2C55-6A1D-4F3E-9B27-58C4D1A0E613")]
    public class EngineObjectCoClass
    {
    }

    [ComVisible(true), Guid("0E7B2C55-6A1D-4F3E-9B27-58C4D1A0E613"), ClassInterface(ClassInterfaceType.None)]
    public class EngineObjectServer
    {
    }

    /// <summary>
    /// The engine's top-level application object: what the engine hands to the .NET API and what
    /// its CLSID creates. The drawing object model hangs on its RADApplication.
    /// </summary>
    [Guid("5D1C0C1E-7A43-4E0B-9C55-2D0E6B1A4F21"), ClassInterface(ClassInterfaceType.None)]
    public class EngineApplication : EngineObjectCoClass
    {
        private readonly EngineRADApplication m_oRADApplication = new EngineRADApplication();

        public Application RADApplication { get { return m_oRADApplication; } }
    }

    /// <summary>The engine's automation application: its documents and events.</summary>
    public partial class EngineRADApplication : EngineObject, Application
    {
        private readonly EngineDocuments m_oDocuments;
        private readonly EngineApplicationEvents m_oEvents = new EngineApplicationEvents();
        /// <summary>The bridge attached to this application, told of closed documents and deleted sheets.</summary>
        internal RADNetBridgeServer Bridge { get; set; }
        /// <summary>The top-level application object this one hangs on, which its documents answer as their Application.</summary>
        internal EngineApplication TopLevel { get; set; }

        internal EngineRADApplication()
        {
            App = this;
            m_oDocuments = new EngineDocuments(this);
            // The engine's key under the applications, as its install leaves it: the log settings' editor (085) lists it.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\" + ProgID).Close();
        }

        public string _Name { get { return ProgID; } }
        public string Name { get { return _Name; } }
        public string Version { get { return "1.0"; } }
        public object Application { get { return Com; } }
        public object Parent { get { return Com; } }
        public ObjectType Type { get { return ObjectType.igApplication; } }
        public bool RunningAsRADControl { get { return false; } }
        public Documents Documents { get { return m_oDocuments; } }
        public Document ActiveDocument { get { return m_oDocuments.Active; } }
        public SelectSet ActiveSelectSet { get { return m_oDocuments.Active == null ? null : m_oDocuments.Active.SelectSet; } set { throw Unused(); } }
        public ApplicationEvents EventObject { get { return m_oEvents; } }
        internal EngineApplicationEvents Events { get { return m_oEvents; } }
    }

    public partial class EngineDocuments : EngineObject, Documents
    {
        private static int s_iLastStorage;
        private EngineDocument m_oActive;
        internal List<EngineDocument> Items { get; } = new List<EngineDocument>();
        internal EngineDocument Active { get { return (EngineDocument)SpelHost.ComRuntime.HandedOut(m_oActive); } set { m_oActive = value; } }

        internal EngineDocuments(EngineRADApplication app)
        {
            App = app;
        }

        public object Application { get { return App; } set { throw Unused(); } }
        public object Parent { get { return App; } set { throw Unused(); } }
        public int Count { get { return Items.Count; } set { throw Unused(); } }

        public Document this[object index]
        {
            get { return (Document)(index is string ? Items.First(d => d.Name == (string)index) : Items[Convert.ToInt32(index) - 1]).Com; }
        }

        public Document get__Item(object index)
        {
            return this[index];
        }

        /// <summary>A new document with one sheet, or with the sheets of the template file.</summary>
        public Document Add(object unused, object templateFile, object Visible)
        {
            EngineDocument document = new EngineDocument(App, ++s_iLastStorage);
            if (templateFile is string)
            {
                document.Load((string)templateFile);
            }
            else
            {
                document.AddSheet("Sheet1");
            }
            return Opened(document);
        }

        public Document Open(string fileName, object Visible)
        {
            if (!File.Exists(fileName))
            {
                throw new COMException("File not found: " + fileName, unchecked((int)0x80070002));
            }
            EngineDocument document = new EngineDocument(App, ++s_iLastStorage);
            document.Load(fileName);
            document.FullName = Path.GetFullPath(fileName);
            return Opened(document);
        }

        private EngineDocument Opened(EngineDocument document)
        {
            Items.Add(document);
            Active = document;
            return document;
        }

        public void Close()
        {
            foreach (EngineDocument document in Items.ToList())
            {
                document.Close(false);
            }
        }
    }

    public partial class EngineDocument : EngineObject, Document
    {
        private readonly EngineSheets m_oSheets;
        private readonly EngineSelectSet m_oSelectSet;
        private int m_iLastId;
        /// <summary>The document's storage pointer value, by which the bridge and the .NET API know it.</summary>
        internal int Storage { get; }

        internal EngineDocument(EngineRADApplication app, int storage)
        {
            App = app;
            Doc = this;
            Storage = storage;
            m_oSheets = new EngineSheets(this);
            m_oSelectSet = new EngineSelectSet(this);
        }

        internal override string RoadMap { get { return Storage.ToString(); } }
        public object Application { get { return (object)App.TopLevel ?? App; } }
        public object Parent { get { return App.Documents; } }
        public ObjectType Type { get { return ObjectType.igDocument; } }
        public string FullName { get; set; }
        public string Name { get { return FullName == null ? "Document" + Storage : System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return FullName == null ? "" : System.IO.Path.GetDirectoryName(FullName); } }
        public Sheets Sheets { get { return m_oSheets; } }
        public Sheet ActiveSheet { get { return m_oSheets.Active; } }
        public SelectSet SelectSet { get { return m_oSelectSet; } }

        internal int NextId()
        {
            return ++m_iLastId;
        }

        internal EngineSheet AddSheet(string name, string section = null)
        {
            return (EngineSheet)m_oSheets.Add(name, section, null, null);
        }

        public void Save()
        {
            if (FullName == null)
            {
                throw new COMException("The document has no file name: use SaveAs.", unchecked((int)0x80004005));
            }
            SaveAs(FullName);
        }

        /// <summary>Writes the document to the file; a file of another type is an export, and the document keeps its own.</summary>
        public void SaveAs(string name)
        {
            bool keep = FullName == null || System.IO.Path.GetExtension(name) == System.IO.Path.GetExtension(FullName), cancel = false;
            if (keep)
            {
                App.Events.Raise(sink => sink.BeforeDocumentSave(this, out cancel, !name.Equals(FullName)));
            }
            if (cancel)
            {
                return;
            }
            Write(name);
            if (keep)
            {
                FullName = System.IO.Path.GetFullPath(name);
                App.Events.Raise(sink => sink.DocumentSaved(this));
            }
        }

        /// <summary>
        /// Asks the application's event sinks first (one may cancel), then drops the document and
        /// tells the bridge and the sinks that it is closed.
        /// </summary>
        public void Close(bool saveFile)
        {
            bool cancel = false;
            App.Events.Raise(sink => sink.BeforeDocumentClose(this, saveFile, out cancel));
            if (cancel)
            {
                return;
            }
            if (saveFile)
            {
                Save();
            }
            EngineDocuments documents = (EngineDocuments)App.Documents;
            documents.Items.Remove(this);
            if (Equals(documents.Active))
            {
                documents.Active = documents.Items.LastOrDefault();
            }
            if (App.Bridge != null)
            {
                App.Bridge.OnDocumentClose(Storage);
            }
            App.Events.Raise(sink => sink.AfterDocumentClosed(Name));
        }

        private void Write(string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                string section = "Working";
                foreach (EngineSheet sheet in m_oSheets.Items)
                {
                    if (sheet.InSection.Name != section)
                    {
                        section = sheet.InSection.Name;
                        writer.WriteLine((sheet.InSection.Background ? "background " : "section ") + section);
                    }
                    writer.WriteLine("sheet " + sheet.Name);
                    foreach (EngineObject element in sheet.Elements)
                    {
                        writer.WriteLine(element.ToString());
                    }
                }
                TaggedText.Write(writer, Tagged);
            }
        }

        /// <summary>Reads the sheets and elements that Write wrote; the document opens on its first working sheet.</summary>
        internal void Load(string fileName)
        {
            LoadElements(null, File.ReadAllLines(fileName));
            m_oSheets.Active = m_oSheets.Items.FirstOrDefault(s => !s.InSection.Background) ?? m_oSheets.Active;
        }

        /// <summary>Reads sheets and elements from lines Write wrote; elements before any sheet line go on the sheet given.</summary>
        internal void LoadElements(EngineSheet sheet, IEnumerable<string> lines)
        {
            string section = null;
            List<System.Action> joins = new List<System.Action>();
            foreach (string line in lines)
            {
                string[] words = line.Split(new[] { ' ' }, 2);
                string rest = words.Length > 1 ? words[1] : "";
                Func<int, double> number = i => double.Parse(rest.Split(' ')[i], CultureInfo.InvariantCulture);
                switch (words[0])
                {
                    case "section":
                    case "background":
                        section = rest;
                        SectionNamed(section).Background = words[0] == "background";
                        break;
                    case "sheet":
                        sheet = AddSheet(rest, section);
                        break;
                    case "line":
                        sheet.Lines2d.AddBy2Points(number(0), number(1), number(2), number(3));
                        break;
                    case "circle":
                        sheet.Circles2d.AddByCenterRadius(number(0), number(1), number(2));
                        break;
                    case "point":
                        sheet.Points2d.Add(number(0), number(1));
                        break;
                    case "text":
                        sheet.TextBoxes.Add(number(0), number(1), null).Text = rest.Split(new[] { ' ' }, 3)[2];
                        break;
                    case "symbol":
                        ((EngineSymbols)sheet.Symbols).Load(rest);
                        break;
                    case "group":
                        sheet.Groups.AddByObjects(rest.Split(' ').Length, rest.Split(' ').Select(i => (object)sheet.Elements[int.Parse(i)]).ToArray(), false);
                        break;
                    case "tagged":
                        TaggedText.Read(rest, Tagged);
                        break;
                    case "label":
                        joins.Add(EngineSmartLabel.Load(sheet, rest));
                        break;
                }
            }
            joins.ForEach(join => join());
        }
    }

    public partial class EngineSheets : EngineObject, Sheets
    {
        private EngineSheet m_oActive;
        internal List<EngineSheet> Items { get; } = new List<EngineSheet>();
        internal EngineSheet Active { get { return (EngineSheet)SpelHost.ComRuntime.HandedOut(m_oActive); } set { m_oActive = value; } }

        internal EngineSheets(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        public object Application { get { return App; } }
        public Document Parent { get { return Doc; } }
        public int Count { get { return Items.Count; } }

        public Sheet this[object index]
        {
            get { return (Sheet)(index is string ? Items.First(s => s.Name == (string)index) : Items[Convert.ToInt32(index) - 1]).Com; }
        }

        /// <summary>A new sheet at the end, named as asked or "Sheet" and its number.</summary>
        public Sheet Add(string name, object sSectionName, object sSheetName, object sInsertAfter)
        {
            EngineSheet sheet = new EngineSheet(Doc, Doc.NextId());
            sheet.Name = string.IsNullOrEmpty(name) ? "Sheet" + (Items.Count + 1) : name;
            sheet.InSection = Doc.SectionNamed(sSectionName as string ?? "Working");
            Items.Add(sheet);
            Active = sheet;
            return (Sheet)sheet.Com;
        }

        /// <summary>Gives the sheet of the old name the new one.</summary>
        public void Rename(string oldName, string newName)
        {
            ((EngineSheet)this[oldName]).Name = newName;
        }
    }

    public partial class EngineSheet : EngineObject, Sheet
    {
        /// <summary>The sheet's 2D elements, in the order they were placed.</summary>
        internal List<EngineObject> Elements { get; } = new List<EngineObject>();

        internal EngineSheet(EngineDocument document, int id)
        {
            App = document.App;
            Doc = document;
            OnSheet = this;
            Id = id;
        }

        /// <summary>Apart from a document's storage number, which the bridge keys documents by.</summary>
        internal override string RoadMap { get { return "S" + Key; } }
        /// <summary>The sheet's number in its document, which callers read as an integer.</summary>
        public string Key { get { return Id.ToString(CultureInfo.InvariantCulture); } }
        public string Name { get; set; }
        public object Application { get { return App; } }
        public object Parent { get { return Doc; } }
        public Document Document { get { return Doc; } }
        public ObjectType Type { get { return ObjectType.igSheet; } }
        public Lines2d Lines2d { get { return new EngineLines2d(this); } }
        public Circles2d Circles2d { get { return new EngineCircles2d(this); } }
        public TextBoxes TextBoxes { get { return new EngineTextBoxes(this); } }

        internal T Place<T>(T element) where T : EngineObject
        {
            element.App = App;
            element.Doc = Doc;
            element.OnSheet = this;
            element.Id = Doc.NextId();
            Elements.Add(element);
            return element;
        }

        /// <summary>
        /// Asks the application's event sinks first (one may cancel), then drops the sheet with its
        /// elements and tells the bridge.
        /// </summary>
        public void Delete()
        {
            bool cancel = false;
            App.Events.Raise(sink => sink.BeforeSheetDelete(this, out cancel));
            if (cancel)
            {
                return;
            }
            App.Events.Raise(sink => sink.SheetDeleting(this));
            EngineSheets sheets = (EngineSheets)Doc.Sheets;
            sheets.Items.Remove(this);
            if (Equals(sheets.Active))
            {
                sheets.Active = sheets.Items.LastOrDefault();
            }
            if (App.Bridge != null)
            {
                App.Bridge.OnSheetDelete(RoadMap, Doc.Storage);
            }
        }
    }
}
