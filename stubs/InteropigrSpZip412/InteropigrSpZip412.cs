/*
 * Stand-in for the native zip library (type library InteropigrSpZip412: IZip/ZipClass,
 * IUnzip/UnzipClass), a plain managed class over System.IO.Compression with the members 063 calls.
 * Zip adds the files matching a mask to a new archive; unzip extracts the entries matching a mask.
 */
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace InteropigrSpZip412
{
    public interface IZip
    {
        bool NoDirectoryNames { get; set; }
        bool Recurse { get; set; }
        bool DeleteFileAfterZip { get; set; }
        void ZipUpFiles(string zipFile, string fileMask, ref int filesCount);
    }

    public interface IUnzip
    {
        bool NoDirectoryNames { get; set; }
        bool Recurse { get; set; }
        bool OverWriteFiles { get; set; }
        void UnZipFiles(string zipFile, string fileMask, string destination, ref int filesCount);
    }

    public class ZipClass : IZip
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

    public class UnzipClass : IUnzip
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
