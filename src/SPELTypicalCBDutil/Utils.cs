/*
 * Holds the helpers the transfer code shares: releasing COM objects, zipping and unzipping flat
 * sets of files, and deleting .spe files from a folder. The zip helpers wrap the COM zip classes
 * with fixed settings, so files are stored and restored without directory names. Each helper
 * releases its COM object in a finally block, even when the zip call throws.
 */
namespace SPELTypicalCBDutil
{
    using System.IO;
    using System.Runtime.InteropServices;
    using InteropigrSpZip412;

    /// <summary>
    /// Provides functionality for Utils class.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Releases COM object.
        /// </summary>
        /// <param name="comObj">The COM object.</param>
        public static void ReleaseComObj(object comObj)
        {
            if (comObj != null)
            {
                // FinalReleaseComObject drops every wrapper reference at once, so callers must not
                // use the object afterward.
                Marshal.FinalReleaseComObject(comObj);
                comObj = null;
            }
        }

        /// <summary>
        /// Zips up the files matching the mask into the zip file.
        /// </summary>
        /// <param name="fullZipPath">TheZip file name</param>
        /// <param name="fullFileMask">File mask</param>
        /// <returns>Number of files zipped</returns>
        public static int ZipUpFiles(string fullZipPath, string fullFileMask)
        {
            IZip zip = null;
            try
            {
                // An existing archive is deleted first so the new one holds only the files matched
                // now.
                if (File.Exists(fullZipPath))
                {
                    File.Delete(fullZipPath);
                }

                zip = new ZipClass();
                int filesCount = 0;

                zip.NoDirectoryNames = true;
                zip.Recurse = false;
                // Each file is deleted once it is added, so an export leaves no .spe files behind
                // in the folder.
                zip.DeleteFileAfterZip = true;
                // The COM call fills filesCount through the ref argument.
                zip.ZipUpFiles(fullZipPath, fullFileMask, ref filesCount);

                return filesCount;
            }
            finally
            {
                ReleaseComObj(zip);
            }
        }

        /// <summary>
        /// Unzips files so that no directory names are stored in the object
        /// </summary>
        /// <param name="fullZipPath">Zip file name plus path</param>
        /// <param name="fullDestinationPath">Location of where extracted files will be placed</param>
        /// <param name="extension">File exension</param>
        /// <returns>Number of files extracted</returns>
        public static int UnZipFiles(string fullZipPath, string extension, string fullDestinationPath)
        {
            IUnzip unzip = null;
            try
            {
                unzip = new UnzipClass();
                int filesCount = 0;

                unzip.Recurse = false;
                // Files with the same names are overwritten, and without directory names every
                // entry lands directly in the destination folder.
                unzip.OverWriteFiles = true;
                unzip.NoDirectoryNames = true;
                unzip.UnZipFiles(fullZipPath, extension, fullDestinationPath, ref filesCount);

                return filesCount;
            }
            finally
            {
                ReleaseComObj(unzip);
            }
        }

        /// <summary>
        /// Deletes files from the directory
        /// </summary>
        /// <param name="directoryName">Directory name</param>
        public static void CleanDir(string directoryName)
        {
            // Removes only top-level .spe files; other files and subfolders stay.
            string[] filesToRemove = Directory.GetFiles(directoryName, Constants.SPE_FILE_EXTENSION_MASK);

            foreach (string fileName in filesToRemove)
            {
                File.Delete(fileName);
            }
        }
    }
}
