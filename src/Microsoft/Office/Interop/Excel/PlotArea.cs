/*
 * Exposes only the border of an Excel chart's plot area, reached by an IDispatch call.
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
    [Guid("000208CB-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface PlotArea
    {
        /// <summary>
        /// The property is read-only. Callers change the returned Border's color index or line
        /// style rather than replacing the Border.
        /// </summary>
        [DispId(128)]
        Microsoft.Office.Interop.Excel.Border Border
        {
            // The result is marshaled as an interface pointer, so it can be used directly as
            // Border.
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(128)]
            get;
        }
    }
}
