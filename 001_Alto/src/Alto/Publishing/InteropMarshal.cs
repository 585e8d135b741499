using System;

namespace Alto
{
    /// <summary>
    /// Stands in for Marshal where Excel objects are handled (using Marshal = Alto.InteropMarshal;).
    /// Real COM objects go on to Marshal; the objects of the managed Excel replacement, which
    /// Marshal rejects (always so under Mono), hold nothing to release.
    /// </summary>
    public static class InteropMarshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }

        /// <summary>
        /// Excel's class id gives the replacement's Application, which carries it; any other id is
        /// asked of the system.
        /// </summary>
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            var excel = typeof(Microsoft.Office.Interop.Excel.Application);
            return excel.GUID == clsid ? excel : System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(clsid);
        }
    }
}
