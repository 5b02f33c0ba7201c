/*
 * Declares the slice of the Excel object model needed to build and save a spreadsheet through COM.
 * The chain is application, then Workbooks, then a new workbook from Add, then its ActiveSheet
 * cast to _Worksheet, then Cells for a Range that is read and written by row and column.
 * Columns.AutoFit, SaveAs, Close and Quit finish the work. Every member is reached through
 * IDispatch by its DispId, so each number must match the Excel member it stands for.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// A Range can be a single cell or a block of cells, and Columns returns another Range over the
    /// same cells grouped by column.
    /// </summary>
    [TypeIdentifierAttribute()]
    [GuidAttribute("00020846-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface Range
    {
        
        /// <summary>
        /// AutoFit resizes the columns of the range it is called on and returns its result as a
        /// VARIANT.
        /// </summary>
        [DispIdAttribute(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        object AutoFit();
        
        Range Columns
        {
            [DispIdAttribute(241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            get;
        }
        
        /// <summary>
        /// The indexer maps to DispId 0, the default member, so Cells[2, 3] reaches the cell at row
        /// 2, column 3; indexes and values travel as VARIANTs.
        /// </summary>
        [IndexerNameAttribute("_Default")]
        object this[[MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object RowIndex, [MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object ColumnIndex]
        {
            [DispIdAttribute(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            get;
            [DispIdAttribute(0)]
            [param: In()]
            [param: Optional()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            set;
        }
    }
    
    [TypeIdentifierAttribute()]
    [GuidAttribute("000208D5-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _Application
    {
        
        /// <summary>
        /// Workbooks is the collection that Add is called on to create a new workbook.
        /// </summary>
        Workbooks Workbooks
        {
            [DispIdAttribute(572)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            get;
        }
        
        /// <summary>
        /// Quit ends the Excel application that this interface wraps.
        /// </summary>
        [DispIdAttribute(302)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Quit();
    }
    
    [TypeIdentifierAttribute()]
    [GuidAttribute("000208DB-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface Workbooks
    {
        
        [DispIdAttribute(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        _Workbook Add([MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object Template);
    }
    
    [TypeIdentifierAttribute()]
    [GuidAttribute("000208DA-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _Workbook
    {
        
        /// <summary>
        /// ActiveSheet is marshalled as a plain IDispatch object, so callers must cast it to
        /// _Worksheet before they can use Cells.
        /// </summary>
        object ActiveSheet
        {
            [DispIdAttribute(307)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            get;
        }
        
        /// <summary>
        /// Only the Filename argument of SaveAs is declared here.
        /// </summary>
        [DispIdAttribute(1925)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void SaveAs([MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object Filename);
        
        /// <summary>
        /// SaveChanges is optional and is passed as a VARIANT.
        /// </summary>
        [DispIdAttribute(277)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Close([MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object SaveChanges);
    }
    
    [TypeIdentifierAttribute()]
    [GuidAttribute("000208D8-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _Worksheet
    {
        
        Range Cells
        {
            [DispIdAttribute(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            get;
        }
    }
}
