/*
 * Wraps the native 3D view control. Content is loaded either as CalraTix.POD files or as ModelNode
 * trees, and is then redrawn, selected and framed through camera calls. Each method is forwarded
 * by the runtime to the COM object, and nothing in this class holds state. The four events
 * SelectionChanged, DropFile, PopupMenu and ViewChanged arrive through the
 * _IPipeline3DViewCtrlEvents source interface.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("50F41F64-9919-44F3-B147-E9CB24C6EBD6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ElviLio._IPipeline3DViewCtrlEvents\0\0")]
    public class Pipeline3DViewCtrlClass : Pipeline3DViewCtrl, IPipeline3DViewCtrl, _IPipeline3DViewCtrlEvents_Event {
        
        /// <summary>
        /// Omitting Representation passes rtSolid; Update and UpdateAll use the same default.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddPODFile([In(), MarshalAs(UnmanagedType.Interface)] CalraTix.POD PODFile, [In(), ComAliasName("ElviLio.RepresentationType")] RepresentationType Representation = ElviLio.RepresentationType.rtSolid);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemovePODFile([In(), MarshalAs(UnmanagedType.Interface)] CalraTix.POD PODFile);
        /// <summary>
        /// Accepts a ModelNode such as the one SolidModelBuilderClass.BuildModel returns.
        /// RemoveModel takes its key as a plain IDispatch object rather than as a ModelNode.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddModel([In(), MarshalAs(UnmanagedType.Interface)] ModelNode Model);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveModel([In(), MarshalAs(UnmanagedType.IDispatch)] object Key);
        /// <summary>
        /// Object is passed as a raw IUnknown, so any COM object can be handed over; which ones are
        /// acted on is decided inside the native control.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In(), MarshalAs(UnmanagedType.IUnknown)] object Object, [In(), ComAliasName("ElviLio.RepresentationType")] RepresentationType Representation = ElviLio.RepresentationType.rtSolid);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateAll([In(), ComAliasName("ElviLio.RepresentationType")] RepresentationType Representation = ElviLio.RepresentationType.rtSolid);
        /// <summary>
        /// Select and Unselect each take a single object, while UnselectAll takes none.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Select([In(), MarshalAs(UnmanagedType.IUnknown)] object Object);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unselect([In(), MarshalAs(UnmanagedType.IUnknown)] object Object);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OptionsDialog();
        /// <summary>
        /// SaveSettingsToRegistry and LoadSettingsFromRegistry take the same Parent and Key pair of
        /// arguments.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveSettingsToRegistry(int Parent, [MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadSettingsFromRegistry(int Parent, [MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The first three values give the view direction and the last three the up direction, six
        /// doubles in all.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetViewDir(double ViewX, double ViewY, double ViewZ, double UpX, double UpY, double UpZ);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FitViewToSelection();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FitView();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentreViewOnSelection();
        /// <summary>
        /// Chooses one of the ten StandardViewDir presets instead of the raw vectors that
        /// SetViewDir takes.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStandardViewDir([In(), ComAliasName("ElviLio.StandardViewDir")] StandardViewDir Direction);
        /// <summary>
        /// Draws into a caller-supplied device context handle passed as an int, within the
        /// rectangle given by Left, Top, Width and Height. BGCol is also passed as an int.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DrawToDC(int hDC, int Left, int Top, int Width, int Height, int BGCol, double AxesScale, int BitmapXRes, int BitmapYRes, bool Cache);
        /// <summary>
        /// Source is another control of the same Pipeline3DViewCtrl interface type, from which
        /// settings are copied.
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyViewSettings([In(), MarshalAs(UnmanagedType.Interface)] Pipeline3DViewCtrl Source);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnselectAll();
        /// <summary>
        /// Subscribing hooks a handler to the COM event source named in ComSourceInterfaces, and
        /// the native control raises these events.
        /// </summary>
        public virtual extern event _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler SelectionChanged;
        public virtual extern event _IPipeline3DViewCtrlEvents_DropFileEventHandler DropFile;
        public virtual extern event _IPipeline3DViewCtrlEvents_PopupMenuEventHandler PopupMenu;
        public virtual extern event _IPipeline3DViewCtrlEvents_ViewChangedEventHandler ViewChanged;
    }
}
