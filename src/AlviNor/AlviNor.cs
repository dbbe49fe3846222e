/*
 * Wraps COM components that describe template tables and columns and load plant filter data, and
 * bridges their connection-point events into .NET delegates. Each event provider holds its COM
 * source weakly and finds the connection point only when the first handler subscribes. For every
 * handler added, it creates a separate sink helper, advises it on that point and keeps the
 * returned cookie for a later unadvise. The sink helpers implement the COM source interfaces and
 * only forward each callback to the delegate they hold. Removing the last sink releases the
 * connection point, so the next subscription starts over with Init.
 */
namespace AlviNor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using Valnovex.BELTEVIK.SPConnect420;
    using VBA;

    /// <summary>
    /// Sink object handed to the COM connection point; the event provider creates one per
    /// subscribed handler, so each instance carries at most one delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __SpWsSync_SinkHelper : __SpWsSync
    {
        /// <summary>
        /// Set only by add_StatusUpdate; it stays null for helpers created for SyncStatus, which
        /// lets remove_StatusUpdate pass over them.
        /// </summary>
        public __SpWsSync_StatusUpdateEventHandler m_StatusUpdateDelegate;
        /// <summary>
        /// Set only by add_SyncStatus; it stays null for helpers created for StatusUpdate.
        /// </summary>
        public __SpWsSync_SyncStatusEventHandler m_SyncStatusDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise; Unadvise needs this exact value to detach
        /// this one helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source; because status is passed by ref, any change a handler makes is
        /// written back to the caller.
        /// </summary>
        public void StatusUpdate(ref object status)
        {
            // Reading the field once into a local means the null check and the call use the same
            // delegate.
            __SpWsSync_StatusUpdateEventHandler statusUpdateDelegate = this.m_StatusUpdateDelegate;
            if (statusUpdateDelegate != null)
            {
                statusUpdateDelegate(ref status);
            }
        }

        /// <summary>
        /// Both arguments travel by ref, so a handler can alter the status or step seen by the COM
        /// caller.
        /// </summary>
        public void SyncStatus(ref SpmSyncStatus syncStatus, ref SpmSyncSteps syncStep)
        {
            __SpWsSync_SyncStatusEventHandler syncStatusDelegate = this.m_SyncStatusDelegate;
            if (syncStatusDelegate != null)
            {
                syncStatusDelegate(ref syncStatus, ref syncStep);
            }
        }

        /// <summary>
        /// Starts with no cookie and no delegates; the provider fills them in right after Advise
        /// succeeds.
        /// </summary>
        internal __SpWsSync_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StatusUpdateDelegate = null;
            this.m_SyncStatusDelegate = null;
        }
    }


    internal sealed partial class __SpWsSync_EventProvider : __SpWsSync_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the COM source alive; Init needs the target
        /// still alive, since a collected target casts to null and the FindConnectionPoint call
        /// then throws.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One helper per subscription, shared by both events, so its Count decides when the
        /// connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove; add methods test it to decide
        /// whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the outgoing interface by its IID on the source and starts a fresh helper list;
        /// both fields are set together so they are always null or non-null as a pair.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 
            0xdd, 0x77, 220, 0x12, 0xe9, 0x61, 40, 0x4e, 0xa5, 0xe8, 0x80, 0x49, 0x2b, 0x26, 0x21, 0x16
         });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink, so adding the same delegate twice gives two COM
        /// subscriptions and two callbacks per event.
        /// </summary>
        public event __SpWsSync_StatusUpdateEventHandler StatusUpdate
        {
        add
        {
            bool lockTaken = false;
            try
            {
                // The lockTaken form lets finally exit the monitor only if it was really entered,
                // even when Init or Advise throws.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __SpWsSync_SinkHelper helper = new __SpWsSync_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is recorded, so a failing Advise leaves the list
                // unchanged and no stale cookie is kept.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StatusUpdateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches only the first helper whose delegate matches; a handler added twice needs two
        /// removes.
        /// </summary>
        remove
        {
            bool lockTaken = false;
            try
            {
                int index;
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is subscribed, or everything was already removed, so
                // the call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is taken before RemoveAt, so later on a value of 1 means the list has
                    // just become empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        __SpWsSync_SinkHelper helper = (__SpWsSync_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_StatusUpdateDelegate != null)
                        {
                            // Delegate Equals compares target and method, so a newly built
                            // delegate to the same method on the same object still matches.
                            if (helper.m_StatusUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The helper is taken out of the list before Unadvise; if Unadvise
                                // throws, the list no longer tracks that sink.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Worked example: handlers A and B give list [hA, hB]. Removing A
                                // sees count 2 and keeps the point. Removing B sees count 1,
                                // releases the point and clears both fields.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling both fields returns the provider to its initial
                                    // state, so the next add calls Init again.
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            continue;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
        }

        /// <summary>
        /// Same flow as add_StatusUpdate, but the helper carries the SyncStatus delegate and shares
        /// the same connection point and list.
        /// </summary>
        public event __SpWsSync_SyncStatusEventHandler SyncStatus
        {
        add
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __SpWsSync_SinkHelper helper = new __SpWsSync_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SyncStatusDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only helpers whose SyncStatus delegate is set are checked; the shared count means
        /// StatusUpdate subscribers also keep the point alive.
        /// </summary>
        remove
        {
            bool lockTaken = false;
            try
            {
                int index;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        __SpWsSync_SinkHelper helper = (__SpWsSync_SinkHelper) this.m_aEventSinkHelpers[index];
                        if (helper.m_SyncStatusDelegate != null)
                        {
                            if (helper.m_SyncStatusDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved at add time for this particular
                                // helper.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            continue;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
                }
            }
        }

        /// <summary>
        /// Only wraps the source; no COM call is made until the first handler is added.
        /// </summary>
        public __SpWsSync_EventProvider(object pContainer)
        {
            // The cast throws here if pContainer does not implement IConnectionPointContainer;
            // trackResurrection false drops the reference once the source is finalized.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) pContainer, false);
        }

        /// <summary>
        /// Runs Finalize directly, then GC.SuppressFinalize stops the collector from running it a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Setting identifiers passed to the COM side as plain integers; the numeric values are what
    /// cross the boundary, so renaming members is harmless but changing values is not.
    /// </summary>
    [Guid("59CBDE94-DFE0-4B7D-8C87-913B2F8A2384")]
    public enum PlantSettingSpids
    {
        PsSpidFormatFile = 0x2b0,
        PsSpidPlantPath = 0x2c7,
        PsSpidPidSystemOfUnits = 0x2c8,
        PsSpidSpelSystemOfUnits = 0x2c9,
        PsSpidBackupLocation = 0x2ca,
        PsSpidLastBackup = 0x2cb,
        PsSpidSpfURL = 0x2cc,
        PsSpidSpfPlant = 0x2cd,
        PsSpidSpfPidSig = 0x2ce,
        PsSpidSpfSpelSig = 0x2cf,
        PsSpidVersion = 0x2d0,
        PsSpidSpfPlantSig = 0x2d1,
        PsSpidSpfMapFile = 0x2d2,
        PsSpidSatelliteProject = 0x2d3,
        PsSpidLastSubScribePlant = 0x2d4
    }


    /// <summary>
    /// Runtime-callable wrapper for the filter-data component; DispId 0 is the dispatch default
    /// member, matching DefaultMember("LoadFilterData").
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6E501013-B3C6-4C5C-A48B-31B3C152B266"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("LoadFilterData")]
    public class SpPlantFilterDataClass : _SpPlantFilterData, SpPlantFilterData
    {
        // Methods
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection GetCategoryData([In, Out, Optional, DefaultParameterValue(0)] ref int CategoryID, [In, Out, Optional, DefaultParameterValue(0)] ref int ParentID);
        
        /// <summary>
        /// Every Get method takes optional ints by ref with a default of 0, so callers may omit
        /// them, and the COM side can write values back into them.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection GetCategoryFilterData([In, Out, Optional, DefaultParameterValue(0)] ref int CategoryFilterID, [In, Out, Optional, DefaultParameterValue(0)] ref int CategoryID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterInstanceID);
        
        /// <summary>
        /// Returns the COM Collection type from the VBA library rather than a .NET collection.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection GetFilterCriteriaData([In, Out, Optional, DefaultParameterValue(0)] ref int FilterCritID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefinitionID);

        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection GetFilterDefinitionData([In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefID);
        
        /// <summary>
        /// ShortcutName is marshaled as a BSTR and, like the ints, passed by ref.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection GetFilterInstanceData([In, Out, Optional, DefaultParameterValue(0)] ref int FInstID, [In, Out, Optional, DefaultParameterValue(0)] ref int ParentFInstID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefinitionID, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string ShortcutName);
        
        /// <summary>
        /// Takes the database connection by ref as an interface pointer; the bool result is the
        /// component's own success flag.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LoadFilterData([In, Out, MarshalAs(UnmanagedType.Interface)] ref DBConnect dbc);
    }

    /// <summary>
    /// Column definition wrapper; SetValues takes the column position and a VARIANT holding the
    /// column data.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("CD3287B5-34D9-4B70-A2F0-DF0C99E8A5E8")]
    public class SpTemplateColDefClass : _SpTemplateColDef, SpTemplateColDef
    {
        // Methods
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetValues([In, Out] ref short ColumnPosition, [MarshalAs(UnmanagedType.Struct), In, Out] ref object ColData);
    }


    /// <summary>
    /// Column-definition collection that .NET code can enumerate with foreach through the
    /// IEnumerable wrapper below.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("ED67D188-F6C5-49DB-A9F7-405AB88FC65E")]
    public class SpTemplateColDefsClass : _SpTemplateColDefs, SpTemplateColDefs, System.Collections.IEnumerable
    {
        // Methods
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AddColDef([In, Out, MarshalAs(UnmanagedType.Interface)] ref SpTemplateColDef cd);
       
        /// <summary>
        /// The index-or-key argument is a VARIANT, so either a number or a key string can be
        /// passed.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        
        /// <summary>
        /// DispId -4 is the COM new-enumerator member; the custom marshaler turns the returned
        /// IEnumVARIANT into a .NET IEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    
    }

    
    
    /// <summary>
    /// Sink for the table-definitions source; it has only the StatusUpdate callback, so each helper
    /// holds one delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __SpTemplateTblDefs_SinkHelper : __SpTemplateTblDefs
    {
        // Methods
        public void StatusUpdate(ref object status)
        {
            // Local copy keeps the null test and the invocation on the same delegate.
            __SpTemplateTblDefs_StatusUpdateEventHandler statusUpdateDelegate = this.m_StatusUpdateDelegate;
            if (statusUpdateDelegate != null)
            {
                statusUpdateDelegate(ref status);
            }
        }

        /// <summary>
        /// Created only by the provider below, which sets the cookie and delegate after Advise.
        /// </summary>
        internal __SpTemplateTblDefs_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StatusUpdateDelegate = null;
        }

        // Fields
        public __SpTemplateTblDefs_StatusUpdateEventHandler m_StatusUpdateDelegate;
        /// <summary>
        /// Cookie from Advise, needed by Unadvise in remove_StatusUpdate.
        /// </summary>
        public int m_dwCookie;
    }
    
    internal sealed partial class __SpTemplateTblDefs_EventProvider : __SpTemplateTblDefs_Event, IDisposable
    {
        // Methods
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Same lazy lookup as the sync provider, but for this source's own outgoing interface IID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid riid = new Guid(new byte[] { 
            0xba, 0xb2, 0xc9, 0x87, 0xae, 0x1a, 0xff, 0x41, 0xac, 0x74, 0x42, 0x4d, 0xe3, 0xcf, 0x98, 0x56
         });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// A new sink per call; the lock keeps concurrent adds from both calling Init or corrupting
        /// the list.
        /// </summary>
        public event __SpTemplateTblDefs_StatusUpdateEventHandler StatusUpdate
        {
        add
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __SpTemplateTblDefs_SinkHelper helper = new __SpTemplateTblDefs_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StatusUpdateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first matching helper; once the last one goes, the connection point is
        /// released and the next add reinitializes.
        /// </summary>
        remove
        {
            bool lockTaken = false;
            try
            {
                int index;
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        __SpTemplateTblDefs_SinkHelper helper = (__SpTemplateTblDefs_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (helper.m_StatusUpdateDelegate != null)
                        {
                            if (helper.m_StatusUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so 1 here means no subscribers
                                // are left.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            continue;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
                }
            }
        }

        /// <summary>
        /// Stores the source weakly; the connection point is looked up later, on demand.
        /// </summary>
        public __SpTemplateTblDefs_EventProvider(object pContainer)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pContainer, false);
        }

        // Fields
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }

    /// <summary>
    /// Criteria option values sent across COM as integers.
    /// </summary>
    [Guid("1F491E17-C1C4-4181-A0FC-1DD87DCBA2AA")]
    public enum SpTemplateTblCriteria
    {
        SpemIncludeAll = 0,
        SpemExcludeAll = 1,
        SpemUseWhereClause = 2,
        SpemDeleteAll = 3
    }

    // Interop type: AlviNor.SpTemplateTblDefClass
    [ComImport, Guid("ACEF1B1D-55A6-4169-A3D6-A11AFB820058"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SpTemplateTblDefClass : _SpTemplateTblDef, SpTemplateTblDef
    {
        // Properties
        [DispId(0x6803000e)]
        public virtual extern string PrimaryKey { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Get and set are BSTR-marshaled properties on the COM object; no managed state backs
        /// them.
        /// </summary>
        [DispId(0x6803000d)]
        public virtual extern string ColumnsNames { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // Methods
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ReadyToFormat([In, Out] ref SpmDBType DbType, [DefaultParameterValue(false), In, Out, Optional] ref bool CheckEachRow);

        /// <summary>
        /// Returns a VBA variant type code for the named column; the name travels by ref as a BSTR.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern VbVarType GetVarType([MarshalAs(UnmanagedType.BStr), Out, In] ref string ColumnName);

        /// <summary>
        /// Returns the column's order as a 16-bit integer, as the COM signature defines it.
        /// </summary>
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetColumnOrder([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ColumnName);
        
        /// <summary>
        /// Read-write string property exposed through its own DispId.
        /// </summary>
        [DispId(0x68030005)]
        public virtual extern string TargetDDL { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Both arguments are by ref, so the COM side may update InsertData and the VARIANT
        /// DataArray as well as return the int result.
        /// </summary>
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddRow([In, Out, MarshalAs(UnmanagedType.BStr)] ref string InsertData, [MarshalAs(UnmanagedType.Struct), Out, In] ref object DataArray);

        [MethodImpl(MethodImplOptions.InternalCall)] extern string _SpTemplateTblDef.get_PrimaryKey();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void _SpTemplateTblDef.set_PrimaryKey(ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)] extern string _SpTemplateTblDef.get_ColumnsNames();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void _SpTemplateTblDef.set_ColumnsNames(ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)] extern string _SpTemplateTblDef.get_TargetDDL();
        [MethodImpl(MethodImplOptions.InternalCall)] extern void _SpTemplateTblDef.set_TargetDDL(ref string p0);
    }
}
