/*
 * The coclass interfaces, default interfaces, event sources, event interfaces and event delegates of
 * the migration data type library that the classes in AlviNor.cs and
 * InteropigrSpWsMigrationData412.cs implement or name. A coclass interface carries its default
 * interface's IID; where the given files hold no IID for a default interface (_SpTemplateTblRow,
 * _SpTemplateTblRows, _SpWsSync, _SpWsSyncTblDefs), it and its coclass interface are declared
 * without one, with the members their classes declare.
 */
namespace AlviNor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The CoClass attribute lets C# code write new SpPlantFilterData(), which creates
    /// SpPlantFilterDataClass and hands it back through this interface.
    /// </summary>
    [ComImport, Guid("58678B44-87D2-40D1-B648-6774CE7D28D2"), CoClass(typeof(SpPlantFilterDataClass))]
    public interface SpPlantFilterData : _SpPlantFilterData
    {
    }

    [ComImport, Guid("11CF549F-2E61-46BF-811E-D4A43BC0743C"), CoClass(typeof(SpTemplateColDefClass))]
    public interface SpTemplateColDef : _SpTemplateColDef
    {
    }

    [ComImport, Guid("F4586215-0CCB-4418-BB5A-E8B41BAE4A80"), CoClass(typeof(SpTemplateColDefsClass))]
    public interface SpTemplateColDefs : _SpTemplateColDefs
    {
    }

    [ComImport, Guid("446FCF93-49FA-48A4-B55C-94EF23668DAF"), CoClass(typeof(SpTemplateTblDefClass))]
    public interface SpTemplateTblDef : _SpTemplateTblDef
    {
    }

    /// <summary>
    /// This interface also inherits __SpTemplateTblDefs_Event, so StatusUpdate can be subscribed
    /// straight through it, and the subscription is routed to __SpTemplateTblDefs_EventProvider.
    /// </summary>
    [ComImport, Guid("A712B260-B591-4A3E-AD13-12D6521CDF8B"), CoClass(typeof(SpTemplateTblDefsClass))]
    public interface SpTemplateTblDefs : _SpTemplateTblDefs, __SpTemplateTblDefs_Event
    {
    }

    /// <summary>
    /// This interface has no CoClass attribute, so new cannot be used on it, unlike the interfaces
    /// above.
    /// </summary>
    public interface SpTemplateTblRow : _SpTemplateTblRow
    {
    }

    public interface SpTemplateTblRows : _SpTemplateTblRows
    {
    }

    /// <summary>
    /// This interface joins the _SpWsSync methods to the StatusUpdate and SyncStatus events of
    /// __SpWsSync_Event.
    /// </summary>
    public interface SpWsSync : _SpWsSync, __SpWsSync_Event
    {
    }

    public interface SpWsSyncTblDefs : _SpWsSyncTblDefs
    {
    }

    /// <summary>
    /// Values and DataArray each appear as a get_/set_ pair that shares one DispId, which makes
    /// each pair a single COM property.
    /// </summary>
    public interface _SpTemplateTblRow
    {
        /// <summary>
        /// DbType is the same SpmDBType enum that _SpTemplateTblDef.ReadyToFormat takes, and it is
        /// passed by ref.
        /// </summary>
        [DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFormatedValues([In, Out] ref SpmDBType DbType);
        [DispId(0x60030006)]
        bool RemoveMeFromTable();
        [DispId(0x68030001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Values();
        [DispId(0x68030001)]
        void set_Values([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DataArray();
        [DispId(0x68030000)]
        void set_DataArray([MarshalAs(UnmanagedType.Struct), In, Out] ref object p0);
        /// <summary>
        /// ColNameOrIndex is a VARIANT, so the caller can pass either a column name or a column
        /// index.
        /// </summary>
        [DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([MarshalAs(UnmanagedType.Struct), In, Out] ref object ColNameOrIndex);
        /// <summary>
        /// The column selector and the new value both go as VARIANTs by ref, and the result comes
        /// back as a 16-bit short.
        /// </summary>
        [DispId(0x60030008)]
        short SetValue([MarshalAs(UnmanagedType.Struct), In, Out] ref object ColNameOrIndex, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Value);
    }

    public interface _SpTemplateTblRows : IEnumerable
    {
        [DispId(0x60030002)]
        void Clear();
        /// <summary>
        /// Add takes the row text, a VARIANT data array and the owning table definition, all by
        /// ref, and returns the new row.
        /// </summary>
        [DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpTemplateTblRow Add([MarshalAs(UnmanagedType.BStr), In, Out] ref string Values, [MarshalAs(UnmanagedType.Struct), In, Out] ref object DataArray, [MarshalAs(UnmanagedType.Interface), In, Out] ref SpTemplateTblDef TblDef);
        [DispId(0x60030004)]
        void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and new hides IEnumerable.GetEnumerator so that these
        /// interop attributes apply to the call a foreach makes.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    public interface _SpWsSync
    {
        /// <summary>
        /// PsSpid picks the setting by its numeric PlantSettingSpids value, and mDatapile is an
        /// optional VARIANT.
        /// </summary>
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlantSetting([In, Out] ref PlantSettingSpids PsSpid, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object mDatapile);
        /// <summary>
        /// This call takes the same setting identifier and optional VARIANT as GetPlantSetting, and
        /// it passes the new value as a BSTR by ref.
        /// </summary>
        [DispId(0x60030009)]
        bool UpdatePlantSetting([In, Out] ref PlantSettingSpids PsSpid, [MarshalAs(UnmanagedType.BStr), In, Out] ref string sValue, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object mDatapile);
        [DispId(0x6003000B)]
        void CleanUp();
        /// <summary>
        /// Datapile comes from the Valnovex.BELTEVIK library and goes by ref as an interface
        /// pointer.
        /// </summary>
        [DispId(0x6003000D)]
        bool SyncSchema([MarshalAs(UnmanagedType.Interface), In, Out] ref global::Valnovex.BELTEVIK.ISPDataPile Datapile);
        [DispId(0x6003000F)]
        bool ValidateTemplate([MarshalAs(UnmanagedType.BStr), In, Out] ref string ZipFilePath);
        /// <summary>
        /// When DebugLevel is left out, it is sent as 1.
        /// </summary>
        [DispId(0x60030012)]
        void SetDebugOn([MarshalAs(UnmanagedType.BStr), In, Out] ref string sDebugFilePath, [In, Out, Optional, DefaultParameterValue(1)] ref int DebugLevel);
    }

    public interface _SpWsSyncTblDefs : IEnumerable
    {
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpTemplateTblDefs GetBySchemaType([In, Out] ref SpmSchemaTypes SchType);
        /// <summary>
        /// Exist takes a VARIANT, so it accepts either an SpmSchemaTypes value or a schema type
        /// name.
        /// </summary>
        [DispId(0x60030002)]
        bool Exist([MarshalAs(UnmanagedType.Struct), In, Out] ref object SchTypeOrSchTypeName);
        [DispId(0x60030003)]
        bool AddTblDefs([MarshalAs(UnmanagedType.Interface), In, Out] ref SpTemplateTblDefs mTbls, [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object sKey);
        /// <summary>
        /// Add takes three enums, and CreatedOn and sKey are optional VARIANTs.
        /// </summary>
        [DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpTemplateTblDefs Add([In, Out] ref SpmSchemaTypes SchemaType, [In, Out] ref SpmSchemaTypes TemplateType, [In, Out] ref TemplateSchemaType TemplateSchemaType, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object CreatedOn, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object sKey);
        [DispId(0x60030005)]
        void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        /// <summary>
        /// This is the same DISPID_NEWENUM bridge as the one on _SpTemplateTblRows, and it lets
        /// foreach walk the SpTemplateTblDefs groups.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The event sources whose IIDs the event providers ask the connection point container for;
    /// their members are the sink helpers' callbacks.
    /// </summary>
    [ComImport, Guid("12DC77DD-61E9-4E28-A5E8-80492B262116"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __SpWsSync
    {
        /// <summary>
        /// __SpWsSync_SinkHelper implements this method, and because the interface is a
        /// dispinterface the source reaches it through IDispatch.
        /// </summary>
        void StatusUpdate([In, Out] ref object status);
        /// <summary>
        /// Both enums travel by ref, so a handler's changes are written back to the source.
        /// </summary>
        void SyncStatus([In, Out] ref SpmSyncStatus syncStatus, [In, Out] ref SpmSyncSteps syncStep);
    }

    /// <summary>
    /// This source has only one callback, so each __SpTemplateTblDefs_SinkHelper holds a single
    /// delegate.
    /// </summary>
    [ComImport, Guid("87C9B2BA-1AAE-41FF-AC74-424DE3CF9856"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __SpTemplateTblDefs
    {
        void StatusUpdate([In, Out] ref object status);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. Their ref
    /// parameters mirror the source methods.
    /// </summary>
    [ComVisible(false)]
    public delegate void __SpWsSync_StatusUpdateEventHandler(ref object status);

    [ComVisible(false)]
    public delegate void __SpWsSync_SyncStatusEventHandler(ref SpmSyncStatus syncStatus, ref SpmSyncSteps syncStep);

    [ComVisible(false)]
    public delegate void __SpTemplateTblDefs_StatusUpdateEventHandler(ref object status);

    /// <summary>
    /// ComEventInterface links this event interface to its source and to the provider class that
    /// the runtime creates when a handler is first added on the wrapper.
    /// </summary>
    [ComEventInterface(typeof(__SpWsSync), typeof(__SpWsSync_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __SpWsSync_Event
    {
        event __SpWsSync_StatusUpdateEventHandler StatusUpdate;
        event __SpWsSync_SyncStatusEventHandler SyncStatus;
    }

    /// <summary>
    /// This wires __SpTemplateTblDefs in the same way, with __SpTemplateTblDefs_EventProvider as
    /// its provider.
    /// </summary>
    [ComEventInterface(typeof(__SpTemplateTblDefs), typeof(__SpTemplateTblDefs_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __SpTemplateTblDefs_Event
    {
        event __SpTemplateTblDefs_StatusUpdateEventHandler StatusUpdate;
    }

    internal sealed partial class __SpWsSync_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        private void Finalize()
        {
            // The cleanup locks on the same object that the add and remove accessors enter, so it
            // cannot interleave with a subscription.
            lock (this)
            {
                // A null connection point means nothing is advised or everything was already
                // released, so a second Dispose does nothing.
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper's saved cookie detaches exactly that sink, whichever event it
                    // was created for.
                    foreach (__SpWsSync_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // This releases the provider's reference to the connection point wrapper,
                    // after every sink has been unadvised.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // Clearing both fields together keeps them null as a pair, which is the state
                    // that add tests before it calls Init.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class __SpTemplateTblDefs_EventProvider
    {
        /// <summary>
        /// The same cleanup as __SpWsSync_EventProvider's.
        /// </summary>
        private void Finalize()
        {
            // The cleanup locks on the same monitor that this provider's add and remove accessors
            // use.
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Every helper here was created for StatusUpdate, so this single loop covers
                    // all subscriptions.
                    foreach (__SpTemplateTblDefs_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // This resets the provider so that a later add calls Init again.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
