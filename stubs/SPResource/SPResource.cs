/*
 * Stand-in for the product's native resource server (the SPResource type library: interface ISPRes,
 * coclass SPResClass), which 116's SPRes wraps. The native server read localized strings, bitmaps
 * and icons out of per-component resource DLLs; here a component's resources are a folder,
 * <AppPath>/<SPCompName>/, holding strings.txt (one "id=text" a line) and bitmaps or icons named
 * after their id or name (<id>.bmp, <name>.bmp, <id>.ico). A string that no file holds comes back as
 * its id; a bitmap or icon that no file holds is a blank 16x16 picture. A picture's handle is a
 * 32-bit OLE_HANDLE: where the bitmap's handle (under Mono a libgdiplus pointer) doesn't fit in it,
 * the call fails with an OverflowException instead of handing out a cut handle. SPResClass is the coclass,
 * so SPRes's Marshal.FinalReleaseComObject finds a COM object: `new SPResClass()` reaches the
 * managed SPResServer below through the COM runtime stand-in (stubs/native), which answers for the
 * CLSID both carry (the native CLSIDs are not in the code; these are this stand-in's own).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPResource
{
    [ComImport, Guid("8C1B2F40-5E7A-4D3B-9A61-2F0C7D9E4B11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISPRes
    {
        string AppPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        string Error { [return: MarshalAs(UnmanagedType.BStr)] get; }
        string FullName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        int Locale { get; set; }
        int ResourceHandle { get; }
        string SPCompName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        int SetAppInstanceHandle { set; }
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_GetString(int resID);
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture get_GetBitmapByID(int resID);
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture get_GetBitmapByName([MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture get_GetIconByID(int resID);
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture get_GetIconByName([MarshalAs(UnmanagedType.BStr)] string name);
    }

    [ComImport, Guid("8C1B2F41-5E7A-4D3B-9A61-2F0C7D9E4B11"), ClassInterface(ClassInterfaceType.None)]
    public class SPResClass : ISPRes
    {
        public virtual extern string AppPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern string Error { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string FullName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern int Locale { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern int ResourceHandle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        public virtual extern string SPCompName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern int SetAppInstanceHandle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GetString(int resID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture get_GetBitmapByID(int resID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture get_GetBitmapByName([MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture get_GetIconByID(int resID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture get_GetIconByName([MarshalAs(UnmanagedType.BStr)] string name);
    }

    [Guid("8C1B2F41-5E7A-4D3B-9A61-2F0C7D9E4B11"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class SPResServer : ISPRes
    {
        private string m_compName;
        private Dictionary<int, string> m_strings;

        public string AppPath { get; set; }
        public string Error { get; private set; } = "";
        public string FullName { get { return Path.Combine(AppPath ?? "", m_compName ?? ""); } }
        public int Locale { get; set; } = 1033;
        public int ResourceHandle { get { return 0; } }
        public string SPCompName { get { return m_compName; } set { m_compName = value; m_strings = null; } }
        public int SetAppInstanceHandle { set { } }

        public string get_GetString(int resID)
        {
            if (m_strings == null)
            {
                m_strings = new Dictionary<int, string>();
                string file = Path.Combine(FullName, "strings.txt");
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int eq = line.IndexOf('=');
                        int id;
                        if (eq > 0 && int.TryParse(line.Substring(0, eq), out id)) m_strings[id] = line.Substring(eq + 1);
                    }
                else Error = "No resources: " + file;
            }
            string text;
            return m_strings.TryGetValue(resID, out text) ? text : resID.ToString();
        }

        public stdole.StdPicture get_GetBitmapByID(int resID) { return Picture(resID.ToString(), ".bmp"); }
        public stdole.StdPicture get_GetBitmapByName(string name) { return Picture(name, ".bmp"); }
        public stdole.StdPicture get_GetIconByID(int resID) { return Picture(resID.ToString(), ".ico"); }
        public stdole.StdPicture get_GetIconByName(string name) { return Picture(name, ".ico"); }

        private stdole.StdPicture Picture(string name, string extension)
        {
            string file = Path.Combine(FullName, name + extension);
            if (!File.Exists(file)) Error = "No picture: " + file;
            bool icon = extension == ".ico";
            using (Bitmap bitmap = File.Exists(file) ? (icon ? new Icon(file).ToBitmap() : new Bitmap(file)) : new Bitmap(16, 16))
                return new PictureHandle(icon ? bitmap.GetHicon() : bitmap.GetHbitmap());
        }

        /// <summary>A picture known by its native handle, as the native server hands it out.</summary>
        [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
        private class PictureHandle : stdole.StdPicture
        {
            private readonly int m_handle;
            // OLE_HANDLE is 32 bits; where a GDI+ handle (libgdiplus: a pointer) doesn't fit, the call fails.
            public PictureHandle(IntPtr handle) { m_handle = checked((int)handle.ToInt64()); }
            public int Handle { get { return m_handle; } }
            public int hPal { get { return 0; } set { } }
            public short Type { get { return 1; } }
            public int Width { get { return 0; } }
            public int Height { get { return 0; } }
            public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) { }
        }
    }
}
