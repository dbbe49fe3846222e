namespace ElviLio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Contents are exchanged as a single VARIANT.
    /// </summary>
    [ComImport, Guid("9AC6EACF-6A53-42AB-BFED-56CDDBC935CB"), TypeLibType((short) 4160)]
    public interface IOptions
    {
        /// <summary>
        /// Returns a VARIANT, and callers must cast it to the expected type.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TestGetContents();
        [DispId(3)]
        void TestSetContents([In, MarshalAs(UnmanagedType.Struct)] object newVal);
    }
}
