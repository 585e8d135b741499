/*
 * Options for checking alternates: which languages to check and how corrected output is written,
 * by default as a new file with a new name and the suffix "_corrected".
 */
using System;
using System.Collections.Generic;

using Alto.Data;

namespace Alto
{
    public class CheckAlternatesParameters
    {
        public List<string> SelectedLanguages;
        public CorrectionSettings.CorrectionMode OutputMethod = CorrectionSettings.CorrectionMode.CreateNewFile;
        public CorrectionSettings.NewFileCreation NewFileCreationMethod = CorrectionSettings.NewFileCreation.WithNewName;
        public string Suffix = "_corrected";
        public string NewFolder = String.Empty;
        public bool IsKeepHierarchy;
    }
}
