/*
 * Declares Excel's _Worksheet interface for naming and selecting a sheet and reaching its columns,
 * rows and used range.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [TypeIdentifier]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet
    {
        /// <summary>
        /// Readable and writable, and both directions marshal the name as a BSTR.
        /// </summary>
        [DispId(110)]
        string Name { [DispId(110)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(110)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Replace is optional; pass Type.Missing to use Excel's default.
        /// </summary>
        [DispId(0xeb)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        void Select([Optional, In, MarshalAs(UnmanagedType.Struct)] object Replace);

        [DispId(0xf1)]
        Range Columns { [DispId(0xf1)]
                        [MethodImpl(MethodImplOptions.InternalCall)]
                        [return: MarshalAs(UnmanagedType.Interface)]
                        get; }

        [DispId(0x102)]
        Range Rows { [DispId(0x102)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Spans only the block Excel counts as used, which need not start at A1: for data in rows
        /// 3 to 10, UsedRange.Row is 3.
        /// </summary>
        [DispId(0x19c)]
        Range UsedRange { [DispId(0x19c)] [MethodImpl(MethodImplOptions.InternalCall)] [LCIDConversion(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
