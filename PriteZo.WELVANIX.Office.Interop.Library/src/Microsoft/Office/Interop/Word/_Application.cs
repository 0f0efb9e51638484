/*
 * Redeclares the part of Word's COM Application interface that this library uses. It is marked
 * ComImport and TypeIdentifier, so the runtime treats it as the same type as Word's interface with
 * this GUID. Calls go to the live Word object through the dispatch ids, and InternalCall means
 * there is no managed body.
 */
namespace Microsoft.Office.Interop.Word
{
    using Microsoft.Office.Core;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Type equivalence depends on this GUID matching Word's interface id, so it must not change.
    /// </summary>
    [Guid("00020970-0000-0000-C000-000000000046"), TypeIdentifier]
    [DefaultMember("Name")]
    [ComImport]
    public interface _Application
    {
        /// <summary>
        /// The three optional arguments are VARIANTs passed by reference; pass Missing for any that
        /// are left out so Word uses its default.
        /// </summary>
        [DispId(0x451), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit([MarshalAs(UnmanagedType.Struct), Optional, In] ref object SaveChanges, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);

        /// <summary>
        /// Dispatch id 0 marks Name as the COM default value, which matches the DefaultMember
        /// attribute.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        Document ActiveDocument { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        Documents Documents { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(111)]
        Microsoft.Office.Core.COMAddIns COMAddIns { [DispId(111), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        Selection Selection { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1eb)]
        ProtectedViewWindow ActiveProtectedViewWindow { [DispId(0x1eb), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Visible is the only property here with a setter.
        /// </summary>
        [DispId(0x17)]
        bool Visible { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
    }
}
