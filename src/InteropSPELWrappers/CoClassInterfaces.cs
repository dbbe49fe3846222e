/*
 * The coclass interfaces of the SPEL wrappers type library that the classes beside this file
 * implement (each carries its default interface's IID, so new on it creates the coclass named in
 * CoClass), with the default and event interfaces and delegates that the classes name and no file
 * declares. Where the library's IID isn't known, the Guid is the stand-in's own.
 */
namespace InteropSPELWrappers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each default interface shares its IID with the coclass interface that follows it. The
    /// CoClass attribute on that second interface makes new on it create the named class, for
    /// example `new ROItem()` creating ROItemClass. FHidden and FDual mark the interface as hidden
    /// and dual in its type information.
    /// </summary>
    [ComImport, Guid("C01C9472-1A16-5FA5-80EB-B4CE28C39496"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _ROItem
    {
    }

    /// <summary>
    /// It has the same Guid as _ROItem, so a cast or QueryInterface for either type asks the object
    /// for one and the same interface.
    /// </summary>
    [ComImport, Guid("C01C9472-1A16-5FA5-80EB-B4CE28C39496"), CoClass(typeof(ROItemClass))]
    public interface ROItem : _ROItem
    {
    }

    [ComImport, Guid("4C33A5ED-1C8F-5094-B9E4-C1D799411EF7"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _ROItemType
    {
    }

    [ComImport, Guid("4C33A5ED-1C8F-5094-B9E4-C1D799411EF7"), CoClass(typeof(ROItemTypeClass))]
    public interface ROItemType : _ROItemType
    {
    }

    /// <summary>
    /// It follows the same pairing: `new ROItems()` creates ROItemsClass, and its members come from
    /// _ROItems.
    /// </summary>
    [ComImport, Guid("DA689557-69DC-4B15-92A7-E87BE91B8700"), CoClass(typeof(ROItemsClass))]
    public interface ROItems : _ROItems
    {
    }

    [ComImport, Guid("6B516E3A-A585-5096-BFCA-FCDFC55628EB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _BOAttribute
    {
    }

    [ComImport, Guid("6B516E3A-A585-5096-BFCA-FCDFC55628EB"), CoClass(typeof(BOAttributeClass))]
    public interface BOAttribute : _BOAttribute
    {
    }

    [ComImport, Guid("1A47E446-5D61-5C8E-B1AE-2F816841A9AD"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPELAttribute
    {
    }

    [ComImport, Guid("1A47E446-5D61-5C8E-B1AE-2F816841A9AD"), CoClass(typeof(SPELAttributeClass))]
    public interface SPELAttribute : _SPELAttribute
    {
    }

    [ComImport, Guid("0CBBFDCB-3AEA-56C5-ABA4-6F599C6DCA0D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPELAttributes
    {
    }

    [ComImport, Guid("0CBBFDCB-3AEA-56C5-ABA4-6F599C6DCA0D"), CoClass(typeof(SPELAttributesClass))]
    public interface SPELAttributes : _SPELAttributes
    {
    }

    [ComImport, Guid("4EA4295F-3423-53B2-9DFD-C368E0AD3CAB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPELAttribution
    {
    }

    [ComImport, Guid("4EA4295F-3423-53B2-9DFD-C368E0AD3CAB"), CoClass(typeof(SPELAttributionClass))]
    public interface SPELAttribution : _SPELAttribution
    {
    }

    /// <summary>
    /// Unlike the other default interfaces, no coclass interface pairs with _ROAttribute.
    /// </summary>
    [ComImport, Guid("2E5B7C51-6C1B-5F1E-9A51-3F3D5C6B1A10"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _ROAttribute
    {
    }

    /// <summary>
    /// This is the only default interface here that declares a member.
    /// </summary>
    [ComImport, Guid("8F0D1C7E-5B0A-5E55-8E61-8A4C2F6D7B21"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPAttribution
    {
        /// <summary>
        /// The result is marshaled as an interface pointer and reaches the caller typed as
        /// ISPAttribution. Because it is declared as a method, callers write
        /// get_DependentAttribution() and not a property access.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttribution get_DependentAttribution();
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this a dispatch-only source interface, so its method is reached
    /// by DispId 1 and not by a vtable slot.
    /// </summary>
    [ComImport, Guid("954B8AC8-D463-4C01-B11B-0F4BCB976EAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ROAttributes
    {
        /// <summary>
        /// parent is [In, Out] and passed by ref, so a ROItem that the handler assigns is marshaled
        /// back to the component.
        /// </summary>
        [DispId(1)]
        void ParentRequested([In, Out, MarshalAs(UnmanagedType.Interface)] ref ROItem parent);
    }

    /// <summary>
    /// ComEventInterface pairs each source interface with the provider type that turns its calls
    /// into .NET events. This interface and the next declare no events.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(__ROAttributes), typeof(__ROAttributes_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ROAttributes_Event
    {
    }

    [ComVisible(false), ComEventInterface(typeof(__BOAttributes), typeof(__BOAttributes_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __BOAttributes_Event
    {
    }

    [ComVisible(false)]
    public delegate void __ROAttributes_ParentRequestedEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ROItem parent);

    /// <summary>
    /// vNewValue is marshaled as a VARIANT. nRes is [In, Out] and passed by ref, so a handler can
    /// write a result back to the component.
    /// </summary>
    [ComVisible(false)]
    public delegate void __BOAttributes_ValueChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In, MarshalAs(UnmanagedType.Struct)] object vNewValue, [In, Out] ref int nRes);
}
