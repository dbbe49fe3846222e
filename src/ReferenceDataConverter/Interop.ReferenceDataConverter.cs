/*
 * Declares the managed COM interop types for a catalogue conversion component: a conversion
 * interface, a per-material interface, an event interface with matching delegates, and the two
 * enums passed across the boundary. Each member is an InternalCall stub forwarded to the COM
 * object, with strings marshaled as BSTRs. Materials are handed in through AddM2Material or
 * SetM2Materials. The Add, Populate and Set steps each report success as a bool, and
 * CreateM3Catalogue returns an alCatManEnum status.
 */
namespace ReferenceDataConverter
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute the interface is dual, so COM binds by vtable slot as well
    /// as by DispId. The method order and DispIds here must match the COM type exactly, or calls
    /// reach the wrong member.
    /// </summary>
    [ComImport, Guid("77B4046B-F3FE-474C-A451-577DFB1AAAB4"), TypeLibType((short) 4304)]
    public interface _M2CatConversion
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        void AddM2Material([In, MarshalAs(UnmanagedType.Interface)] M2Material m2mat);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        void SetM2Materials([In, Out] ref M2Material[] M2Materials);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] [return: MarshalAs(UnmanagedType.Interface)]
        M2Material GetM2Material([In, Out] ref int l);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void RemoveAllM2Materials();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileNameForType([In] eM2FileType FileType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        bool AddBoltCodes();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        bool AddImpliedMaterials();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        bool AddDefaultChoices();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        alCatManEnum CreateM3Catalogue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetM2ItemCodeSet([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
        void AddM2ItemCodeSet([In, MarshalAs(UnmanagedType.BStr)] string strICSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetM2DescriptionSet([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        void AddM2DescriptionSet([In, MarshalAs(UnmanagedType.BStr)] string strDescSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003f)]
        bool AddMinimumTubeLength();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)]
        bool PopulateBranchTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030041)]
        bool SetCategoryBores();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030042)]
        bool PopulateFlangeTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030065)] [return: MarshalAs(UnmanagedType.Struct)]
        object PopulateBendTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030073)]
        void SetAdditionalData([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030088)] [return: MarshalAs(UnmanagedType.BStr)]
        string fGetWord([In, MarshalAs(UnmanagedType.BStr)] string TextLine, [In] short n);
    }

    /// <summary>
    /// Items are read and written through indexed Get/Set pairs. Its DispIds overlap those of
    /// _M2CatConversion, which is allowed because each interface resolves DispIds separately.
    /// </summary>
    [ComImport, TypeLibType((short) 4304), Guid("64F5E804-5A74-44F1-BA0C-F2F5B2E3C6C0")]
    public interface _M2Material
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000C)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetItemCode([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000D)]
        void SetItemCode([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string strItemCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000E)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescription([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000F)]
        void SetDescription([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string strDescription);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetComponentAttribute([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        void SetComponentAttribute([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string strAtt);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetMaterialAttribute([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void SetMaterialAttribute([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string strAtt);
    }

    /// <summary>
    /// Interface type 2 is IDispatch-only, so these events arrive only by DispId, which ties each
    /// of 1 to 3 to its named method.
    /// </summary>
    [ComImport, InterfaceType((short) 2), Guid("AB680FBA-CBE9-4E1E-BB08-D25ADAC4FC08"), TypeLibType((short) 4240)]
    public interface __M2CatConversion
    {
        /// <summary>
        /// PreserveSig stops the HRESULT from being turned into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void MaterialAdded();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void BoltTableEntryAdded();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void BranchTableEntryAdded();
    }

    /// <summary>
    /// Each of these delegates takes no arguments and returns nothing, matching the event method of
    /// the same name on __M2CatConversion.
    /// </summary>
    [ComVisible(false)]
    public delegate void __M2CatConversion_BoltTableEntryAddedEventHandler();

    [ComVisible(false)]
    public delegate void __M2CatConversion_BranchTableEntryAddedEventHandler();

    [ComVisible(false)]
    public delegate void __M2CatConversion_MaterialAddedEventHandler();

    [Guid("D4AC5D97-3D5E-4119-9189-B31E19560055")]
    public enum alCatManEnum
    {
        /// <summary>
        /// The values are implicit (0, 1, 2), so inserting or reordering members changes what
        /// CreateM3Catalogue's results mean.
        /// </summary>
        alCatManSuccess,
        alCatManWarning,
        alCatManError
    }

    [Guid("05F7B46E-EF93-4B3C-AFFA-D2CE77F2E54B")]
    public enum eM2FileType
    {
        /// <summary>
        /// The values run implicitly from 0 to 9 in declaration order, and GetFileNameForType
        /// receives these integers, so reordering changes which file is selected.
        /// </summary>
        eFTCAT,
        eFTCIF,
        eFTFDF,
        eFTSPN,
        eFTCHO,
        eFTBLT,
        eFTIML,
        eFTCON,
        eFTMDB,
        eFTLOG
    }
}
