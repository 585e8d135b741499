using System;

namespace Alto.Data
{
    /// <summary>
    /// Thrown when an ADX2 .atmcglobal file holds no VersionInfo on its global settings node.
    /// </summary>
    public class ADX2CannotFindVersionNumberException : Exception
    {
        public ADX2CannotFindVersionNumberException()
            : base("The version number of the ADX2 project could not be found.")
        {
        }
    }
}
