// Stand-in for the engine's document-properties component type library
// (Valnovex.RAD2D.Interop.Components.DocProperties): the custom-property collection, one custom
// property and the summary information of a drawing or symbol file, with the members that 077's
// wrappers call, as they call them; the access mode is 077's AccessConstant. `new` on these
// coclasses reaches the server stand-in under their CLSIDs (DocPropertiesServer.cs) through the COM
// runtime stand-in (stubs/native); the CLSIDs, absent from the code, are this stand-in's own.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Components.DocProperties;

namespace Valnovex.RAD2D.Interop.Components.DocProperties
{
    [ComImport, Guid("5B0E6A10-3C2D-4E8F-9A71-0C4D2E6F8A01"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CustomDocProps
    {
        CustomDocProp Add(string Name, object Value);
        void CloseDocument();
        int Count { get; }
        void OpenDocument(string Name, AccessConstant AccessMode);
        object Parent { get; set; }
        void Remove(object Index);
        object this[object Index] { get; }
    }

    [ComImport, Guid("5B0E6A11-3C2D-4E8F-9A71-0C4D2E6F8A01"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CustomDocProp
    {
        string Name { get; }
        int Type { get; }
        object Value { get; set; }
    }

    [ComImport, Guid("5B0E6A12-3C2D-4E8F-9A71-0C4D2E6F8A01"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SummaryInfoProps
    {
        string Author { get; set; }
        string Comments { get; set; }
        string Keywords { get; set; }
        string LastAuthor { get; set; }
        object Parent { get; set; }
        string Subject { get; set; }
        string Template { get; }
        string Title { get; set; }
    }

    [ComImport, Guid("5B0E6A20-3C2D-4E8F-9A71-0C4D2E6F8A01"), ClassInterface(ClassInterfaceType.None)]
    public class CustomDocPropsClass : CustomDocProps
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern CustomDocProp Add(string Name, object Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CloseDocument();
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void OpenDocument(string Name, AccessConstant AccessMode);
        public virtual extern object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove(object Index);
        public virtual extern object this[object Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }

    [ComImport, Guid("5B0E6A21-3C2D-4E8F-9A71-0C4D2E6F8A01"), ClassInterface(ClassInterfaceType.None)]
    public class CustomDocPropClass : CustomDocProp
    {
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        public virtual extern int Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        public virtual extern object Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }

    [ComImport, Guid("5B0E6A22-3C2D-4E8F-9A71-0C4D2E6F8A01"), ClassInterface(ClassInterfaceType.None)]
    public class SummaryInfoPropsClass : SummaryInfoProps
    {
        public virtual extern string Author { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Comments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Keywords { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string LastAuthor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Subject { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Template { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        public virtual extern string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
}
