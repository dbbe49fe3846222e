/*
 * Stand-in for the 2D engine's native tagged-text component and its interop
 * (Valnovex.RAD2D.Interop.Components.TaggedTxtIntStgIOAuto: TaggedTxtIO, TaggedTxtIOClass), with the
 * members that part 075's wrapper calls. It keeps named text streams in named storages of a
 * drawing's structured storage: the compound file that SetFileName names (opened through OpenMcdf,
 * created when missing), or the storage that SetStorage hands over (an OpenMcdf Storage). Changes to
 * a file are transacted: Complete keeps them when its flag is nonzero and drops them otherwise.
 * Texts are stored as UTF-16. TaggedTxtIOClass is the coclass as the interop declares it: the
 * wrapper's `new` reaches TaggedTxtIOServer, the managed class under its CLSID, through the COM
 * runtime stand-in (stubs/native), so the wrapper can release it as the COM object it is.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using OpenMcdf;

namespace Valnovex.RAD2D.Interop.Components.TaggedTxtIntStgIOAuto
{
    [ComImport, Guid("CB2CCE05-C9D0-45D3-9499-BB50F96EF16F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface TaggedTxtIO
    {
        void Complete(int blnSaveChanges);
        void GetData(string StgName, string StreamName, ref object VarData);
        void GetStreamNames(string StgName, ref object NumStreams, ref object StreamNamesArray);
        void RemoveData(string StgName, string StreamName);
        void SetData(string StgName, string StreamName, string Data);
        void SetFileName(string RADFileName);
        void SetStorage(object Stg);
    }

    [ComImport, Guid("33A5403B-1B1D-4A5F-A567-03604E95E6E4"), ClassInterface(ClassInterfaceType.None)]
    public class TaggedTxtIOClass : TaggedTxtIO
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Complete(int blnSaveChanges);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetData(string StgName, string StreamName, ref object VarData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetStreamNames(string StgName, ref object NumStreams, ref object StreamNamesArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RemoveData(string StgName, string StreamName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetData(string StgName, string StreamName, string Data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetFileName(string RADFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetStorage(object Stg);
    }

    [Guid("33A5403B-1B1D-4A5F-A567-03604E95E6E4"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class TaggedTxtIOServer : TaggedTxtIO
    {
        // The file SetFileName opened (owned here), and the storage that holds the named storages.
        private RootStorage m_root;
        private Storage m_storage;

        public void SetFileName(string RADFileName)
        {
            Close();
            m_root = File.Exists(RADFileName)
                ? RootStorage.Open(RADFileName, FileMode.Open, StorageModeFlags.Transacted)
                : RootStorage.Create(RADFileName, OpenMcdf.Version.V3, StorageModeFlags.Transacted);
            m_storage = m_root;
        }

        public void SetStorage(object Stg)
        {
            Close();
            m_storage = (Storage)Stg;
        }

        public void SetData(string StgName, string StreamName, string Data)
        {
            Storage storage;
            if (!Bound.TryOpenStorage(StgName, out storage))
                storage = m_storage.CreateStorage(StgName);
            if (storage.ContainsEntry(StreamName))
                storage.Delete(StreamName);
            byte[] bytes = Encoding.Unicode.GetBytes(Data ?? string.Empty);
            using (CfbStream stream = storage.CreateStream(StreamName))
                stream.Write(bytes, 0, bytes.Length);
        }

        public void GetData(string StgName, string StreamName, ref object VarData)
        {
            using (CfbStream stream = Bound.OpenStorage(StgName).OpenStream(StreamName))
            using (var text = new MemoryStream())
            {
                stream.CopyTo(text);
                VarData = Encoding.Unicode.GetString(text.ToArray());
            }
        }

        public void GetStreamNames(string StgName, ref object NumStreams, ref object StreamNamesArray)
        {
            string[] names = Bound.OpenStorage(StgName).EnumerateEntries()
                .Where(e => e.Type == EntryType.Stream).Select(e => e.Name)
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
            NumStreams = names.Length;
            StreamNamesArray = names;
        }

        // An empty stream name removes the whole storage.
        public void RemoveData(string StgName, string StreamName)
        {
            if (string.IsNullOrEmpty(StreamName))
                Bound.Delete(StgName);
            else
                Bound.OpenStorage(StgName).Delete(StreamName);
        }

        public void Complete(int blnSaveChanges)
        {
            if (m_root != null)
            {
                if (blnSaveChanges != 0) m_root.Commit();
                else m_root.Revert();
            }
            Close();
        }

        private Storage Bound
        {
            get
            {
                if (m_storage == null) throw new InvalidOperationException("No file or storage set.");
                return m_storage;
            }
        }

        private void Close()
        {
            if (m_root != null) m_root.Dispose();
            m_root = null;
            m_storage = null;
        }
    }
}
