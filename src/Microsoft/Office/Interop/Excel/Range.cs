/*
 * Declares the Excel Range members needed to write cell values and lay out a printed table: column
 * and row sizes, autofit, alignment, wrapping, font and fill. The interface is dispatch-only, so
 * every call goes through IDispatch by its DispId. Those numbers must match Excel's, while member
 * order here has no effect. Values cross as VARIANTs typed object, and the Ranges returned by
 * get_Range or EntireColumn chain into further calls on this same interface.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat this declaration, and any other
    /// carrying the same GUID, as one type.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public partial interface Range : IEnumerable
    {
        /// <summary>
        /// Fits row heights or column widths to their contents, so call it after the values are
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(237)]
        object AutoFit();

        /// <summary>
        /// Excel measures this in character widths of the standard font, unlike the read-only
        /// Width, which is in points.
        /// </summary>
        object ColumnWidth
        {
            [DispId(242)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            get;
            [DispId(242)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        /// <summary>
        /// Default member (DispId 0): on a range starting at B2, r[1, 1] is B2 and r[2, 3] is D3,
        /// counting from 1.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        Range EntireColumn
        {
            [DispId(246)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared as a SpecialName accessor because C# cannot declare a property with arguments;
        /// Cell2, when given, is the opposite corner of the rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, DispId(197)]
        Range get_Range([In][MarshalAs(UnmanagedType.Struct)] object Cell1, [MarshalAs(UnmanagedType.Struct), In][Optional] object Cell2);

        object RowHeight
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(272)]
            get;
            [DispId(272)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        [DispId(235)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Select();

        /// <summary>
        /// get_Value and set_Value share DispId 6 as the two halves of one parameterized property;
        /// RangeValueDataType may be omitted.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([MarshalAs(UnmanagedType.Struct)] [In][Optional] object RangeValueDataType);

        /// <summary>
        /// The value to write comes last, after the optional data-type argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [SpecialName]
        [DispId(6)]
        void set_Value([MarshalAs(UnmanagedType.Struct)][In][Optional] object RangeValueDataType, [MarshalAs(UnmanagedType.Struct)][In][Optional] object value);

        object VerticalAlignment
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(137)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            get;
            [DispId(137)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        object Width
        {
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(122)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            get;
        }

        object WrapText
        {
            [DispId(276)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(276)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        object HorizontalAlignment
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(136)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(136)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        /// <summary>
        /// Changes made through the returned Font apply to every cell in the range at once.
        /// </summary>
        Font Font
        {
            [DispId(146)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Interior Interior
        {
            [DispId(129)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
