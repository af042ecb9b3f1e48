/*
 * Exposes only the chart held by an Excel chart object container, reached through IDispatch.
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

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000208CF-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface ChartObject
    {
        /// <summary>
        /// The property is read-only because no setter is declared.
        /// </summary>
        [DispId(7)]
        Microsoft.Office.Interop.Excel.Chart Chart
        {
            // The returned COM object is marshaled as an interface pointer, so it can be used
            // directly as Chart.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(7)]
            get;
        }
    }
}
