/*
 * Exposes a creatable COM factory to .NET. Constructing SPFactoryClass makes the runtime create
 * the registered COM class named by its CLSID and wrap it. Every property read or Dispose call is
 * then forwarded to that COM object. The getters return interface-typed wrappers for the client
 * library's data objects, so callers obtain an object here and then work only through its
 * interface. The class keeps no managed state, so anything shared between the returned objects
 * lives on the COM side.
 */
namespace WelleLia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    using Valnovex.BELTEVIK;

#pragma warning disable CS0108
    [ComImport, Guid("5C662D66-FA88-4044-A524-DFA06C780A71"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPFactoryClass : _SPFactory, SPFactory, ISPFactory
    {
        /// <summary>
        /// Each getter is extern and InternalCall, so it has no managed body and the runtime
        /// dispatches it to the COM object. MarshalAs Interface wraps the returned COM interface
        /// pointer in a runtime callable wrapper of the declared type. Whether a read yields a
        /// fresh object is decided by the COM class.
        /// </summary>
        public virtual extern ISPAttribute CreateSPAttribute { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPAttributes CreateSPAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPAttribution CreateSPAttribution { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPAttributions CreateSPAttributions { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPCategory CreateSPCategory { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPCategorys CreateSPCategorys { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPCriterion CreateSPCriterion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPCriterions CreateSPCriterions { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Reading any of these properties is a call into the COM object, not a field fetch. A
        /// debugger that evaluates properties in watch or locals windows may therefore trigger
        /// these getters as well.
        /// </summary>
        public virtual extern ISPDataPile CreateSPDataPile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPEnumeratedAttribute CreateSPEnumeratedAttribute { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPEnumeratedAttributes CreateSPEnumeratedAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPEnumAttList CreateSPEnumAttList { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPEnumAttLists CreateSPEnumAttLists { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPEnumAttListsInfo CreateSPEnumAttListsInfo { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPFilter CreateSPFilter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPFilters CreateSPFilters { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The wrapper is typed to the declared interface. Casting it to another interface is
        /// answered by the COM object's QueryInterface and fails at run time if that interface is
        /// not supported.
        /// </summary>
        public virtual extern ISPFilterCursor CreateSPFilterCursor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItem CreateSPItem { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItems CreateSPItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItemType CreateSPItemType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItemTypes CreateSPItemTypes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItemRelationship CreateSPItemRelationship { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPItemRelationships CreateSPItemRelationships { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The returned objects hold COM references. Releasing a wrapper early with
        /// Marshal.ReleaseComObject makes any later call through it throw an
        /// InvalidComObjectException.
        /// </summary>
        public virtual extern ISPNavigation CreateSPNavigation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPSort CreateSPSort { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPSorts CreateSPSorts { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPLayout CreateSPTPLayout { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPLayouts CreateSPTPLayouts { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPView CreateSPTPView { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPViews CreateSPTPViews { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPReport CreateSPReport { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPReports CreateSPReports { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPReportItem CreateSPReportItem { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPReportItems CreateSPReportItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPAttribute CreateSPTPAttribute { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern ISPTPAttributes CreateSPTPAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This getter is the only one without the SP prefix in its name. Its return type,
        /// IReadWriteCache, is marshalled the same way as the others.
        /// </summary>
        public virtual extern IReadWriteCache CreateReadWriteCache { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Like the other getters, this one takes no arguments. Any configuration of the returned
        /// object has to be done afterwards through its own interface.
        /// </summary>
        public virtual extern ISPPagination CreateSPPagination { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Dispose is forwarded to the COM object like the getters. It does not release the runtime
        /// callable wrapper, which stays alive until Marshal.ReleaseComObject is called or the
        /// garbage collector finalizes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
    }
#pragma warning restore CS0108
}
