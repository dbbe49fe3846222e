/*
 * Stand-in for the native zip library (type library InteropigrSpZip412: IZip/ZipClass,
 * IUnzip/UnzipClass) with the members 063 calls: the coclasses, which the COM runtime stand-in
 * (stubs/native) serves as ZipServer and UnzipServer, plain managed classes over
 * System.IO.Compression. Zip adds the files matching a mask to a new archive; unzip extracts the
 * entries matching a mask.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace InteropigrSpZip412
{
    [ComImport, Guid("34F63EF8-86E4-4681-BD82-9818D585C7AF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IZip
    {
        bool NoDirectoryNames { get; set; }
        bool Recurse { get; set; }
        bool DeleteFileAfterZip { get; set; }
        void ZipUpFiles(string zipFile, string fileMask, ref int filesCount);
    }

    [ComImport, Guid("10A8B0D5-51E0-4BBB-9C39-7E7C6693B1B2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUnzip
    {
        bool NoDirectoryNames { get; set; }
        bool Recurse { get; set; }
        bool OverWriteFiles { get; set; }
        void UnZipFiles(string zipFile, string fileMask, string destination, ref int filesCount);
    }

    [ComImport, Guid("EE53765D-15F1-4ABF-A13A-3F2D7D2A373C")]
    public class ZipClass : IZip
    {
        public virtual extern bool NoDirectoryNames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool Recurse { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool DeleteFileAfterZip { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZipUpFiles(string zipFile, string fileMask, ref int filesCount);
    }

    [ComVisible(true), Guid("EE53765D-15F1-4ABF-A13A-3F2D7D2A373C"), ClassInterface(ClassInterfaceType.None)]
    public class ZipServer : IZip
    {
        public bool NoDirectoryNames { get; set; }
        public bool Recurse { get; set; }
        public bool DeleteFileAfterZip { get; set; }

        public void ZipUpFiles(string zipFile, string fileMask, ref int filesCount)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileMask));
            string[] files = Directory.GetFiles(folder, Path.GetFileName(fileMask),
                Recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Update))
            {
                foreach (string file in files)
                {
                    string entry = NoDirectoryNames ? Path.GetFileName(file) : file.Substring(folder.Length + 1);
                    archive.CreateEntryFromFile(file, entry);
                }
            }
            if (DeleteFileAfterZip)
            {
                foreach (string file in files)
                {
                    File.Delete(file);
                }
            }
            filesCount = files.Length;
        }
    }

    [ComImport, Guid("17C53F27-6C33-4DED-BDCB-F924FECAF234")]
    public class UnzipClass : IUnzip
    {
        public virtual extern bool NoDirectoryNames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool Recurse { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool OverWriteFiles { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnZipFiles(string zipFile, string fileMask, string destination, ref int filesCount);
    }

    [ComVisible(true), Guid("17C53F27-6C33-4DED-BDCB-F924FECAF234"), ClassInterface(ClassInterfaceType.None)]
    public class UnzipServer : IUnzip
    {
        public bool NoDirectoryNames { get; set; }
        public bool Recurse { get; set; }
        public bool OverWriteFiles { get; set; }

        public void UnZipFiles(string zipFile, string fileMask, string destination, ref int filesCount)
        {
            Regex mask = new Regex("^" + Regex.Escape(fileMask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                RegexOptions.IgnoreCase);
            filesCount = 0;
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.Name.Length == 0 || !mask.IsMatch(entry.Name))
                    {
                        continue;
                    }
                    string target = Path.Combine(destination, NoDirectoryNames ? entry.Name : entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (!OverWriteFiles && File.Exists(target))
                    {
                        continue;
                    }
                    entry.ExtractToFile(target, OverWriteFiles);
                    filesCount++;
                }
            }
        }
    }
}
