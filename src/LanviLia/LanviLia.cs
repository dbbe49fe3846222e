/*
 * Declares the managed COM interop layer for an index over POD files. The index interface takes
 * files through AddFile and RemoveFile, and maps a COM object to its index node or its object
 * type. The node interface reaches an ancestor of a given type, and an enum names those types. Two
 * coclasses carry the GUIDs used to create the native objects, and their extern methods have no
 * managed bodies. Each DispId on a coclass method equals the one on the interface member of the
 * same name, so late-bound and early-bound calls reach the same slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LanviLia
{
    // COM interfaces for IPODFileIndex and IPODIndexNode
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("AD716C35-F86B-4C49-A7EC-27B31AECA47D")]
    public interface IPODFileIndex
    {
        /// <summary>
        /// The object is marshalled as a raw IUnknown, so a caller can pass any COM object without
        /// casting it to a specific interface first; the node comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PODIndexNode Lookup([In, MarshalAs(UnmanagedType.IUnknown)] object Object);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void AddFile([In, MarshalAs(UnmanagedType.Interface)] CalraTix.POD File);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void RemoveFile([In, MarshalAs(UnmanagedType.Interface)] CalraTix.POD File);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        PODFileObjType LookUpType([In, MarshalAs(UnmanagedType.IUnknown)] object Object);

        /// <summary>
        /// The native BStr is converted by the marshaller into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DumpContents();

        /// <summary>
        /// Optional together with IUnknownConstant makes an omitted argument arrive as a null
        /// IUnknown rather than a missing parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Update([In, Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown)] object Object);

        /// <summary>
        /// Dispatch ids must match the type library; id 7 is not declared here, so a new member
        /// cannot assume the ids run consecutively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PODIndexNode LookupAncestorByType([In, MarshalAs(UnmanagedType.IUnknown)] object Object, [In] PODFileObjType AncestorType);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BA0B27D0-5F04-4F55-BEBA-8667D3B2DC26")]
    public interface IPODIndexNode
    {
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of an indexed property
        /// AncestorByType that takes the wanted type as its index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PODIndexNode get_AncestorByType([In] PODFileObjType Type);
    }

    // Enum for PODFileObjType
    public enum PODFileObjType
    {
        /// <summary>
        /// These integers cross the COM boundary as-is, so renumbering any member changes what the
        /// native side receives; zero, the default of an unset value, maps to pfotUnknown.
        /// </summary>
        pfotUnknown = 0,
        pfotPODFile = 1,
        pfotPipelines = 2,
        pfotPipeline = 3,
        pfotComponents = 4,
        pfotInformationElements = 5,
        pfotMaterials = 6,
        pfotSkews = 7,
        pfotComponent = 8,
        pfotInformationElement = 9,
        pfotMaterial = 10,
        pfotSkew = 11,
        pfotAttributes = 12,
        pfotComponentKeypoints = 13,
        pfotComponentLegs = 14,
        pfotKeypoint = 15,
        pfotLeg = 16,
        pfotAttribute = 17,
        pfotComponentKeypoint = 18,
        pfotComponentLeg = 19,
        pfotGraphic = 20,
        pfotSheets = 21,
        pfotSheet = 22,
    }

    // Helper classes to hold the connection cookie
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPODFileIndexEvents_SinkHelper : _IPODFileIndexEvents
    {
        /// <summary>
        /// Holds the connection-point cookie for the event sink; zero means no connection has been
        /// recorded yet.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the cookie starts at zero.
        /// </summary>
        internal _IPODFileIndexEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPODIndexNodeEvents_SinkHelper : _IPODIndexNodeEvents
    {
        /// <summary>
        /// Same cookie role as the index sink, for node events.
        /// </summary>
        public int m_dwCookie;

        internal _IPODIndexNodeEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    // Concrete CoClass implementing both interfaces and the events
    [ComImport, Guid("082175DB-DB62-4F24-8D8C-8EA8C7B0ADE7"), ClassInterface(ClassInterfaceType.None),
     TypeLibType(TypeLibTypeFlags.FCanCreate),
     ComSourceInterfaces("LanviLia._IPODFileIndexEvents\0\0")]
    public class PODFileIndexClass : IPODFileIndex, PODFileIndex, _IPODFileIndexEvents_Event
    {
        /// <summary>
        /// InternalCall extern members have no managed body; the runtime forwards each call to the
        /// native object created from the coclass GUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PODIndexNode Lookup([In, MarshalAs(UnmanagedType.IUnknown)] object Object);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public extern virtual void AddFile([In, MarshalAs(UnmanagedType.Interface)] CalraTix.POD File);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public extern virtual void RemoveFile([In, MarshalAs(UnmanagedType.Interface)] CalraTix.POD File);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public extern virtual void Clear();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public extern virtual PODFileObjType LookUpType([In, MarshalAs(UnmanagedType.IUnknown)] object Object);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string DumpContents();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public extern virtual void Update([In, Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown)] object Object);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PODIndexNode LookupAncestorByType([In, MarshalAs(UnmanagedType.IUnknown)] object Object,
                                                                 [In] PODFileObjType AncestorType);
    }

    // Concrete CoClass implementing the node interface and its events
    [ComImport, Guid("418E9057-718C-4EBA-9994-8B6B61799606"), ClassInterface(ClassInterfaceType.None),
     TypeLibType(TypeLibTypeFlags.FCanCreate),
     ComSourceInterfaces("LanviLia._IPODIndexNodeEvents\0\0")]
    public class PODIndexNodeClass : IPODIndexNode, PODIndexNode, _IPODIndexNodeEvents_Event
    {
        /// <summary>
        /// Forwarded like the index methods; DispId 8 matches the node interface's getter so both
        /// views hit the same dispatch slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PODIndexNode get_AncestorByType([In] PODFileObjType Type);
    }
}
