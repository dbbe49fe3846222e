/*
 * Stand-in for Windows Script Host's WshShell (IWshRuntimeLibrary), which 093 uses to follow a
 * dragged shortcut to its target: CreateShortcut reads a .lnk file (the Shell Link binary format)
 * and gives its target path as the shortcut's TargetPath, from the link's local base path and
 * common path suffix, or its network share name and suffix, else its relative path beside the
 * link. A path that is no shortcut file gives an empty target.
 */
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut { TargetPath = File.Exists(PathLink) ? ReadTarget(PathLink) : string.Empty };
        }

        private static string ReadTarget(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C)
                return string.Empty;
            int flags = BitConverter.ToInt32(data, 0x14);
            int at = 0x4C;
            if ((flags & 0x1) != 0)
                at += 2 + BitConverter.ToUInt16(data, at);
            if ((flags & 0x2) != 0)
            {
                int info = at, infoFlags = BitConverter.ToInt32(data, info + 8);
                string suffix = Ansi(data, info + BitConverter.ToInt32(data, info + 24));
                if ((infoFlags & 0x1) != 0)
                    return Ansi(data, info + BitConverter.ToInt32(data, info + 16)) + suffix;
                if ((infoFlags & 0x2) != 0)
                {
                    int network = info + BitConverter.ToInt32(data, info + 20);
                    return Ansi(data, network + BitConverter.ToInt32(data, network + 8)) + "\\" + suffix;
                }
                at += BitConverter.ToInt32(data, info);
            }
            bool unicode = (flags & 0x80) != 0;
            if ((flags & 0x4) != 0)
                at += 2 + BitConverter.ToUInt16(data, at) * (unicode ? 2 : 1);
            if ((flags & 0x8) == 0)
                return string.Empty;
            int length = BitConverter.ToUInt16(data, at) * (unicode ? 2 : 1);
            string relative = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, at + 2, length);
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), relative));
        }

        private static string Ansi(byte[] data, int at)
        {
            int end = Array.IndexOf(data, (byte)0, at);
            return Encoding.Default.GetString(data, at, (end < 0 ? data.Length : end) - at);
        }

        private class WshShortcut : IWshShortcut
        {
            public string TargetPath { get; set; }
        }
    }
}
