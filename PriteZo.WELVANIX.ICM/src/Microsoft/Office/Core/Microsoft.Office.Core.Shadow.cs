/*
 * Declares the Office COM interfaces for the add-in collection and a single add-in, so managed
 * code can enumerate add-ins, fetch one through Item, and read or set its description and
 * automation object. Each call goes through COM using the dispatch ids and marshalling shown, and
 * the Guid and TypeIdentifier attributes let the runtime match these declarations to other
 * interfaces with the same GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace Microsoft.Office.Core
{
    [Guid("000C0339-0000-0000-C000-000000000046"), TypeIdentifier(), ComImport(), DefaultMember("Item")]
    public interface COMAddIns : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard COM enumerator id, and the custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator so foreach works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Index goes by reference as a VARIANT, so callers must put the key in an object variable
        /// first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)]
        COMAddIn Item([MarshalAs(UnmanagedType.Struct), In()] ref object Index);
    }

    [Guid("000C033A-0000-0000-C000-000000000046"), TypeIdentifier(), ComImport(), DefaultMember("Description")]
    public interface COMAddIn : _IMsoDispObj
    {
        /// <summary>
        /// Dispatch id 0 makes Description the default member, readable and writable as a BSTR.
        /// </summary>
        [DispId(0)]
        string Description
        {
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)]
            set; [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)]
            get;
        }
        [DispId(7)]
        object Object
        {
            // Object is marshalled as IDispatch in both directions.
            [param: MarshalAs(UnmanagedType.IDispatch), In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
            set; [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
            get;
        }
        /// <summary>
        /// ProgId has only a getter, so it is read-only.
        /// </summary>
        [DispId(3)]
        string ProgId
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
            get;
        }
    }
}
