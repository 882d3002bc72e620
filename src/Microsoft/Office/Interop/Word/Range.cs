/*
 * Declares the COM interface for a Word text range, exposing only its text as a read-write BSTR
 * property bound to dispatch ID 0.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("0002095E-0000-0000-C000-000000000046"), DefaultMember("Text")]
    public interface Range
    {
        [DispId(0)]
        string Text { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
