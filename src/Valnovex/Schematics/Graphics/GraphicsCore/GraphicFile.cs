/*
 * Describes a drawing file by name, extension and folder, and performs file operations on it: an
 * existence check, delete, copy to another folder, duplicate onto another file, and rename. The
 * full path is rebuilt from those three parts each time, so a rename changes only the name part.
 * Most operations log any exception before rethrowing it.
 */
#region

using System;
using System.IO;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class GraphicFile : IGraphicFile
    {
        private string _name;
        private string _fileExtension;
        private string _folderPath;

        public GraphicFile(string Name, string fileExtension, string folderPath)
        {
            this.Name = Name;
            this.FileExtension = fileExtension;

            _folderPath = folderPath;
        }

        public GraphicFile(string fileName, string folderPath)
        {
            // The split is at the first dot, so pump.v2.sch gives the name pump and the extension
            // .v2.sch. A file name with no dot gives -1 here, and the Substring call below throws.
            int dotIndex = fileName.IndexOf(".", System.StringComparison.Ordinal);
            this.Name = fileName.Substring(0, dotIndex);
            this.FileExtension = fileName.Substring(dotIndex);

            _folderPath = folderPath;
        }


        public string Name
        {
            get
            {
                return _name;
            }

            private set
            {
                _name = value;
            }
        }

        public string DirectoryName
        {
            get
            {
                // Returns only the last folder segment; for example, a folder path ending in
                // Drawings\Plant gives Plant.
                DirectoryInfo dirInfo = new DirectoryInfo(FullDirectoryName);
                return dirInfo.Name;
            }
        }

        public string FileExtension
        {
            get
            {
                return _fileExtension;
            }

            // A missing leading dot is added, so sch and .sch both store .sch; a null value throws
            // on StartsWith.
            set
            {
                _fileExtension = value;
                if (!value.StartsWith("."))
                {
                    _fileExtension = "." + value;
                }
            }
        }

        public string FileName
        {
            get
            {
                return Name + FileExtension;
            }
        }

        public string FullDirectoryName
        {
            get
            {
                return _folderPath;
            }
        }

        public string FullFileName
        {
            get
            {
                // Because the path is built from the current Name, FullFileName follows any later
                // rename.
                return Path.Combine(FullDirectoryName, FileName);
            }
        }

        public void Close()
        {
        }

        public void Delete()
        {
            try
            {
                // A missing file is not an error; nothing happens.
                if (this.FileExists())
                {
                    var fileInfo = new FileInfo(this.FullFileName);
                    // The read-only flag is cleared first because deleting a read-only file fails.
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes -= FileAttributes.ReadOnly;
                    }

                    fileInfo.Delete();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public void Delete(string fileName)
        {
            try
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    throw new ArgumentNullException("fileName");
                }

                if (!System.IO.File.Exists(fileName))
                {
                    throw new FileNotFoundException();
                }

                FileInfo fileInfo = new FileInfo(fileName);
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes -= FileAttributes.ReadOnly;
                }

                fileInfo.Delete();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public bool FileExists()
        {
            try
            {
                if (System.IO.File.Exists(this.FullFileName))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public void Duplicate(IGraphicFile target)
        {
            if (target != null)
            {
                try
                {
                    FileInfo sourceFileInfo = new FileInfo(this.FullFileName);
                    // A missing source leaves the target untouched, and a null target does nothing
                    // at all.
                    if (sourceFileInfo.Exists)
                    {
                        FileInfo fileInfo = new FileInfo(target.FullFileName);
                        if (fileInfo.Exists)
                        {
                            // An existing target is deleted first, which clears any read-only flag
                            // that would make the overwriting copy fail. The new copy is then
                            // marked writable so that later duplicates and deletes of it succeed.
                            this.Delete(target.FullFileName);
                        }

                        fileInfo = sourceFileInfo.CopyTo(target.FullFileName, true);
                        fileInfo.IsReadOnly = false;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    throw;
                }
            }
        }

        public void Rename(string Name)
        {
            try
            {
                if (string.IsNullOrEmpty(Name))
                {
                    // A null or empty name leaves both the file and Name unchanged.
                    return;
                }

                // The folder and extension are kept and only the name part changes; for example,
                // renaming pump.sch to valve gives valve.sch in the same folder.
                string destinationFileName = Path.Combine(this.FullDirectoryName, Name + this.FileExtension);
                System.IO.File.Move(this.FullFileName, destinationFileName);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }

            // Name is updated only after the move succeeds, because a failed move rethrows before
            // this line. The object therefore keeps pointing at the file on disk.
            this.Name = Name;
        }

        /// <summary>
        /// Copies the file into another folder under the same file name, overwriting any existing
        /// copy. A missing source does nothing, and errors here are not logged.
        /// </summary>
        internal void CopyTo(string FullDirectoryName)
        {
            if (this.FileExists())
            {
                System.IO.File.Copy(this.FullFileName, Path.Combine(FullDirectoryName, this.FileName), true);
            }
        }
    }
}
