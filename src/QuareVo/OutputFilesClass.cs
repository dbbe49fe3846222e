/*
 * Binds the creatable COM class behind IOutputFiles, so new OutputFilesClass() yields a collection
 * that supports Item, Add and foreach through the COM enumerator.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QuareVo
{
    // CLSID_OutputFiles = 930E57E4-08DC-4AD7-B43E-FE7BCDF18945
    [Guid("930E57E4-08DC-4AD7-B43E-FE7BCDF18945")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [DefaultMember("Item")]
    public class OutputFilesClass : IOutputFiles, OutputFiles, System.Collections.IEnumerable
    {
        /// <summary>
        /// The return type is object, so callers must cast each element to the type they expect.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In] int Index);

        [DispId(2)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] OutputFile pVal);

        /// <summary>
        /// Carries the same DispId and marshaler as IOutputFiles.GetEnumerator, so foreach on the
        /// class and on the interface produces the same kind of enumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
