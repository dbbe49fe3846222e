/*
 * Stand-in for the native PODFileIndex server's coclasses (PODFileIndex, CLSID 082175DB-...; its
 * nodes): an index of the POD files added to it. The native POD library is not here and the given
 * files call none of a POD file's members, so the index knows each file as a whole: a file added
 * is found as a pfotPODFile node, anything else is unknown.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LanviLia.StandIns
{
    [ComVisible(true)]
    [Guid("082175DB-DB62-4F24-8D8C-8EA8C7B0ADE7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PODFileIndexServer : IPODFileIndex
    {
        private readonly List<CalraTix.POD> m_files = new List<CalraTix.POD>();

        public PODIndexNode Lookup(object Object)
        {
            return m_files.Contains(Object as CalraTix.POD) ? new PODIndexNodeServer(PODFileObjType.pfotPODFile) : null;
        }

        public void AddFile(CalraTix.POD File)
        {
            if (!m_files.Contains(File)) m_files.Add(File);
        }

        public void RemoveFile(CalraTix.POD File) { m_files.Remove(File); }

        public void Clear() { m_files.Clear(); }

        public PODFileObjType LookUpType(object Object)
        {
            return m_files.Contains(Object as CalraTix.POD) ? PODFileObjType.pfotPODFile : PODFileObjType.pfotUnknown;
        }

        public string DumpContents()
        {
            return m_files.Count + " POD file(s)";
        }

        public void Update(object Object) { }

        public PODIndexNode LookupAncestorByType(object Object, PODFileObjType AncestorType)
        {
            PODIndexNode node = Lookup(Object);
            return node == null ? null : node.get_AncestorByType(AncestorType);
        }
    }

    /// <summary>A node of the index: a POD file is its own only ancestor.</summary>
    [ComVisible(true)]
    [Guid("418E9057-718C-4EBA-9994-8B6B61799606")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PODIndexNodeServer : PODIndexNode
    {
        private readonly PODFileObjType m_type;

        public PODIndexNodeServer() : this(PODFileObjType.pfotUnknown) { }

        internal PODIndexNodeServer(PODFileObjType type) { m_type = type; }

        public PODIndexNode get_AncestorByType(PODFileObjType Type)
        {
            return Type == m_type ? this : null;
        }
    }
}
