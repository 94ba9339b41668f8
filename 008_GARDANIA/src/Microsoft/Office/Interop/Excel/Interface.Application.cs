using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Embedded COM interop type for Excel's application object; only the members the add-in calls
    /// are declared, each dispatched through its DispId.
    /// </summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Application
    {
        [DispId(0x23c)]
        Workbooks Workbooks
        {
            [DispId(0x23c)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The worksheets of the active workbook.
        /// </summary>
        [DispId(0x1ee)]
        Sheets Worksheets
        {
            [DispId(0x1ee)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x22e)]
        bool Visible
        {
            [DispId(0x22e)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [LCIDConversion(0)]
            get;
            [DispId(0x22e)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [LCIDConversion(0)]
            [param: In]
            set;
        }

        [DispId(0x12e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Quit();

        /// <summary>
        /// The cells two ranges share, or null when they share none. The arguments are taken as
        /// objects, because a Range indexer hands back its row or column as an object.
        /// </summary>
        [DispId(0x2fe)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Intersect([In, MarshalAs(UnmanagedType.Struct)] object Arg1, [In, MarshalAs(UnmanagedType.Struct)] object Arg2);
    }
}
