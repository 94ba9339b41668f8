/*
 * Declares Excel's _Workbook interface for reading the active sheet, enumerating the worksheets
 * and closing the workbook.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
  [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface _Workbook
  {
    /// <summary>
    /// Returned as a plain IDispatch object, so callers cast it to _Worksheet before use.
    /// </summary>
    [DispId(0x133)]
    object ActiveSheet
    {
      [DispId(0x133)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }

    /// <summary>
    /// Every argument is optional, so pass Type.Missing for any left out; LCIDConversion(3) inserts
    /// the locale id as a fourth argument after RouteWorkbook.
    /// </summary>
    [DispId(0x115)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [LCIDConversion(3)]
    void Close([Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

    /// <summary>
    /// Returns the Sheets collection, which is enumerated to reach each worksheet.
    /// </summary>
    [DispId(0x1ee)]
    Sheets Worksheets
    {
      [DispId(0x1ee)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
