/*
 * Declares the callback signature for Excel's application-level event that fires when a workbook
 * is about to close.
 */
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Cancel is marshaled both in and out, so a value the handler sets is passed back to Excel.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeCloseEventHandler")]
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Microsoft.Office.Interop.Excel.Workbook Wb, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
}
