/*
 * Declares two COM interfaces for an attribute model: a collection of named attribute sets, and a
 * set holding typed attributes. Neither is implemented in managed code. Every member call is
 * forwarded by the runtime to the underlying COM object. The order in which members are declared
 * fixes their COM vtable slots, so moving, inserting or deleting a member shifts every later slot
 * and sends calls to the wrong method.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///_IHAttributeSetAutomation 的 COM 类型的托管包装
    ///</summary>
    [TypeLibType(((short)(16)))]
    [Guid("3870F17D-C2C5-11D2-B5C1-080036C1D103")]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface _IHAttributeSetAutomation {
        
        /// <summary>
        /// Default member of the set. The index is marshaled as a VARIANT, so any object the COM
        /// side accepts can be passed, and the match comes back as an Attribute interface pointer.
        /// </summary>
        [DispId(0)]
        Attribute this[[MarshalAs(UnmanagedType.Struct), In()] object index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as a managed IEnumerator, which is what
        /// lets callers walk the attributes with foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        
        [DispId(1)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only, like Count; the name is copied out of a BSTR into a managed string.
        /// </summary>
        [DispId(2)]
        string SetName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The name crosses as a BSTR and the type as an AttributeTypeConstants value; the created
        /// Attribute is handed back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attribute Add([MarshalAs(UnmanagedType.BStr), In()] string Name, [In()] AttributeTypeConstants Type);
        
        /// <summary>
        /// Only the name identifies the attribute. What happens for a name that is not present is
        /// decided entirely by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr), In()] string Name);
        
        [DispId(6)]
        ObjectType Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///_IHAttributeSetsAutomation 的 COM 类型的托管包装
    ///</summary>
    [TypeLibType(((short)(16)))]
    [Guid("3870F17C-C2C5-11D2-B5C1-080036C1D103")]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface _IHAttributeSetsAutomation {
        
        /// <summary>
        /// The same VARIANT-keyed default member as the set's indexer, one level up, returning an
        /// AttributeSet.
        /// </summary>
        [DispId(0)]
        AttributeSet this[[MarshalAs(UnmanagedType.Struct), In()] object index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        
        [DispId(1)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The new set is returned as an AttributeSet interface pointer; its name crosses as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AttributeSet Add([MarshalAs(UnmanagedType.BStr), In()] string Name);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr), In()] string Name);
        
        [DispId(5)]
        ObjectType Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
