/*
 * Stand-in for the engine's native document-properties server: the managed classes under the
 * CLSIDs of CustomDocPropsClass, CustomDocPropClass and SummaryInfoPropsClass, which the COM runtime
 * stand-in (stubs/native) serves to 077's `new`. They read and write the OLE property sets of a
 * structured-storage file (through OpenMcdf): the user-defined section of the
 * "\u0005DocumentSummaryInformation" stream holds the custom properties, the
 * "\u0005SummaryInformation" stream the title, subject, author and the rest. The file is the one
 * OpenDocument names, or the Parent document's. Custom properties are kept when the document is
 * closed (or Parent is cleared) after a change in read-write mode; summary properties at once.
 * PropertySetStream reads and writes the property-set format (MS-OLEPS) for the value types the
 * callers pass: strings, 16- and 32-bit integers, singles, doubles, booleans and dates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using OpenMcdf;
using Valnovex.RAD2D.Components.DocProperties;

namespace Valnovex.RAD2D.Interop.Components.DocProperties
{
    [Guid("5B0E6A20-3C2D-4E8F-9A71-0C4D2E6F8A01"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CustomDocPropsServer : CustomDocProps
    {
        internal const string StreamName = "\u0005DocumentSummaryInformation";
        internal static readonly Guid DocSummaryFormat = new Guid("D5CDD502-2E9C-101B-9397-08002B2CF9AE");
        internal static readonly Guid UserDefinedFormat = new Guid("D5CDD505-2E9C-101B-9397-08002B2CF9AE");

        private readonly List<DocProp> m_props = new List<DocProp>();
        private List<PropertySection> m_sections;
        private string m_fileName;
        private object m_parent;
        internal bool ReadOnly;
        internal bool Changed;

        public void OpenDocument(string Name, AccessConstant AccessMode)
        {
            CloseDocument();
            m_sections = PropertySetStream.Read(Name, StreamName);
            PropertySection user = m_sections.FirstOrDefault(s => s.FormatId == UserDefinedFormat);
            if (user != null)
                foreach (KeyValuePair<int, object> value in user.Values.Where(v => v.Key > 1))
                    m_props.Add(new DocProp(this, user.Names[value.Key], value.Value));
            m_fileName = Name;
            ReadOnly = AccessMode == AccessConstant.igReadOnly;
        }

        /// <summary>Keeps a read-write document's changes in its file, then forgets the document.</summary>
        public void CloseDocument()
        {
            if (m_fileName != null && Changed)
            {
                m_sections.RemoveAll(s => s.FormatId == UserDefinedFormat);
                if (m_sections.Count == 0)
                    m_sections.Add(new PropertySection { FormatId = DocSummaryFormat });
                var user = new PropertySection { FormatId = UserDefinedFormat };
                for (int i = 0; i < m_props.Count; i++)
                {
                    user.Names[i + 2] = m_props[i].Name;
                    user.Values[i + 2] = m_props[i].Value;
                }
                m_sections.Add(user);
                PropertySetStream.Write(m_fileName, StreamName, m_sections);
            }
            m_props.Clear();
            m_sections = null;
            m_fileName = null;
            ReadOnly = false;
            Changed = false;
        }

        /// <summary>The parent document: its file's properties, opened for reading and writing.</summary>
        public object Parent
        {
            get { return m_parent; }
            set
            {
                CloseDocument();
                m_parent = value;
                if (value != null)
                    OpenDocument(((dynamic)value).FullName, AccessConstant.igReadWrite);
            }
        }

        public int Count { get { return m_props.Count; } }

        /// <summary>A new property with its first value, or the one of that name as it is.</summary>
        public CustomDocProp Add(string Name, object Value)
        {
            DocProp prop = Find(Name);
            if (prop == null)
            {
                Writable();
                prop = new DocProp(this, Name, PropertySetStream.Stored(Value));
                m_props.Add(prop);
                Changed = true;
            }
            return CustomDocPropServer.AsComObject(prop);
        }

        public void Remove(object Index)
        {
            Writable();
            m_props.Remove(At(Index));
            Changed = true;
        }

        /// <summary>By position (from 1) or by name (in any case).</summary>
        public object this[object Index] { get { return CustomDocPropServer.AsComObject(At(Index)); } }

        internal void Writable()
        {
            if (m_fileName == null || ReadOnly)
                throw new COMException("The document's properties are not open for writing.", unchecked((int)0x80030005));
        }

        private DocProp At(object index)
        {
            DocProp prop = index is string ? Find((string)index)
                : m_props.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (prop == null)
                throw new ArgumentException("No custom property " + index + ".");
            return prop;
        }

        private DocProp Find(string name)
        {
            return m_props.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    [Guid("5B0E6A21-3C2D-4E8F-9A71-0C4D2E6F8A01"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class CustomDocPropServer : CustomDocProp
    {
        // The property that the next server made on this thread serves (see AsComObject).
        [ThreadStatic]
        private static DocProp s_next;
        private readonly DocProp m_prop;

        public CustomDocPropServer()
        {
            m_prop = s_next ?? new DocProp(null, null, null);
        }

        public string Name { get { return m_prop.Name; } }

        /// <summary>The value's variant type, as PropertyTypeConstants counts it.</summary>
        public int Type { get { return PropertySetStream.VariantType(m_prop.Value); } }

        public object Value
        {
            get { return m_prop.Value; }
            set
            {
                if (m_prop.Owner != null)
                {
                    m_prop.Owner.Writable();
                    m_prop.Owner.Changed = true;
                }
                m_prop.Value = PropertySetStream.Stored(value);
            }
        }

        [DllImport("ole32.dll")]
        private static extern IntPtr SpelHost_Foreign(IntPtr unknown);

        /// <summary>
        /// The property as the native server hands its own out: a COM object, which the caller
        /// releases (through the COM runtime stand-in's forwarding object, stubs/native).
        /// </summary>
        internal static CustomDocProp AsComObject(DocProp prop)
        {
            s_next = prop;
            IntPtr unknown = Marshal.GetIUnknownForObject(new CustomDocPropServer()), foreign = SpelHost_Foreign(unknown);
            s_next = null;
            try { return (CustomDocProp)Marshal.GetObjectForIUnknown(foreign); }
            finally { Marshal.Release(foreign); Marshal.Release(unknown); }
        }
    }

    /// <summary>One custom property of an open document: its collection, name and value.</summary>
    public class DocProp
    {
        internal readonly CustomDocPropsServer Owner;
        internal readonly string Name;
        internal object Value;

        internal DocProp(CustomDocPropsServer owner, string name, object value)
        {
            Owner = owner;
            Name = name;
            Value = value;
        }
    }

    [Guid("5B0E6A22-3C2D-4E8F-9A71-0C4D2E6F8A01"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class SummaryInfoPropsServer : SummaryInfoProps
    {
        private const string StreamName = "\u0005SummaryInformation";
        private static readonly Guid SummaryFormat = new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9");

        /// <summary>The document whose file holds the summary information.</summary>
        public object Parent { get; set; }

        public string Title { get { return Get(2); } set { Set(2, value); } }
        public string Subject { get { return Get(3); } set { Set(3, value); } }
        public string Author { get { return Get(4); } set { Set(4, value); } }
        public string Keywords { get { return Get(5); } set { Set(5, value); } }
        public string Comments { get { return Get(6); } set { Set(6, value); } }
        public string Template { get { return Get(7); } }
        public string LastAuthor { get { return Get(8); } set { Set(8, value); } }

        private string FileName
        {
            get
            {
                if (Parent == null)
                    throw new COMException("No parent document.", unchecked((int)0x80004003));
                return ((dynamic)Parent).FullName;
            }
        }

        private string Get(int id)
        {
            PropertySection summary = PropertySetStream.Read(FileName, StreamName).FirstOrDefault(s => s.FormatId == SummaryFormat);
            object value = null;
            return summary != null && summary.Values.TryGetValue(id, out value) ? Convert.ToString(value) : "";
        }

        private void Set(int id, string value)
        {
            string fileName = FileName;
            List<PropertySection> sections = PropertySetStream.Read(fileName, StreamName);
            PropertySection summary = sections.FirstOrDefault(s => s.FormatId == SummaryFormat);
            if (summary == null)
                sections.Insert(0, summary = new PropertySection { FormatId = SummaryFormat });
            summary.Values[id] = value ?? "";
            PropertySetStream.Write(fileName, StreamName, sections);
        }
    }

    /// <summary>One section of a property set: its format id, values by property id and the names
    /// of its dictionary (property 0); the code page (property 1) is written as UTF-16.</summary>
    internal class PropertySection
    {
        public Guid FormatId;
        public SortedDictionary<int, object> Values = new SortedDictionary<int, object>();
        public Dictionary<int, string> Names = new Dictionary<int, string>();
    }

    /// <summary>Reads and writes a property-set stream of a compound file (MS-OLEPS).</summary>
    internal static class PropertySetStream
    {
        private const ushort VT_I2 = 2, VT_I4 = 3, VT_R4 = 4, VT_R8 = 5, VT_DATE = 7, VT_BSTR = 8, VT_BOOL = 11,
            VT_I1 = 16, VT_UI1 = 17, VT_UI2 = 18, VT_UI4 = 19, VT_INT = 22, VT_UINT = 23, VT_LPSTR = 30, VT_LPWSTR = 31, VT_FILETIME = 64;
        private const int UnicodeCodePage = 1200;

        /// <summary>The value as a property set keeps it: strings, numbers, booleans and dates.</summary>
        internal static object Stored(object value)
        {
            if (value is string || value is short || value is int || value is float || value is double || value is bool || value is DateTime)
                return value;
            if (value is byte || value is sbyte || value is ushort)
                return Convert.ToInt32(value);
            if (value is decimal || value is long || value is uint)
                return Convert.ToDouble(value);
            if (value is Enum)
                return Convert.ToInt32(value);
            return Convert.ToString(value) ?? "";
        }

        internal static int VariantType(object value)
        {
            if (value is short) return VT_I2;
            if (value is int) return VT_I4;
            if (value is float) return VT_R4;
            if (value is double) return VT_R8;
            if (value is DateTime) return VT_DATE;
            if (value is bool) return VT_BOOL;
            return VT_BSTR;
        }

        /// <summary>The sections of the file's stream; none when the stream is missing.</summary>
        internal static List<PropertySection> Read(string fileName, string streamName)
        {
            var sections = new List<PropertySection>();
            byte[] data;
            using (RootStorage root = RootStorage.OpenRead(fileName))
            {
                CfbStream stream;
                if (!root.TryOpenStream(streamName, out stream))
                    return sections;
                using (stream)
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    data = bytes.ToArray();
                }
            }
            // The stream is read as a little-endian property set without checking its 0xFFFE
            // byte-order mark or its version. Only the section count and the sections are taken;
            // the header's class id and OS version are skipped.
            int count = BitConverter.ToInt32(data, 24);
            for (int i = 0; i < count; i++)
            {
                var section = new PropertySection { FormatId = new Guid(data.Skip(28 + 20 * i).Take(16).ToArray()) };
                int start = BitConverter.ToInt32(data, 44 + 20 * i);
                int properties = BitConverter.ToInt32(data, start + 4);
                var offsets = new Dictionary<int, int>();
                for (int p = 0; p < properties; p++)
                    offsets[BitConverter.ToInt32(data, start + 8 + 8 * p)] = start + BitConverter.ToInt32(data, start + 12 + 8 * p);
                Encoding text = offsets.ContainsKey(1) ? TextOf(BitConverter.ToInt16(data, offsets[1] + 4)) : Encoding.Unicode;
                foreach (KeyValuePair<int, int> at in offsets.Where(o => o.Key > 1))
                {
                    object value = ReadValue(data, at.Value, text);
                    // Values of any variant type that ReadValue does not list come back null and
                    // are left out of the section. That covers vectors, blobs, 64-bit integers and
                    // the other types the property-set format defines. A later Write of these
                    // sections therefore drops them from the file, both for custom properties
                    // saved by CloseDocument and for summary properties saved by Set.
                    if (value != null) section.Values[at.Key] = value;
                }
                if (offsets.ContainsKey(0))
                {
                    int pos = offsets[0] + 4;
                    for (int n = BitConverter.ToInt32(data, offsets[0]); n > 0; n--)
                    {
                        int id = BitConverter.ToInt32(data, pos), length = BitConverter.ToInt32(data, pos + 4);
                        bool unicode = text == Encoding.Unicode;
                        int size = unicode ? 2 * length : length;
                        section.Names[id] = text.GetString(data, pos + 8, size).TrimEnd('\0');
                        pos += 8 + (unicode ? (size + 3) & ~3 : size);
                    }
                }
                sections.Add(section);
            }
            return sections;
        }

        private static Encoding TextOf(short codePage)
        {
            if ((ushort)codePage == UnicodeCodePage) return Encoding.Unicode;
            try { return Encoding.GetEncoding((ushort)codePage); }
            catch (Exception) { return Encoding.GetEncoding(28591); }
        }

        private static object ReadValue(byte[] data, int pos, Encoding text)
        {
            int body = pos + 4;
            switch (BitConverter.ToUInt16(data, pos))
            {
                case VT_I2: return BitConverter.ToInt16(data, body);
                case VT_I1: return (int)(sbyte)data[body];
                case VT_UI1: return (int)data[body];
                case VT_UI2: return (int)BitConverter.ToUInt16(data, body);
                case VT_I4: case VT_INT: return BitConverter.ToInt32(data, body);
                case VT_UI4: case VT_UINT: return (double)BitConverter.ToUInt32(data, body);
                case VT_R4: return BitConverter.ToSingle(data, body);
                case VT_R8: return BitConverter.ToDouble(data, body);
                case VT_BOOL: return BitConverter.ToInt16(data, body) != 0;
                case VT_DATE: return DateTime.FromOADate(BitConverter.ToDouble(data, body));
                case VT_FILETIME: return DateTime.FromFileTime(BitConverter.ToInt64(data, body));
                case VT_LPSTR: case VT_BSTR:
                    return text.GetString(data, body + 4, BitConverter.ToInt32(data, body)).TrimEnd('\0');
                case VT_LPWSTR:
                    return Encoding.Unicode.GetString(data, body + 4, 2 * BitConverter.ToInt32(data, body)).TrimEnd('\0');
                default: return null;
            }
        }

        /// <summary>Replaces the file's stream by these sections.</summary>
        internal static void Write(string fileName, string streamName, List<PropertySection> sections)
        {
            var body = new MemoryStream();
            var writer = new BinaryWriter(body);
            writer.Write((ushort)0xFFFE);
            writer.Write((ushort)0);
            writer.Write(0x00020006);
            // The header's class id is written as zeros and the OS version as this fixed value,
            // whatever the stream held before.
            writer.Write(new byte[16]);
            writer.Write(sections.Count);
            int start = 28 + 20 * sections.Count;
            var blocks = sections.Select(Section).ToList();
            for (int i = 0; i < sections.Count; i++)
            {
                writer.Write(sections[i].FormatId.ToByteArray());
                writer.Write(start);
                start += blocks[i].Length;
            }
            blocks.ForEach(writer.Write);
            using (RootStorage root = RootStorage.Open(fileName, FileMode.Open))
            {
                if (root.ContainsEntry(streamName))
                    root.Delete(streamName);
                using (CfbStream stream = root.CreateStream(streamName))
                    body.WriteTo(stream);
            }
        }

        private static byte[] Section(PropertySection section)
        {
            var values = new List<KeyValuePair<int, byte[]>>();
            // Every section written here gets code page 1200, and Value writes every string as
            // VT_LPWSTR, whatever code page the section was read with. The property-set format
            // itself lets a section keep any code page.
            values.Add(new KeyValuePair<int, byte[]>(1, Typed(VT_I2, BitConverter.GetBytes((short)UnicodeCodePage))));
            if (section.Names.Count > 0)
            {
                var names = new MemoryStream();
                var writer = new BinaryWriter(names);
                writer.Write(section.Names.Count);
                foreach (KeyValuePair<int, string> name in section.Names)
                {
                    writer.Write(name.Key);
                    writer.Write(name.Value.Length + 1);
                    writer.Write(Padded(Encoding.Unicode.GetBytes(name.Value + "\0")));
                }
                values.Insert(0, new KeyValuePair<int, byte[]>(0, Padded(names.ToArray())));
            }
            values.AddRange(section.Values.Select(v => new KeyValuePair<int, byte[]>(v.Key, Value(v.Value))));
            var block = new MemoryStream();
            var output = new BinaryWriter(block);
            int offset = 8 + 8 * values.Count;
            output.Write(offset + values.Sum(v => v.Value.Length));
            output.Write(values.Count);
            foreach (KeyValuePair<int, byte[]> value in values)
            {
                output.Write(value.Key);
                output.Write(offset);
                offset += value.Value.Length;
            }
            values.ForEach(v => output.Write(v.Value));
            return block.ToArray();
        }

        private static byte[] Value(object value)
        {
            if (value is short) return Typed(VT_I2, BitConverter.GetBytes((short)value));
            if (value is int) return Typed(VT_I4, BitConverter.GetBytes((int)value));
            if (value is float) return Typed(VT_R4, BitConverter.GetBytes((float)value));
            if (value is double) return Typed(VT_R8, BitConverter.GetBytes((double)value));
            if (value is bool) return Typed(VT_BOOL, BitConverter.GetBytes((short)((bool)value ? -1 : 0)));
            if (value is DateTime) return Typed(VT_FILETIME, BitConverter.GetBytes(((DateTime)value).ToFileTime()));
            string text = Convert.ToString(value) + "\0";
            return Typed(VT_LPWSTR, BitConverter.GetBytes(text.Length).Concat(Encoding.Unicode.GetBytes(text)).ToArray());
        }

        private static byte[] Typed(ushort type, byte[] value)
        {
            return Padded(BitConverter.GetBytes((int)type).Concat(value).ToArray());
        }

        private static byte[] Padded(byte[] bytes)
        {
            Array.Resize(ref bytes, (bytes.Length + 3) & ~3);
            return bytes;
        }
    }
}
