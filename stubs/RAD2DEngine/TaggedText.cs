/*
 * Stand-in for the native 2D drawing engine: the tagged text a drawing file keeps beside its
 * sheets (named streams of text in named storages), reached through the application by file
 * name whether the document is open or not. The file keeps each stream as a line
 * "tagged STORAGE<tab>STREAM<tab>TEXT" (backslash, tab and line breaks escaped); an open document
 * keeps its file's streams, writes them when saved and reads them again on RefreshTaggedText.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    internal static class TaggedText
    {
        internal static void Read(string line, SortedDictionary<string, string> streams)
        {
            string[] parts = line.Split('\t');
            streams[parts[0] + "\t" + parts[1]] = parts[2].Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t").Replace("\\\\", "\\");
        }

        internal static void Write(TextWriter writer, SortedDictionary<string, string> streams)
        {
            foreach (var stream in streams)
                writer.WriteLine("tagged " + stream.Key + "\t" + stream.Value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n"));
        }

        /// <summary>The streams the file keeps.</summary>
        internal static SortedDictionary<string, string> ReadFile(string fileName)
        {
            var streams = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string line in File.ReadAllLines(fileName).Where(l => l.StartsWith("tagged ")))
                Read(line.Substring(7), streams);
            return streams;
        }

        /// <summary>Replaces the streams the file keeps, its other lines as they were.</summary>
        internal static void WriteFile(string fileName, SortedDictionary<string, string> streams)
        {
            string[] lines = File.ReadAllLines(fileName).Where(l => !l.StartsWith("tagged ")).ToArray();
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (string line in lines)
                    writer.WriteLine(line);
                Write(writer, streams);
            }
        }
    }

    public partial class EngineRADApplication
    {
        private string m_sTaggedFile;
        private SortedDictionary<string, string> m_oTagged;

        /// <summary>The file whose tagged text the next calls reach: the active document's when empty.</summary>
        public void SetTaggedTxtFileName(string strRADFileName)
        {
            m_sTaggedFile = strRADFileName == "" ? m_oDocuments.Active.FullName : Path.GetFullPath(strRADFileName);
            if (!File.Exists(m_sTaggedFile))
                throw new COMException("File not found: " + m_sTaggedFile, unchecked((int)0x80070002));
            m_oTagged = TaggedText.ReadFile(m_sTaggedFile);
        }

        public string GetTaggedTxtData(string strStgName, string strStreamName)
        {
            string data;
            return m_oTagged.TryGetValue(strStgName + "\t" + strStreamName, out data) ? data : "";
        }

        /// <summary>The names of the storage's streams; storageName gets their count.</summary>
        public object GetTaggedTxtStreamNames(string strStgName, ref object storageName)
        {
            string[] names = m_oTagged.Keys.Where(k => k.StartsWith(strStgName + "\t")).Select(k => k.Substring(strStgName.Length + 1)).ToArray();
            storageName = names.Length;
            return names;
        }

        public void SetTaggedTxtData(string strStgName, string strStreamName, string strData)
        {
            m_oTagged[strStgName + "\t" + strStreamName] = strData;
        }

        public void RemoveTaggedTxtData(string strStgName, string strStreamName)
        {
            m_oTagged.Remove(strStgName + "\t" + strStreamName);
        }

        /// <summary>Ends the access, writing the changes into the file when asked (non-zero).</summary>
        public void CompleteTaggedTxt(int blnSaveChanges)
        {
            if (blnSaveChanges != 0)
                TaggedText.WriteFile(m_sTaggedFile, m_oTagged);
            m_oTagged = null;
        }
    }

    public partial class EngineDocument
    {
        internal SortedDictionary<string, string> Tagged { get; private set; } = new SortedDictionary<string, string>(StringComparer.Ordinal);

        /// <summary>Takes the tagged text its file keeps now.</summary>
        public void RefreshTaggedText()
        {
            if (FullName != null)
                Tagged = TaggedText.ReadFile(FullName);
        }
    }
}
