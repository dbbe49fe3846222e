/*
 * Declares a creatable COM class in which every member is an extern call that the runtime forwards
 * to the native report component, so no managed code runs in any of them. Constructing it
 * activates the component by its class GUID. After that, each get_ and set_ (or let_) pair reads
 * or writes one report property, with strings crossing as BSTR and untyped values as VARIANT. Most
 * properties appear twice: once as public accessor methods and once as explicit ISPReportNET
 * properties, which can only be reached through that interface type. Dispose also forwards to the
 * component rather than running managed cleanup.
 */
namespace WelleLia {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Together with the Guid attribute, ComImport makes new ReportClass() ask COM to create the
    /// component registered under that class id. If that class is not registered, construction
    /// throws a COMException before any member can be called.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E71D38D7-61DB-4936-B40B-809A74B89C78")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ReportClass : _Report, Report, Valnovex.BELTEVIK.ISPReport, Valnovex.BELTEVIK.ISPReportNET {
        
        /// <summary>
        /// A late-bound IDispatch caller reaches this member by its dispatch id, so the number must
        /// stay as the component defines it. The argument is marshalled as a VARIANT: a boxed int,
        /// a string or null all cross unchanged in type, and the component decides which ones it
        /// accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPReport_ItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object p0);
        
        /// <summary>
        /// This getter shares its dispatch id with the setter below, which is how COM pairs a
        /// property get with its put. The returned BSTR becomes a managed string, and the
        /// marshaller frees the native copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_ISPReport_SourceTemplateName();
        
        /// <summary>
        /// The parameter is ref with both In and Out, so the caller must pass an assignable
        /// variable rather than a literal. Anything the component writes back during the call
        /// replaces that variable's value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPReport_SourceTemplateName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string p0);
        
        /// <summary>
        /// This getter uses the same dispatch id as set_ISPReport_TemplateFileName, so late-bound
        /// code sees the two as one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_ISPReport_TemplateFileName();
        
        /// <summary>
        /// As with the other ref string setters, the argument is copied in as a BSTR and copied
        /// back out after the call, so the caller's variable may change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPReport_TemplateFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string p0);
        
        /// <summary>
        /// This getter reads the same property as the setter that follows, under a shared dispatch
        /// id. A null BSTR coming back from the component arrives here as null, not as an empty
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_ISPReport_Description();
        
        /// <summary>
        /// Because the description is passed by reference, the caller must write
        /// set_ISPReport_Description(ref text), and text may hold a different value afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPReport_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string p0);
        
        /// <summary>
        /// The owner id is passed by value as a 32-bit int. Unlike the ISPReport_ members above,
        /// this method carries no dispatch id, so only early-bound calls through the interface slot
        /// reach it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_OwnerID([System.Runtime.InteropServices.InAttribute()] int __MIDL__ISPReport0001);
        
        /// <summary>
        /// This getter returns the same 32-bit value that set_OwnerID stores, as far as the
        /// component keeps it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_OwnerID();

        /// <summary>
        /// Unlike the template and description setters, this setter takes a plain by-value string,
        /// so a literal can be passed and the caller's variable never changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPReport0003);
        
        /// <summary>
        /// The returned BSTR is turned into a managed string, so the result needs no manual freeing
        /// by the caller.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_ViewName();
        
        /// <summary>
        /// The category is passed with no MarshalAs override, so it uses the default marshalling
        /// for the ISPReportCategory type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Category([System.Runtime.InteropServices.InAttribute()] Valnovex.BELTEVIK.ISPReportCategory __MIDL__ISPReport0005);
        
        /// <summary>
        /// This getter returns the category value as the component holds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPReportCategory get_Category();
        
        /// <summary>
        /// The collection crosses as a COM interface pointer. A second overload taking
        /// ISPReportItemsNET exists further down. If an argument's static type converts to both
        /// interfaces and neither derives from the other, the call will not compile without a cast,
        /// and a bare null is ambiguous in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ReportItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPReportItems __MIDL__ISPReport0007);
        
        /// <summary>
        /// This getter returns the item collection as ISPReportItems only, even if it was set
        /// through the ISPReportItemsNET overload.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPReportItems get_ReportItems();
        
        /// <summary>
        /// The report type uses default marshalling for ISPReportType, in the same way as the
        /// category setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ReportType([System.Runtime.InteropServices.InAttribute()] Valnovex.BELTEVIK.ISPReportType __MIDL__ISPReport0009);
        
        /// <summary>
        /// This getter returns the report type currently held by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPReportType get_ReportType();
        
        /// <summary>
        /// The server name is passed by value as a BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ServerName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPReport0011);
        
        /// <summary>
        /// This getter reads back the server name that set_ServerName stores.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_ServerName();
        
        /// <summary>
        /// The location is a by-value BSTR, so the caller's string is never modified by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Location([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPReport0013);
        
        /// <summary>
        /// This getter returns the location as a new managed string created from the component's
        /// BSTR.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Location();
        
        /// <summary>
        /// The filter text is passed by value as a BSTR. Its format is whatever the component
        /// accepts, since nothing is checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPReport0015);
        
        /// <summary>
        /// This getter reads the filter string back from the component.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Filter();
        
        /// <summary>
        /// The report name is passed by value as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPReport0017);
        
        /// <summary>
        /// This getter returns the report name held by the component.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Name();
        
        /// <summary>
        /// let_ is the by-value put: the argument goes as a VARIANT, so a number such as 3 is sent
        /// as its value. By contrast, set_ItemType below is the by-reference put and sends an
        /// IDispatch object pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object __MIDL__ISPReport0020);

        /// <summary>
        /// This overload marshals the argument as an IDispatch pointer, so it is only meaningful
        /// for COM objects. There is also an int overload. For a call such as set_ItemType(5), C#
        /// picks the int overload because an exact match beats boxing to object.
        /// set_ItemType(null), by contrast, picks this overload, since null cannot become an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPReport0020);

        /// <summary>
        /// This getter returns the item type as a VARIANT, so the caller gets whatever boxed type
        /// the component stored, whether it was set through let_, set_ or the int overload.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_ItemType();
        
        /// <summary>
        /// The view id is a 32-bit int passed by value, stored alongside ViewName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewID([System.Runtime.InteropServices.InAttribute()] int __MIDL__ISPReport0022);
        
        /// <summary>
        /// This getter returns the view id held by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_ViewID();
        
        /// <summary>
        /// The spacing is a 16-bit short, so values must lie from -32768 to 32767. An int has to be
        /// cast first: in an unchecked context, (short)40000 wraps to 40000 minus 65536, which is
        /// -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemSpacing([System.Runtime.InteropServices.InAttribute()] short __MIDL__ISPReport0024);

        /// <summary>
        /// This getter returns the item spacing as a short, in the same range as the setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short get_ItemSpacing();

        /// <summary>
        /// The header spacing is also a short, so the same cast and wrap rules apply as for
        /// set_ItemSpacing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_HeaderSpacing([System.Runtime.InteropServices.InAttribute()] short __MIDL__ISPReport0026);

        /// <summary>
        /// This getter returns the header spacing held by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern short get_HeaderSpacing();
        
        /// <summary>
        /// This getter has the same name as get_ISPReport_SourceTemplateName but no dispatch id, so
        /// it is the early-bound member of a different interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_SourceTemplateName();
        
        /// <summary>
        /// The argument is in/out by reference, as in the ISPReport_ variant, so it needs a
        /// variable and may come back changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_SourceTemplateName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReport0027);

        /// <summary>
        /// This getter returns the template file name as a managed string.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_TemplateFileName();
        
        /// <summary>
        /// The file name is passed by reference in both directions. The caller's variable holds
        /// whatever the component leaves in it after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_TemplateFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReport0029);
        
        /// <summary>
        /// This getter reads the description through the early-bound member, which has no dispatch
        /// id.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Description();
        
        /// <summary>
        /// This setter has the same ref semantics as set_ISPReport_Description: the caller must
        /// pass a variable, and its value may change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReport0031);
        
        /// <summary>
        /// This method calls the component's own Dispose member. Releasing the runtime callable
        /// wrapper's COM reference is separate, and is left to Marshal.ReleaseComObject or garbage
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        
        /// <summary>
        /// This is an explicit implementation, so report.OwnerID does not compile on a ReportClass
        /// reference. The property is only visible after casting to ISPReportNET, and each accessor
        /// forwards to the component.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPReportNET.OwnerID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The getter and setter both marshal the name as a BSTR. This property is available only
        /// through an ISPReportNET reference.
        /// </summary>
        extern string Valnovex.BELTEVIK.ISPReportNET.ViewName {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This category property sits beside get_Category and set_Category but can only be reached
        /// through an ISPReportNET reference.
        /// </summary>
        extern Valnovex.BELTEVIK.ISPReportCategory Valnovex.BELTEVIK.ISPReportNET.Category {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// This setter takes the .NET-facing item collection interface. Overload resolution between
        /// it and the ISPReportItems setter depends on the argument's static type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ReportItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPReportItemsNET __MIDL__ISPReportNET0007);
        
        /// <summary>
        /// The report type property is explicit to ISPReportNET, and each accessor is a direct
        /// internal call into the component.
        /// </summary>
        extern Valnovex.BELTEVIK.ISPReportType Valnovex.BELTEVIK.ISPReportNET.ReportType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The server name goes through BSTR marshalling in both directions, and the property is
        /// only visible through an ISPReportNET reference.
        /// </summary>
        extern string Valnovex.BELTEVIK.ISPReportNET.ServerName {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This location property is explicit to ISPReportNET and marshals its string as a BSTR on
        /// both get and set.
        /// </summary>
        extern string Valnovex.BELTEVIK.ISPReportNET.Location {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The filter property can only be reached through ISPReportNET. Its accessors move the
        /// text as BSTR.
        /// </summary>
        extern string Valnovex.BELTEVIK.ISPReportNET.Filter {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The name property is explicit to ISPReportNET, so code holding a ReportClass reference
        /// must use get_Name and set_Name instead.
        /// </summary>
        extern string Valnovex.BELTEVIK.ISPReportNET.Name {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This int overload of set_ItemType is public, so it can be called on a ReportClass
        /// reference, and C# chooses it whenever the argument is an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([System.Runtime.InteropServices.InAttribute()] int __MIDL__ISPReportNET0019);
        
        /// <summary>
        /// This view id property is explicit to ISPReportNET and holds a 32-bit int.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPReportNET.ViewID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The item spacing is a short here as well, so assigning an int needs a cast, with the
        /// same wrap rule as set_ItemSpacing.
        /// </summary>
        extern short Valnovex.BELTEVIK.ISPReportNET.ItemSpacing {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This header spacing property is explicit to ISPReportNET and uses the short range.
        /// </summary>
        extern short Valnovex.BELTEVIK.ISPReportNET.HeaderSpacing {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This accessor is an explicit method rather than a property, so it is called as
        /// ((ISPReportNET)report).get_SourceTemplateName().
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern string Valnovex.BELTEVIK.ISPReportNET.get_SourceTemplateName();
        
        /// <summary>
        /// The explicit setter keeps the ref in/out string parameter, so the caller still passes a
        /// variable through the interface cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPReportNET.set_SourceTemplateName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0026);

        /// <summary>
        /// This explicit getter for the template file name is reachable only through ISPReportNET.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern string Valnovex.BELTEVIK.ISPReportNET.get_TemplateFileName();
        
        /// <summary>
        /// Like its ISPReport counterpart, this setter passes the file name by reference in both
        /// directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPReportNET.set_TemplateFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0028);
        
        /// <summary>
        /// This explicit description getter returns a managed string built from the component's
        /// BSTR.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern string Valnovex.BELTEVIK.ISPReportNET.get_Description();
        
        /// <summary>
        /// The explicit description setter takes the string by reference, so the caller's variable
        /// may change after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPReportNET.set_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0030);
        
        /// <summary>
        /// This Dispose is the one reached through an ISPReportNET reference. The public Dispose
        /// above serves calls made on a ReportClass reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPReportNET.Dispose();
    }
}
