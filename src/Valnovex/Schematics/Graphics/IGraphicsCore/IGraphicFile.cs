/*
 * Describes a graphic file through read-only name and directory strings and a settable
 * FileExtension. It declares close, delete, rename, existence and duplicate operations.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicFile
    {
        string Name { get; }
        string DirectoryName { get; }
        string FileExtension { get; set; }
        string FileName { get; }
        string FullDirectoryName { get; }
        string FullFileName { get; }
        void Close();
        void Delete();
        /// <summary>
        /// Unlike the parameterless Delete, this overload takes an explicit file name.
        /// </summary>
        void Delete(string fileName);
        bool FileExists();
        /// <summary>
        /// Takes another IGraphicFile as the target.
        /// </summary>
        void Duplicate(IGraphicFile target);
        void Rename(string Name);
    }
}
