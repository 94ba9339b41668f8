// Part of the Excel stand-in's compile-time reference (Interop.csproj): in the interop files' own namespace this
// attribute is found before System.Runtime.InteropServices.TypeIdentifierAttribute, so the interfaces compile here as
// plain COM interfaces that another assembly can implement.
using System;

namespace Microsoft.Office.Interop.Excel
{
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute()
        {
        }

        public TypeIdentifierAttribute(string scope, string identifier)
        {
        }
    }
}
