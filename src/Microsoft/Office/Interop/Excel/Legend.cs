/*
 * Lets code read or change where an Excel chart legend sits, through late-bound IDispatch calls.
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
    [Guid("000208CD-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Legend
    {
        /// <summary>
        /// This property is typed as the XlLegendPosition enum rather than as a VARIANT object. No
        /// MarshalAs is needed, and values cross as the enum's integer.
        /// </summary>
        [DispId(133)]
        XlLegendPosition Position
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(133)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(133)]
            set;
        }
    }
}
