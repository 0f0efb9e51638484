/*
 * Declares managed views of Word table interfaces and of Office add-in, custom XML and ribbon
 * interfaces, so that calls on these objects go straight to the COM server. ComImport with Guid
 * and TypeIdentifier lets the runtime treat each interface as the same type as one with that GUID
 * declared elsewhere. Every member is an InternalCall whose body the runtime supplies through COM.
 * DispId pins each member to its dispatch id, and MarshalAs fixes how strings and objects cross
 * the boundary. The collection interfaces turn the COM enumerator into an IEnumerator so that
 * foreach works.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds the border settings of a Word range or table. The Inside values cover the lines
    /// between cells and the Outside values cover the outer edge, and setting one applies it to all
    /// of those borders.
    /// </summary>
    [TypeIdentifier, Guid("0002093C-0000-0000-C000-000000000046"), DefaultMember("Item")]
    [ComImport]
    public interface Borders : IEnumerable
    {
        [DispId(6)]
        WdLineStyle InsideLineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            get;
            // [param: In] marshals the new value one way only, into Word.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [param: In]
            set;
        }

        [DispId(7)]
        WdLineStyle OutsideLineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In]
            set;
        }

        [DispId(8)]
        WdLineWidth InsideLineWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        WdLineWidth OutsideLineWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// One table cell. DispId 0 marks Range as the default value, matching DefaultMember, so
    /// late-bound access to the cell yields its Range.
    /// </summary>
    [TypeIdentifier, Guid("0002094E-0000-0000-C000-000000000046"), DefaultMember("Range")]
    [ComImport]
    public interface Cell
    {
        [DispId(0)]
        Range Range
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// RowIndex and ColumnIndex are 1-based positions in the table, as elsewhere in Word's
        /// object model.
        /// </summary>
        [DispId(4)]
        int RowIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            get;
        }

        [DispId(5)]
        int ColumnIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            get;
        }
    }

    [TypeIdentifier, Guid("0002094A-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Cells : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method so that
        /// foreach uses this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Word collections are 1-based, so Cells[1] is the first cell.
        /// </summary>
        [DispId(0)]
        Cell this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [TypeIdentifier, Guid("0002094F-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Column
    {
        /// <summary>
        /// Cells returns the cells of this one column, in row order.
        /// </summary>
        [DispId(100)]
        Cells Cells
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [TypeIdentifier, Guid("0002094B-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Columns : IEnumerable
    {
        /// <summary>
        /// Also 1-based, so Columns[1] is the leftmost column.
        /// </summary>
        [DispId(0)]
        Column this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

namespace Microsoft.Office.Core
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// An add-in entry in the Office COMAddIns collection; Description is its default member and
    /// can be read and written.
    /// </summary>
    [TypeIdentifier, DefaultMember("Description"), Guid("000C033A-0000-0000-C000-000000000046")]
    [ComImport]
    public interface COMAddIn : _IMsoDispObj
    {
        [DispId(0)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        string ProgId
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch; an add-in sets Object to expose an automation object, which
        /// other code reads back through COMAddIns.Item.
        /// </summary>
        [DispId(7)]
        object Object
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
    }

    [TypeIdentifier, DefaultMember("Item"), Guid("000C0339-0000-0000-C000-000000000046")]
    [ComImport]
    public interface COMAddIns : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// Index travels as a VARIANT by reference, so it can be a number for a 1-based position or
        /// a ProgID string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COMAddIn Item([In, MarshalAs(UnmanagedType.Struct)] ref object Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A node in an Office custom XML part. Text reads or replaces its text, XPath returns a path
    /// to this node, and Delete removes it from the part.
    /// </summary>
    [ComImport, Guid("000CDB04-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface CustomXMLNode : _IMsoDispObj
    {
        [DispId(1610809346)]
        string BaseName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809350)]
        string NamespaceURI
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// ParentNode walks one level up the node tree.
        /// </summary>
        [DispId(1610809358)]
        CustomXMLNode ParentNode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809359)]
        string Text
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610809361)]
        string XPath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
        void Delete();
    }

    /// <summary>
    /// Passed to ribbon callbacks. Id is the control's id from the ribbon XML, Tag is its tag
    /// attribute, and Context is the window hosting the ribbon, late-bound as IDispatch.
    /// </summary>
    [ComImport, Guid("000C0395-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface IRibbonControl
    {
        [DispId(1)]
        string Id
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        object Context
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(3)]
        string Tag
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// The two-argument TypeIdentifier supplies the type library scope and full name that the
    /// runtime uses to match this enum with the same enum declared elsewhere.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoCustomXMLNodeType")]
    public enum MsoCustomXMLNodeType
    {
        /// <summary>
        /// The values follow the DOM node type numbers, so element is 1, text is 3 and document is
        /// 9; 5 and 6 are not listed.
        /// </summary>
        msoCustomXMLNodeElement = 1,
        msoCustomXMLNodeAttribute = 2,
        msoCustomXMLNodeText = 3,
        msoCustomXMLNodeCData = 4,
        msoCustomXMLNodeProcessingInstruction = 7,
        msoCustomXMLNodeComment = 8,
        msoCustomXMLNodeDocument = 9
    }
}
