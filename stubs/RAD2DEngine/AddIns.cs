/*
 * Stand-in for the native 2D drawing engine: its add-ins, kept in memory by the application. A
 * managed add-in is loaded as the engine loads it, through the .NET loader (043's RadAddInLoader),
 * which is the add-in's server object; installing the add-in and initialising its user interface
 * go through the loader with the engine's application object and the document given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RADNetLoader413;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        private EngineAddIns m_oAddIns;

        public AddIns AddIns { get { return (AddIns)(m_oAddIns ?? (m_oAddIns = new EngineAddIns(this))).Com; } }
    }

    /// <summary>The application's add-ins, counted from 1, or by their id.</summary>
    public partial class EngineAddIns : EngineObject, AddIns
    {
        internal List<EngineAddIn> Items { get; } = new List<EngineAddIn>();

        internal EngineAddIns(EngineRADApplication app)
        {
            App = app;
        }

        public int Count { get { return Items.Count; } }

        /// <summary>By position from 1, or by id (a managed add-in's is "%NET%file%class%"), ignoring case; an unknown id is an error.</summary>
        public AddIn this[object index]
        {
            get
            {
                string id = index as string;
                EngineAddIn addIn = id == null ? Items[Convert.ToInt32(index) - 1] : Items.FirstOrDefault(a => string.Equals(a.AddInID, id, StringComparison.OrdinalIgnoreCase));
                if (addIn == null)
                {
                    throw new System.Runtime.InteropServices.COMException("No add-in " + id + ".", unchecked((int)0x80070057));
                }
                return (AddIn)addIn.Com;
            }
        }

        /// <summary>Loads the named class of the named assembly through the .NET loader and adds it, not yet installed.</summary>
        public AddIn AddManaged(string AssemblyFileName, string ClassName)
        {
            var loader = new RadAddInLoader();
            if (!loader.InitializeAssembly(AssemblyFileName, ClassName))
            {
                throw new System.Runtime.InteropServices.COMException("The add-in " + ClassName + " of " + AssemblyFileName + " can't be loaded.", unchecked((int)0x80004005));
            }
            EngineAddIn addIn = new EngineAddIn(this, loader, "%NET%" + AssemblyFileName + "%" + ClassName + "%");
            Items.Add(addIn);
            return (AddIn)addIn.Com;
        }
    }

    /// <summary>A managed add-in: the .NET loader holding it is its server object.</summary>
    public partial class EngineAddIn : EngineObject, AddIn
    {
        private readonly RadAddInLoader m_oLoader;

        internal EngineAddIn(EngineAddIns addIns, RadAddInLoader loader, string id)
        {
            App = addIns.App;
            m_oLoader = loader;
            AddInID = id;
        }

        public string AddInID { get; }
        public object ServerObject { get { return m_oLoader; } }
        public bool IsInstalled { get { return m_oLoader.IsInstalled; } }

        public void Install(Document oComDoc)
        {
            object app = (object)App.TopLevel ?? App, doc = oComDoc;
            m_oLoader.Install(ref app, ref doc);
        }

        public void UIInitialize(Document oComDoc)
        {
            object app = (object)App.TopLevel ?? App, doc = oComDoc;
            m_oLoader.UIInitialize(ref app, ref doc);
        }
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineAddIns
    {
        public AddIn Add(string AddInID, string CodeBase, int MajorVersion, int MinorVersion) { throw Unused(); }
        public object Application { get { throw Unused(); } }
        public object Parent { get { throw Unused(); } }
    }

    public partial class EngineAddIn
    {
        public string CodeBase { get { throw Unused(); } }
        public void Delete() { throw Unused(); }
        public string Description { get { throw Unused(); } }
        public bool Hidden { get { throw Unused(); } }
        public void InitializeApplication() { throw Unused(); }
        public string Name { get { throw Unused(); } }
        public ObjectType Type { get { throw Unused(); } }
        public void UIUnInitialize(Document oComDoc, bool bAppShutDown) { throw Unused(); }
        public void UnInstall(Document oComDoc) { throw Unused(); }
    }
}
