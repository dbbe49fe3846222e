/*
 * Declares a managed class that stands in for a COM class, so .NET code can create that COM object
 * and call its methods through the runtime's COM wrapper. None of the methods has a managed body.
 * Each is an extern stub whose body the runtime supplies by forwarding the call to the underlying
 * COM object under the dispatch ID on its attribute, numbered 1 through 49 in declaration order.
 * The class holds no fields, so any state lives in the COM object, and the shown code imposes no
 * order between calls. Parameters are marshaled as declared: object references as COM interface
 * pointers, strings as BSTRs, and ref or out parameters carry values back to the caller.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    /// <summary>
    /// ComImport marks the class as defined in COM rather than in managed code, so creating it asks
    /// COM for the class whose identifier is the GUID below, and FCanCreate marks it as creatable.
    /// ClassInterfaceType.None keeps the runtime from generating a class interface, which leaves
    /// the implemented interfaces as the only COM-visible contracts. ComSourceInterfaces takes a
    /// null-separated list that ends in two null characters. Here it holds one name, so
    /// DIApplicationEventsEvents is the single event source interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("219162CE-F151-11D0-9E3E-08003655F302")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Valnovex.RAD2D.Interop.RAD2D.DIApplicationEventsEvents\0\0")]
    public class ApplicationEventsClass : IApplicationEvents, ApplicationEvents, DIApplicationEventsEvents_Event
    {
        /// <summary>
        /// DispId 1 is the number a late-bound IDispatch call uses to reach this member, so each ID
        /// must stay unique and match the COM type's own numbering. InternalCall with
        /// MethodCodeType.Runtime means the runtime provides the body by forwarding to the COM
        /// object. PreserveSig keeps the native signature as declared, so with a void return a
        /// failing HRESULT is not turned into an exception. SelectedObjects is passed as a raw
        /// IUnknown pointer and is typed only as object on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeDrawingObjectsSelected([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object SelectedObjects);
        
        /// <summary>
        /// This works the same way as ID 1, with DeselectedObjects marshaled as an IUnknown
        /// pointer. The two methods differ only in dispatch ID and parameter name, so swapping
        /// their IDs would route each call to the other member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeDrawingObjectsDeselected([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DeselectedObjects);
        
        /// <summary>
        /// ID 3 passes Document as IUnknown, bToBeSaved as a 32-bit integer by value, and Cancel by
        /// reference. After the call returns, the caller's Cancel variable holds whatever value the
        /// COM side left in it. Parameter order must match the COM definition, because marshaling
        /// is positional.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeDocumentClose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, int bToBeSaved, ref int Cancel);
        
        /// <summary>
        /// ID 4 puts Cancel before bSaveAs, which is the reverse of the int-then-ref order in ID 3.
        /// A caller must not copy the argument list from _BeforeDocumentClose.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeDocumentSave([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, ref int Cancel, int bSaveAs);
        
        /// <summary>
        /// ID 5 takes Sheet as IUnknown and Cancel by reference. A value written to Cancel on the
        /// COM side reaches the caller's variable when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeSheetDelete([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Sheet, ref int Cancel);
        
        /// <summary>
        /// ID 6 takes no arguments, so nothing is marshaled beyond the call itself, and nothing
        /// comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _ApplicationExit();
        
        /// <summary>
        /// ID 7 has the same shape as ID 5, an IUnknown followed by a by-reference int, here named
        /// SheetWindow and Cancel.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeWindowClose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object SheetWindow, ref int Cancel);
        
        /// <summary>
        /// ID 8 hands ObjectCollection to the COM object as an IUnknown. No value comes back, since
        /// the method returns void and has no ref or out parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _NotifyModify([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object ObjectCollection);
        
        /// <summary>
        /// ID 9 matches ID 8's signature exactly, so only the dispatch ID tells the two apart when
        /// they are called through IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _NotifyDelete([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object ObjectCollection);
        
        /// <summary>
        /// ID 10 marshals its two enum parameters as their underlying integral type. The parameter
        /// DocumentType is typed DocumentOpenActionConstants and NativeDocument is typed
        /// DocumentTypeConstants, so pass values of those types in those positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentOpened([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, Valnovex.RAD2D.Interop.RAD2D.DocumentOpenActionConstants DocumentType, Valnovex.RAD2D.Interop.RAD2D.DocumentTypeConstants NativeDocument);
        
        /// <summary>
        /// ID 11 forwards a single IUnknown, Document, and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentSaved([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 12 adds fileName, marshaled as a BSTR. The runtime allocates a length-prefixed COM
        /// string for the call and frees it afterwards, so the COM side must not keep the pointer.
        /// A null C# string is passed as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentSavedAs([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// ID 13 forwards Sheet as IUnknown and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _SheetCreated([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Sheet);
        
        /// <summary>
        /// ID 14 forwards one IUnknown. It has the same single-parameter signature as ID 20.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentActivated([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DocumentActivated);
        
        /// <summary>
        /// ID 15 forwards CurrentSheet as an IUnknown pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _ActiveSheetChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object CurrentSheet);
        
        /// <summary>
        /// ID 16 forwards WindowToBeActive as an IUnknown. Unlike IDs 5 and 7 it has no Cancel
        /// parameter, so no value can be reported back through its arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeActiveWindowChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object WindowToBeActive);
        
        /// <summary>
        /// ID 17 has six parameters in a fixed order: an enum, an IUnknown, two doubles passed by
        /// value as 64-bit floating point, a second enum and a by-reference int. For example, a
        /// call with PointX 10.5 and PointY 20.0 sends those exact doubles with no rounding to
        /// integers, and Cancel is read back afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DragDrop(Valnovex.RAD2D.Interop.RAD2D.DragDropEventConstants DragDropEvent, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DataObject, double PointX, double PointY, Valnovex.RAD2D.Interop.RAD2D.KeyStateConstants Keystate, ref int Cancel);
        
        /// <summary>
        /// ID 18 forwards Application as IUnknown. Because the parameter is typed object, the
        /// managed side does no type check beyond requiring that the value can be marshaled as
        /// IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _InIdle([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Application);
        
        /// <summary>
        /// ID 19 puts the enum first and the by-reference Cancel last, with DrawingObject between
        /// them as IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _ValidateLocatedObject(Valnovex.RAD2D.Interop.RAD2D.ValidateLocatedObjectConstants vloConstant, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DrawingObject, ref int Cancel);
        
        /// <summary>
        /// ID 20 has the same single-IUnknown signature as ID 14, so a call through IDispatch
        /// relies on the ID alone to pick the member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentDeactivated([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DocumentDeactivated);
        
        /// <summary>
        /// ID 21 passes CommandID as a 32-bit signed integer by value, and nothing is written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _CommandAborted(int CommandID);
        
        /// <summary>
        /// ID 22 passes ElementsCopied as an int by value. The value is only forwarded; no counting
        /// happens here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _SelectToolModifiedElements(int ElementsCopied);
        
        /// <summary>
        /// ID 23 forwards Sheet alone. ID 5 takes the same Sheet plus a by-reference Cancel, so the
        /// two must not be mixed up.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _SheetDeleting([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Sheet);
        
        /// <summary>
        /// ID 24 passes two ints, Data then nCmd, by value. Both have the same type, so swapped
        /// arguments still compile but send each value to the other slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _Help(int Data, int nCmd);
        
        /// <summary>
        /// ID 25 marshals ProgID as a BSTR that lasts only for the duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _RunMacroTerminated([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgID);
        
        /// <summary>
        /// ID 26 sends the IUnknown Sheet and the BSTR sheetName. An empty C# string becomes an
        /// empty BSTR, while null becomes a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _SheetNameChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Sheet, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sheetName);
        
        /// <summary>
        /// ID 27 passes PointX and PointY as two doubles by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _PinPointOriginChanged(double PointX, double PointY);
        
        /// <summary>
        /// ID 28 passes four doubles in the order Angle, step, distanceX, distanceY. All four share
        /// one type, so the compiler cannot catch arguments given in the wrong order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _PinPointRibbonKeyIns(double Angle, double step, double distanceX, double distanceY);
        
        /// <summary>
        /// ID 29's only argument is Cancel by reference. The caller must pass an assignable int
        /// variable, which after return holds the value left by the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeApplicationExit(ref int Cancel);
        
        /// <summary>
        /// ID 30 passes an ErrorStatusConstants value followed by Logfile as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _SolverErrorEvent(Valnovex.RAD2D.Interop.RAD2D.ErrorStatusConstants Error_Status, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Logfile);
        
        /// <summary>
        /// ID 31 adds HrResult, a plain int, and errorMessage, a BSTR, after Document. HrResult is
        /// an ordinary argument here and is separate from the method's own HRESULT, which
        /// PreserveSig leaves unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentSavedExtended([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, int HrResult, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);
        
        /// <summary>
        /// ID 32 extends ID 12's Document and fileName with the same HrResult and errorMessage pair
        /// as ID 31, in that order, for four parameters in all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _DocumentSavedAsExtended([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName, int HrResult, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);
        
        /// <summary>
        /// ID 33 passes Document, StyleName as a BSTR and StyleType as an int. StyleType is not
        /// constrained by an enum type here, so any 32-bit integer is accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _StyleAdded([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StyleName, int StyleType);
        
        /// <summary>
        /// ID 34 takes combineWithPrevious, an int, before Document. This reverses the
        /// Document-first order that most members here use, so arguments must follow this order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _EndTransaction(int combineWithPrevious, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// IDs 35 through 39 share one signature, a single IUnknown named Document, and differ only
        /// by dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeginTransactionUndo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 36 forwards Document as IUnknown, in the same way as ID 35.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _CompleteTransactionUndo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 37 forwards Document as IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeginTransactionRedo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 38 forwards Document as IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _CompleteTransactionRedo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 39 forwards Document as IUnknown and is the last of the five members that share this
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _ClearTransactions([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 40 passes Document as IUnknown and hPrinterDC as a 32-bit int by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeDocumentPrinted([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document, int hPrinterDC);
        
        /// <summary>
        /// ID 41 forwards Document only and takes no second argument, unlike ID 40.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _AfterDocumentPrinted([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// IDs 42 and 43 take no arguments, so each call carries nothing but its dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _VariableTableOpened();
        
        /// <summary>
        /// ID 43 takes no arguments and returns nothing, just like ID 42.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _VariableTableClosed();
        
        /// <summary>
        /// ID 44 passes Variable as IUnknown and VariableTableModifyType as a plain int by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _VariableTableModified([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Variable, int VariableTableModifyType);
        
        /// <summary>
        /// ID 45 is the only member here with an out parameter and the only one taking a typed
        /// interface. DataObject is marshaled as a pointer to the RADDataObjectFiles COM interface
        /// rather than as IUnknown, and the In attributes make the other arguments one-way.
        /// DropDenied is out, so the caller need not initialize it and reads it after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _IsDropDenied([System.Runtime.InteropServices.InAttribute()] Valnovex.RAD2D.Interop.RAD2D.DragDropEventConstants DragDrop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.RAD2D.Interop.RAD2D.RADDataObjectFiles DataObject, [System.Runtime.InteropServices.InAttribute()] double PointX, [System.Runtime.InteropServices.InAttribute()] double PointY, [System.Runtime.InteropServices.InAttribute()] Valnovex.RAD2D.Interop.RAD2D.KeyStateConstants Keystate, out bool DropDenied);
        
        /// <summary>
        /// ID 46 forwards Document as IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _StyleResourcesChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Document);
        
        /// <summary>
        /// ID 47 passes Object as IUnknown, then five ints in the order index, Top, Left, bottom,
        /// right, so the edges are not in left-top-right-bottom order. For example, a rectangle
        /// with left 10, top 20, right 110 and bottom 70 is passed as index, 20, 10, 70, 110.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _MoveOverQuickPickControl([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Object, int index, int Top, int Left, int bottom, int right);
        
        /// <summary>
        /// ID 48 passes HostObject, two BSTRs and a by-reference Cancel. sAttributeSetName comes
        /// before sAttributeName, and both are strings, so swapping them compiles without any
        /// warning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _BeforeAttributeValueChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object HostObject, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAttributeSetName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAttributeName, ref int Cancel);
        
        /// <summary>
        /// ID 49 matches ID 48 without Cancel, so nothing is returned to the caller through its
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void _AfterAttributeValueChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object HostObject, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAttributeSetName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAttributeName);
    }
}
