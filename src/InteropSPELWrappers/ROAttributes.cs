/*
 * Declares the collection contract for attributes as an IUnknown-based interface. Callers add an
 * existing attribute with an optional key, remove one by index or key, and enumerate the members;
 * ROAttributesClass implements it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


    namespace InteropSPELWrappers
    {
				/// <summary>
				/// InterfaceIsIUnknown gives no IDispatch, so calls bind only by slot in
				/// declaration order and the DispIds play no part.
				/// </summary>
				[Guid("C1630D44-BE15-4A79-883E-2E354E8FB297"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface ROAttributes 
		{
				/// <summary>
				/// ExistingItem is passed in and out, so the callee can replace the caller's
				/// variable.
				/// </summary>
				[DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
				[return: MarshalAs(UnmanagedType.Interface)]
                ROAttribute Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ROAttribute ExistingItem, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sKey);
 
				[DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
				void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

				[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
				[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
				System.Collections.IEnumerator GetEnumerator();
 

		}
 
 
	
    }
