/*
 * Adds files to a zip package, takes entries out of it and extracts one entry, each entry under the
 * file's own name. The reference-data packages (065, 045) are zips of an XML file and the drawing
 * files it names.
 */
using System.IO;
using System.IO.Compression;

namespace SpelUtilities
{
    public static class Zipper
    {
        /// <summary>
        /// When set, a file added to a zip is deleted from the disk afterwards.
        /// </summary>
        public static bool DeleteFileAfterZip { get; set; }

        /// <summary>
        /// Adds the file to the zip under its own name, replacing an entry of that name. The zip is
        /// created anew unless a FileMode among the options (such as OpenOrCreate) says to add to it.
        /// </summary>
        public static void AddFileToZip(string zipFile, string file, params object[] options)
        {
            FileMode mode = FileMode.Create;
            foreach (object option in options)
            {
                if (option is FileMode)
                {
                    mode = (FileMode)option;
                }
            }
            string entryName = Path.GetFileName(file);
            using (FileStream stream = new FileStream(zipFile, mode))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Update))
            {
                ZipArchiveEntry old = archive.GetEntry(entryName);
                if (old != null)
                {
                    old.Delete();
                }
                archive.CreateEntryFromFile(file, entryName);
            }
            if (DeleteFileAfterZip)
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Removes the named entry from the zip, if it holds one.
        /// </summary>
        public static void DeleteFileFromZip(string zipFile, string fileName)
        {
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = archive.GetEntry(fileName);
                if (entry != null)
                {
                    entry.Delete();
                }
            }
        }

        /// <summary>
        /// Extracts the named entry into the destination folder, over a file of that name.
        /// </summary>
        public static void ExtractFileFromZip(string zipFile, string fileName, string destinationFolder)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                archive.GetEntry(fileName).ExtractToFile(Path.Combine(destinationFolder, fileName), true);
            }
        }
    }
}
