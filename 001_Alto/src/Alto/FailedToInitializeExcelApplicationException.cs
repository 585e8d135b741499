using System;

namespace Alto
{
    /// <summary>
    /// Excel Error
    /// </summary>
    public class FailedToInitializeExcelApplicationException : Exception
    {
        /// <summary>
        /// excel exception
        /// </summary>
        public static string MyMessage = "Could not initialize Excel application. Please make sure that Excel is installed.";

        /// <summary>
        /// FailedToInitializeExcelApplicationException
        /// </summary>
        public FailedToInitializeExcelApplicationException() { }
    }
}
