/*
 * Wraps a native builder that turns a CalraTix.POD file into a ModelNode tree through BuildModel
 * and later takes that tree back through SyncModel, or SyncBelow with an IDispatch item.
 * Configuration is passed in as XML strings, and events arrive through _ISolidModelBuilderEvents.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("DF430037-4234-4DC5-9ADF-E6176DAA13B4"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ElviLio._ISolidModelBuilderEvents\0\0")]
    public class SolidModelBuilderClass : SolidModelBuilder, ISolidModelBuilder, _ISolidModelBuilderEvents_Event {
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ModelNode BuildModel([In(), MarshalAs(UnmanagedType.Interface)] CalraTix.POD PODFile);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SyncBelow([In(), MarshalAs(UnmanagedType.Interface)] ModelNode Model, [In(), MarshalAs(UnmanagedType.IDispatch)] object Item);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SyncModel([In(), MarshalAs(UnmanagedType.Interface)] ModelNode Model);
        /// <summary>
        /// Problems with ConfigXML come back through the Errors out string rather than as a return
        /// value; SetCGBConfig has no such output.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetExternalDimensionConfig([In(), MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCGBConfig([MarshalAs(UnmanagedType.BStr)] string ConfigXML);
    }
}
