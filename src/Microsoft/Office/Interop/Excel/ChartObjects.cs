/*
 * Represents Excel's collection of chart objects, which callers can add to, index into or
 * enumerate.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.VisualStyles;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [DefaultMember("_Default")]
    [Guid("000208D0-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface ChartObjects : IEnumerable
    {
        /// <summary>
        /// Left, Top, Width and Height give the new container's placement. Its Chart property is
        /// then used to reach the chart itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(181)]
        Microsoft.Office.Interop.Excel.ChartObject Add([In] double Left, [In] double Top, [In] double Width, [In] double Height);
        
        /// <summary>
        /// DispId 0 makes this the default member. Index is passed as a VARIANT, and the untyped
        /// result must be cast to ChartObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0)]
        object _Default([In] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
