/*
 * Wraps a COM transaction service that records item additions, deletions and modifications so they
 * can be undone, combined, cleared or rolled back. Each member is an extern stub forwarded to the
 * COM object. The wrapper holds no state of its own and enforces no call order, so any order the
 * service expects is checked only on the COM side.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;

  [ComImport]
  [Guid("22869E21-2E22-41EE-A3C7-0823085ED4CF")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TransactionServicesClass : _TransactionServices, TransactionServices {
    
    /// <summary>
    /// EndTransaction is declared before BeginTransaction, but declaration order has no effect,
    /// because each DispId fixes which COM method is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809346)]
    public virtual extern void EndTransaction();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809347)]
    public virtual extern void BeginTransaction();
    /// <summary>
    /// AddItem, DeleteItem and ModifyItem take the item by reference, so the COM side may hand back
    /// a different object in Item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809348)]
    public virtual extern void AddItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem Item);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809349)]
    public virtual extern void DeleteItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem Item);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809350)]
    public virtual extern void ModifyItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem Item);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809351)]
    public virtual extern void ClearTransactions();
    /// <summary>
    /// The getter and setter share one DispId and form the single Enabled property. The setter
    /// takes its value by reference, so a bool variable must be passed, not a literal.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1745027072)]
    public virtual extern bool get_Enabled();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1745027072)]
    public virtual extern void set_Enabled([In, Out] ref bool p0);
    /// <summary>
    /// All four arguments go in and out by reference. The buffered data and the three collections
    /// the caller passes may therefore be filled or replaced by the COM side during the undo.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809353)]
    public virtual extern void UndoTransaction([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPBufferedData bufferedData, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VBA.Collection insertCollection, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VBA.Collection modifyCollection, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VBA.Collection deleteCollection);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809354)]
    public virtual extern void CombineUndoTransactions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809358)]
    public virtual extern void RollbackTransaction();
  }
}
