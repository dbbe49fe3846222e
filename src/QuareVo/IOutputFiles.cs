/*
 * Declares a COM collection of OutputFile objects that can be indexed, added to and walked with
 * foreach.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [ComImport]
    [Guid("74427FE4-FAFE-4FD0-8BAD-E6358B9FC2D4")]
    [TypeLibType(0x1040)]
    [DefaultMember("Item")]
    public interface IOutputFiles : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers, matching DefaultMember,
        /// and the VARIANT result arrives as object.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Item([In] int Index);

        [DispId(2)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] OutputFile pVal);

        /// <summary>
        /// DispId -4 marks the enumerator, and the custom marshaler wraps the server's IEnumVARIANT
        /// as an IEnumerator; new hides IEnumerable.GetEnumerator with this one.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
