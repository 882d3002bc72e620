/*
 * Declares the COM interface for a Word document with Save and Close. Close takes three optional
 * variant arguments by reference, so callers pass object variables.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("0002096B-0000-0000-C000-000000000046")]
    public interface Document
    {
        [DispId(108), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [DispId(1105), MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }
}
