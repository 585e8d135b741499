/*
 * Holds the options for an ID generation run as public fields that callers set directly; it has no
 * logic of its own.
 */
using System;
using System.Collections.Generic;

namespace Alto
{
    public class IdGenerationParameter
    {
        /// <summary>
        /// ID Ÿ¿‚
        /// hash, GUID,
        /// </summary>
        public enum IdTypes { GUID = 0, Hash = 1, Index = 2 };
        /// <summary>
        /// XML is fixed at 0, and the other file types take 1 to 3 in declaration order.
        /// </summary>
        public enum FileTypes { XML = 0, XLS, CppHeader, CSharp };

        public enum FileNamePositions { After = 0, Before, None };

        public IdTypes IdType;
        public FileTypes FileType;
        public bool IsPerLanguage;
        public Dictionary<string, List<string>> AudioFileNameDictionary;
        public string FileName = string.Empty;
        /// <summary>
        /// Starts as an empty list, as FileName starts as an empty string, so neither is null on a
        /// new instance.
        /// </summary>
        public List<string> GeneratedFileNameList = new List<string>();

        /// <summary>
        /// •°Ã”éÊìæ¿–¨ªµπﬁØ∏
        /// </summary>
        public FileNamePositions FileNamePosition = FileNamePositions.None;

        /// <summary>
        /// ÉTÉuÉNÉâÉXÇégópÇ∑ÇÈÇ©
        /// </summary>
        public bool ByUsingSubClasses;

        public uint AllFileCount;

        public bool IsHexaDecimel;

        public bool IsLanguageMask;
    }
}
