/*
 * Wraps a creatable native pagination object whose extern members the runtime forwards to the
 * native instance, so the wrapper holds no managed state. DefinePage receives a data pile, a page
 * size and a navigation object. GetNextPage takes no source or size of its own, so it can only
 * draw on what the native object kept from an earlier DefinePage call. Dispose calls the native
 * object's own method.
 */
namespace WelleLia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.GuidAttribute("6E205600-FFA6-49B9-A6D7-F600122F234E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SPPaginationClass : _SPPagination, SPPagination, Valnovex.BELTEVIK.ISPPagination
    {
        /// <summary>
        /// The four trailing parameters are optional: C# callers may omit them and get "", false,
        /// true and 0. Every ref parameter is in/out, so NavigationObject, sAdditionalWhere, both
        /// flags and lEntityNumber may hold different values after the call. An SPNavigationClass
        /// instance can be passed as NavigationObject because it implements ISPNavigation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DefinePage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPDataPile DataPile, [System.Runtime.InteropServices.InAttribute()] int RowsPerPage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sAdditionalWhere, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] [System.Runtime.InteropServices.OptionalAttribute()] ref bool bGroupByLayout, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] [System.Runtime.InteropServices.OptionalAttribute()] ref bool bParentIDs, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] [System.Runtime.InteropServices.OptionalAttribute()] ref int lEntityNumber);
        
        /// <summary>
        /// vData and vNames go in and come back as VARIANTs, so whatever the native side stores in
        /// them returns as objects, with a SAFEARRAY arriving as a managed System.Array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetNextPage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vNames);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
    }
}
