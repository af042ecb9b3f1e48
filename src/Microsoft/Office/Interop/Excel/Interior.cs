/*
 * Exposes only the fill color of an Excel interior object, which is read and written late-bound by
 * member ID through IDispatch.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.VisualStyles;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020870-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Interior
    {
        [DispId(99)]
        object Color
        {
            // The getter returns whatever VARIANT Excel stores, as object, so callers must convert
            // it before numeric use.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(99)]
            get;
            // In marks the value as flowing one way, to Excel only, so nothing is copied back.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(99)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
