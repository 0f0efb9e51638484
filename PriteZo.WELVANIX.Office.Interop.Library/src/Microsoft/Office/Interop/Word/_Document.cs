/*
 * Redeclares the part of Word's COM Document interface that this library uses, as an embedded
 * interop type matched to Word's interface by its GUID. Members reach the live document through
 * their dispatch ids. They cover closing, naming, whole-document content, the paragraph, section
 * and table collections, document variables, content controls and custom XML parts.
 */
namespace Microsoft.Office.Interop.Word
{
    using Microsoft.Office.Core;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Type equivalence depends on this GUID matching Word's interface id, so it must stay
    /// unchanged.
    /// </summary>
    [Guid("0002096B-0000-0000-C000-000000000046"), TypeIdentifier]
    [DefaultMember("Name")]
    [ComImport]
    public interface _Document
    {
        /// <summary>
        /// Dispatch ids are scoped per interface, so sharing this value with Application.Quit
        /// causes no clash; pass Missing for any optional argument that is left out so Word applies
        /// its defaults.
        /// </summary>
        [DispId(0x451), MethodImpl(MethodImplOptions.InternalCall)]
        void Close([MarshalAs(UnmanagedType.Struct), Optional, In] ref object SaveChanges, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object OriginalFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);

        [DispId(0x209)]
        Microsoft.Office.Core.CustomXMLParts CustomXMLParts { [DispId(0x209), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        Microsoft.Office.Interop.Word.Application Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0)]
        string Name { [DispId(0)][return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Unlike Name, FullName includes the folder path of a saved document.
        /// </summary>
        [DispId(0x1d)]
        string FullName { [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x29)]
        Microsoft.Office.Interop.Word.Range Content { [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x10)]
        Microsoft.Office.Interop.Word.Paragraphs Paragraphs { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(15)]
        Microsoft.Office.Interop.Word.Sections Sections { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// This reuses dispatch id 6, which Application gives to Documents; the ids do not clash
        /// because each interface has its own.
        /// </summary>
        [DispId(6)]
        Tables Tables { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1a)]
        Variables Variables { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x1fc)]
        ContentControls ContentControls { [DispId(0x1fc), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
