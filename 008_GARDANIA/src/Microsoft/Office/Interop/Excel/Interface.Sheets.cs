/*
 * Declares Excel's Sheets collection so foreach can visit each sheet through DispId -4, the
 * standard COM enumerator id.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
  [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046"), DefaultMember("_Default")]
  public interface Sheets : IEnumerable
  {
    /// <summary>
    /// The custom marshaler wraps Excel's IEnumVARIANT as a .NET IEnumerator, and new makes foreach
    /// use this COM-backed method.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(-4)]
    new IEnumerator GetEnumerator();
  }
}
