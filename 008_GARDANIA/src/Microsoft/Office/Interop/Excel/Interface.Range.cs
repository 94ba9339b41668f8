/*
 * Declares Excel's Range COM interface so managed code can read cell text and values, write values
 * and jump to the edge of a block of data. Because it is an IDispatch interface, each call reaches
 * Excel by its DispId rather than by its position, so those ids must match Excel's own. As
 * IEnumerable, a range can also be walked with foreach.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier together with the Guid lets the runtime treat this declaration as the same
    /// type as Excel's Range, so objects returned by Excel cast to it.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        [DispId(0xee)]
        Range Cells
        {
            [DispId(0xee)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(0xf0)]
        int Column
        {
            [DispId(0xf0)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(0x76)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0x76)]
            get;
        }

        /// <summary>
        /// The default indexer, as in Cells[row, column], takes 1-based indices boxed as VARIANTs
        /// and returns object, so the result must be cast before use.
        /// </summary>
        [DispId(0)]
        [IndexerName("_Default")]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
            [DispId(0)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            [param: Optional]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            set;
        }

        /// <summary>
        /// Range.End exposed as a method: calling get_End(XlDirection.xlUp) on the bottom cell of a
        /// column returns the last non-empty cell above it.
        /// </summary>
        [DispId(500)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [SpecialName]
        Range get_End([In] XlDirection Direction);

        [DispId(0x101)]
        int Row
        {
            [DispId(0x101)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Text is the cell's displayed, formatted string, while get_Value returns the stored
        /// value, such as a double, a string or null for an empty cell.
        /// </summary>
        [DispId(0x8a)]
        object Text
        {
            [DispId(0x8a)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            get;
        }

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        object get_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);

        /// <summary>
        /// The data type comes first and the new value second as p1; pass Type.Missing for the
        /// first argument.
        /// </summary>
        [SpecialName]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void set_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object p1);
    }
}
