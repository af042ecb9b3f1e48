/*
 * Gives late-bound access to an Excel border's color index and line style. Each read or write goes
 * through IDispatch by member ID, and the values cross as VARIANTs.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// The TypeIdentifier GUID lets the runtime treat this declaration as the same type as any
    /// other declaration of this COM interface.
    /// </summary>
    [ComImport]
    [Guid("00020854-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Border
    {
        [DispId(97)]
        object ColorIndex
        {
            // Struct marshaling returns a VARIANT as object, so callers must cast or convert the
            // value themselves.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(97)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(97)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(119)]
        object LineStyle
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(119)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(119)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
