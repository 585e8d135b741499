/*
 * Renames files, or copies them to a folder and renames the copies, by passing each name without
 * its extension through a tree of rename functions. Each tree node holds an IRenameFunction;
 * GetProcessedFileName runs a condition node's children in order only when its check holds, while
 * any other node transforms the name once and ends that branch. RenameFunctionRootFunc's check
 * always returns true, so a node holding it always runs its children. GetPreviewFileName walks the
 * tree with isPreview true for display, and Process walks it with isPreview false and moves files
 * on disk. Process records each in-place move so that an abort or an exception can restore the
 * original names in reverse order.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Alto.Utils;

namespace Alto
{
    public class BatchRenameParameter
    {
        /// <summary>
        /// Process passes this node to GetProcessedFileName for every file; it only descends into
        /// the children when this node holds a ConditionFuncBase whose check passes.
        /// </summary>
        public BatchRenameWorker.RenameFunctionTreeNode RenameFunctionTreeRoot;

        /// <summary>
        /// Full paths processed in array order; that order sets the numbers AddingIndexFunc hands
        /// out and, reversed, the order in which renames are undone.
        /// </summary>
        public string[] RenameTargets;

        /// <summary>
        /// When set, each file is copied into CopyDistinationFolder and the copy is renamed, so the
        /// source keeps its name and no undo history is kept.
        /// </summary>
        public bool CopyToNewFolder;

        public string CopyDistinationFolder;

        /// <summary>
        /// Keyed by the original target path; when not copying, Process overwrites the value of an
        /// existing key with the new path and puts the old path back on abort, but never adds keys.
        /// </summary>
        public Dictionary<string, string> RenamedFileDictionary;
    }

    public class BatchRenameWorker : Worker
    {
        #region enum

        public enum Functions
        {
            Adding,
            Remove,
            Replace,
            Condition
        }

        public enum Addings
        {
            Index,
            Macro,
            Text
        }

        /// <summary>
        /// Index uses the insert index given to AddingFuncBase; AfterText uses the after-text and a
        /// RemovePositions value choosing every, the first or the last occurrence.
        /// </summary>
        public enum AddingPositions
        {
            Beginning,
            Index,
            End,
            AfterText,
        }

        public enum AddingMacros
        {
            Date,
            Time,
            CurrentUserName,
            SampleRate,
            BitDepth,
            Channels,
            ProjectName,
            LanguageName,
        }

        public enum Removes
        {
            Text,
            RemoveAt,
        }

        /// <summary>
        /// Also used by ReplaceFunc and by AddingFuncBase's after-text insertion to choose every,
        /// the first or the last occurrence of a text.
        /// </summary>
        public enum RemovePositions
        {
            All,
            FirstOne,
            LastOne
        }

        /// <summary>
        /// ToLast removes from the start index to the end of the name; SpecificNumber removes a
        /// given count of characters.
        /// </summary>
        public enum RemoveAtEnd
        {
            ToLast,
            SpecificNumber,
        }

        public enum Conditions
        {
            CreatedDate,
            LastEdit,
            FileSize,
            FileName,
            FileNameLength,
            SampleRate,
            Channle,
            BitDepth,
            Duration
        }

        public enum ConditionCheckMethod
        {
            Equal,
            Different,
            Greater,
            Smaller,
        }

        public enum ConditionTextCheckMethod
        {
            Contains,
            DoesNotContaions,
            StartWith,
            EndWith
        }

        #endregion

        #region class

        /// <summary>
        /// Takes a name without extension and returns the new one. fileFullPath identifies the file
        /// the name belongs to, for functions that read metadata, dates or mapping tables, and
        /// isPreview is true when the result is only shown.
        /// </summary>
        public interface IRenameFunction
        {
            string Processing(string fileFullPath, string fileName, bool isPreview);
        }

        /// <summary>
        /// Decides where inserted text goes; subclasses supply only the text, with each of their
        /// four overrides calling the matching helper. Values the chosen constructor does not set
        /// keep their defaults: insert index 0 and occurrence position All.
        /// </summary>
        public abstract class AddingFuncBase : IRenameFunction
        {
            /// <summary>
            /// Set on every Processing call before the subclass override runs, so AddingMacroFunc
            /// can look up metadata for the file currently being processed.
            /// </summary>
            protected string m_fileFullPath = string.Empty;
            AddingPositions m_position;
            int m_insertIndex;
            string m_afterText;
            protected RemovePositions m_insertAfterTextPosition;

            public AddingFuncBase(AddingPositions position)
            {
                m_position = position;
            }

            public AddingFuncBase(AddingPositions position, int insertIndex)
            {
                m_position = position;
                m_insertIndex = insertIndex;
            }

            public AddingFuncBase(AddingPositions position, string afterText)
            {
                m_position = position;
                m_afterText = afterText;
            }

            public AddingFuncBase(AddingPositions position, int insertIndex, string afterText, RemovePositions insertAfterTextPosition)
            {
                m_position = position;
                m_insertIndex = insertIndex;
                m_afterText = afterText;
                m_insertAfterTextPosition = insertAfterTextPosition;
            }

            /// <summary>
            /// A position outside the four handled values leaves the name unchanged.
            /// </summary>
            public string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                m_fileFullPath = fileFullPath;

                switch (m_position)
                {
                    case AddingPositions.AfterText:
                        fileName = AddingToAfterSpecificText(fileName);
                        break;

                    case AddingPositions.Beginning:
                        fileName = AddingToBeginning(fileName);
                        break;

                    case AddingPositions.End:
                        fileName = AddingToEnd(fileName);
                        break;

                    case AddingPositions.Index:
                        fileName = AddingToSpecificIndex(fileName);
                        break;
                }

                return fileName;
            }

            protected abstract string AddingToAfterSpecificText(string fileName);

            protected abstract string AddingToBeginning(string fileName);

            protected abstract string AddingToEnd(string fileName);

            protected abstract string AddingToSpecificIndex(string fileName);


            protected string AfterTextProcessingHelper(string fileName, string addString)
            {
                // An empty after-text, or one not found in the name, leaves the name as is. With
                // after-text "ab", added text "X" and name "abcab": All gives "abXcabX", FirstOne
                // "abXcab", LastOne "abcabX".
                if (m_afterText != string.Empty && fileName.Contains(m_afterText))
                {
                    switch (m_insertAfterTextPosition)
                    {
                        case RemovePositions.All:
                            fileName = fileName.Replace(m_afterText, m_afterText + addString);
                            break;
                        case RemovePositions.FirstOne:
                            fileName = fileName.Insert(fileName.IndexOf(m_afterText) + m_afterText.Length, addString);
                            break;
                        case RemovePositions.LastOne:
                            fileName = fileName.Insert(fileName.LastIndexOf(m_afterText) + m_afterText.Length, addString);
                            break;
                    }
                    return fileName;
                }
                else
                {
                    return fileName;
                }
            }

            protected string BeginningProcessingHelper(string fileName, string addString)
            {
                fileName = addString + fileName;
                return fileName;
            }

            protected string EndProcessingHelper(string fileName, string addString)
            {
                fileName = fileName + addString;
                return fileName;
            }

            protected string IndexProcessingHelper(string fileName, string addString)
            {
                // An index past the end appends instead of letting Insert throw: index 10 on
                // "take" gives "take" plus the text, while index 4 inserts at the end through
                // Insert.
                if (m_insertIndex > fileName.Length)
                {
                    fileName = fileName + addString;
                }
                else
                {
                    fileName = fileName.Insert(m_insertIndex, addString);
                }

                return fileName;
            }
        }


        /// <summary>
        /// Inserts the same fixed text into every name it processes.
        /// </summary>
        public class AddingTextFunc : AddingFuncBase
        {

            string m_text;

            public AddingTextFunc(string text, AddingPositions position)
                : base(position)
            {
                m_text = text;
            }

            public AddingTextFunc(string text, AddingPositions position, int insertIndex)
                : base(position, insertIndex)
            {
                m_text = text;
            }

            public AddingTextFunc(string text, AddingPositions position, string afterText)
                : base(position, afterText)
            {
                m_text = text;
            }

            public AddingTextFunc(string text, AddingPositions position, int insertIndex, string afterText, RemovePositions insertAfterTextPosition)
                : base(position, insertIndex, afterText, insertAfterTextPosition)
            {
                m_text = text;
            }

            protected override string AddingToAfterSpecificText(string baseFileName)
            {
                return AfterTextProcessingHelper(baseFileName, m_text);
            }

            protected override string AddingToBeginning(string baseFileName)
            {
                return BeginningProcessingHelper(baseFileName, m_text);
            }

            protected override string AddingToEnd(string baseFileName)
            {
                return EndProcessingHelper(baseFileName, m_text);
            }

            protected override string AddingToSpecificIndex(string baseFileName)
            {
                return IndexProcessingHelper(baseFileName, m_text);
            }
        }

        /// <summary>
        /// Inserts a counter that starts at startIndex, rises by one each time its text is produced
        /// and is zero-padded to figures digits.
        /// </summary>
        public class AddingIndexFunc : AddingFuncBase
        {

            uint m_figures;

            uint m_index;

            public AddingIndexFunc(uint figures, uint startIndex, AddingPositions position)
                : base(position)
            {
                this.m_figures = figures;
                this.m_index = startIndex;
            }

            public AddingIndexFunc(uint figures, uint startIndex, AddingPositions position, int insertIndex)
                : base(position, insertIndex)
            {
                this.m_figures = figures;
                this.m_index = startIndex;
            }

            public AddingIndexFunc(uint figures, uint startIndex, AddingPositions position, string afterText)
                : base(position, afterText)
            {
                this.m_figures = figures;
                this.m_index = startIndex;
            }

            public AddingIndexFunc(uint figures, uint startIndex, AddingPositions position, int insertIndex, string afterText, RemovePositions insertAfterTextPosition)
                : base(position, insertIndex, afterText, insertAfterTextPosition)
            {
                this.m_figures = figures;
                this.m_index = startIndex;
            }

            protected override string AddingToAfterSpecificText(string baseFileName)
            {
                return AfterTextProcessingHelper(baseFileName, GetPaddedLeftString());
            }

            protected override string AddingToBeginning(string baseFileName)
            {
                return BeginningProcessingHelper(baseFileName, GetPaddedLeftString());
            }

            protected override string AddingToEnd(string baseFileName)
            {
                return EndProcessingHelper(baseFileName, GetPaddedLeftString());
            }

            protected override string AddingToSpecificIndex(string baseFileName)
            {
                return IndexProcessingHelper(baseFileName, GetPaddedLeftString());
            }

            /// <summary>
            /// The counter advances on every call, previews included, so numbering follows call
            /// order on this instance. With figures 3 and index 7 the text is "007", then "008"; a
            /// longer number is not cut, so 1234 stays "1234".
            /// </summary>
            private string GetPaddedLeftString()
            {
                string resultString = m_index.ToString().PadLeft((int)m_figures, '0');
                m_index++;
                return resultString;
            }
        }

        /// <summary>
        /// Inserts a value picked by the macro: the current date or time, the user name, the open
        /// project's name, the language name given at construction, or an audio property of the
        /// current file.
        /// </summary>
        public class AddingMacroFunc : AddingFuncBase
        {

            AddingMacros m_macro;

            string m_languageName;

            public AddingMacroFunc(AddingMacros macro, string languageName, AddingPositions position)
                : base(position)
            {
                m_macro = macro;
                m_languageName = languageName;
            }

            public AddingMacroFunc(AddingMacros macro, string languageName, AddingPositions position, int insertIndex)
                : base(position, insertIndex)
            {
                m_macro = macro;
                m_languageName = languageName;
            }

            public AddingMacroFunc(AddingMacros macro, string languageName, AddingPositions position, string afterText)
                : base(position, afterText)
            {
                m_macro = macro;
                m_languageName = languageName;
            }

            public AddingMacroFunc(AddingMacros macro, string languageName, AddingPositions position, int insertIndex, string afterText, RemovePositions insertAfterTextPosition)
                : base(position, insertIndex, afterText, insertAfterTextPosition)
            {
                m_macro = macro;
                m_languageName = languageName;
            }

            protected override string AddingToAfterSpecificText(string baseFileName)
            {
                return AfterTextProcessingHelper(baseFileName, GetAddinText());
            }

            protected override string AddingToBeginning(string baseFileName)
            {
                return BeginningProcessingHelper(baseFileName, GetAddinText());
            }

            protected override string AddingToEnd(string baseFileName)
            {
                return EndProcessingHelper(baseFileName, GetAddinText());
            }

            protected override string AddingToSpecificIndex(string baseFileName)
            {
                return IndexProcessingHelper(baseFileName, GetAddinText());
            }

            private string GetAddinText()
            {
                string resultString = string.Empty;

                switch (m_macro)
                {
                    case AddingMacros.Date:
                        {
                            // A copy of the current culture's format is changed so the '/'
                            // placeholders in the short date pattern produce nothing, leaving the
                            // date parts run together with no separators.
                            DateTimeFormatInfo dateTimeInfo = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
                            dateTimeInfo.DateSeparator = string.Empty;
                            resultString = DateTime.Now.ToString("d", dateTimeInfo);
                            break;
                        }

                    case AddingMacros.Time:
                        {
                            // Same approach for the short time pattern: the ':' placeholders
                            // produce nothing, so hours and minutes are run together; any AM/PM
                            // designator in the pattern is still written.
                            DateTimeFormatInfo dateTimeInfo = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
                            dateTimeInfo.TimeSeparator = string.Empty;
                            resultString = DateTime.Now.ToString("t", dateTimeInfo);
                            break;
                        }

                    case AddingMacros.CurrentUserName:
                        resultString = System.Environment.UserName;
                        break;

                    case AddingMacros.ProjectName:
                        // Empty when no project is open; otherwise the project file's name without
                        // its extension.
                        resultString = Alto.Globals.Project != null ? Path.GetFileNameWithoutExtension(Alto.Globals.Project.Path) : string.Empty;
                        break;

                    case AddingMacros.LanguageName:
                        resultString = m_languageName;
                        break;

                    case AddingMacros.BitDepth:
                        // The three audio macros read RenameToolForm.AudioMetaInfoDictionary by
                        // the full path stored in Processing, so the lookup needs an entry for
                        // that file.
                        resultString = RenameToolForm.AudioMetaInfoDictionary[m_fileFullPath].BitDepth.ToNumberOfBits().ToString() + "bits";
                        break;

                    case AddingMacros.Channels:
                        resultString = BatchRenameUtils.GetChannelsTextFromChannelsValue(RenameToolForm.AudioMetaInfoDictionary[m_fileFullPath].Channels);
                        break;

                    case AddingMacros.SampleRate:
                        resultString = RenameToolForm.AudioMetaInfoDictionary[m_fileFullPath].SampleRate.ToString() + "Hz";
                        break;
                }

                return resultString;
            }
        }

        /// <summary>
        /// Common base for the two removing functions; it adds nothing beyond IRenameFunction.
        /// </summary>
        public abstract class RemovingFuncBase : IRenameFunction
        {
            public abstract string Processing(string fileFullPath, string fileName, bool isPreview);
        }

        public class RemoveTextFunc : RemovingFuncBase
        {
            string m_removeTarget;
            RemovePositions m_removePosition;

            public RemoveTextFunc(string removeTarget, RemovePositions removePosition)
            {
                m_removePosition = removePosition;
                m_removeTarget = removeTarget;
            }

            /// <summary>
            /// Example with target "_" on "a_b_c": All gives "abc", FirstOne "ab_c", LastOne
            /// "a_bc". A value outside the three cases leaves the name unchanged.
            /// </summary>
            public override string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                switch (m_removePosition)
                {
                    case RemovePositions.All:
                        fileName = RemoveAll(fileName);
                        break;

                    case RemovePositions.FirstOne:
                        fileName = RemoveFirstOne(fileName);
                        break;

                    case RemovePositions.LastOne:
                        fileName = RemoveLastOne(fileName);
                        break;
                }

                return fileName;
            }

            /// <summary>
            /// An empty target returns the name unchanged, since string.Replace does not accept an
            /// empty old value.
            /// </summary>
            private string RemoveAll(string fileName)
            {
                if (m_removeTarget == string.Empty)
                {
                    return fileName;
                }

                if (fileName.Contains(m_removeTarget))
                {
                    return fileName.Replace(m_removeTarget, string.Empty);
                }

                return fileName;
            }

            private string RemoveFirstOne(string fileName)
            {
                if (fileName.Contains(m_removeTarget))
                {
                    return fileName.Remove(fileName.IndexOf(m_removeTarget), m_removeTarget.Length);
                }

                return fileName;
            }

            private string RemoveLastOne(string fileName)
            {
                if (fileName.Contains(m_removeTarget))
                {
                    return fileName.Remove(fileName.LastIndexOf(m_removeTarget), m_removeTarget.Length);
                }

                return fileName;
            }
        }

        public class RemoveAtFunc : RemovingFuncBase
        {

            RemoveAtEnd m_end;

            int m_start;

            int m_count;

            public RemoveAtFunc(RemoveAtEnd end, int start, int count)
            {
                m_end = end;

                m_start = start;

                m_count = count;
            }

            /// <summary>
            /// A start index at or beyond the length leaves the name unchanged. With "abcdef" and
            /// start 2: ToLast gives "ab"; SpecificNumber with count 2 gives "abef", and with count
            /// 10 it is clipped to the end, giving "ab".
            /// </summary>
            public override string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                switch (m_end)
                {
                    case RemoveAtEnd.ToLast:
                        if (m_start < fileName.Length)
                        {
                            fileName = fileName.Remove(m_start);
                        }
                        break;

                    case RemoveAtEnd.SpecificNumber:
                        if (m_start < fileName.Length)
                        {
                            if (m_start + m_count >= fileName.Length)
                            {
                                fileName = fileName.Remove(m_start);
                            }
                            else
                            {
                                fileName = fileName.Remove(m_start, m_count);
                            }
                        }
                        break;
                }
                return fileName;
            }
        }

        /// <summary>
        /// Replaces every, the first or the last occurrence of the old text with the new text, as
        /// chosen by the RemovePositions value.
        /// </summary>
        public class ReplaceFunc : IRenameFunction
        {
            RemovePositions m_replacePosition;

            string m_oldString;

            string m_newString;

            public ReplaceFunc(RemovePositions position, string oldString, string newString)
            {
                m_replacePosition = position;

                m_oldString = oldString;

                m_newString = newString;
            }

            public string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                switch (m_replacePosition)
                {
                    case RemovePositions.All:
                        fileName = ReplaceAll(fileName);
                        break;

                    case RemovePositions.FirstOne:
                        fileName = ReplaceFirstOne(fileName);
                        break;

                    case RemovePositions.LastOne:
                        fileName = ReplaceLastOne(fileName);
                        break;
                }

                return fileName;
            }

            private string ReplaceAll(string fileName)
            {
                // An empty old text returns the name unchanged, since string.Replace does not
                // accept an empty old value.
                if (m_oldString == string.Empty)
                {
                    return fileName;
                }

                if (fileName.Contains(m_oldString))
                {
                    return fileName.Replace(m_oldString, m_newString);
                }

                return fileName;
            }

            /// <summary>
            /// Removes the occurrence and inserts the new text at the same index: with "x_x", old
            /// "x" and new "yy", FirstOne gives "yy_x" and ReplaceLastOne gives "x_yy".
            /// </summary>
            private string ReplaceFirstOne(string fileName)
            {
                if (fileName.Contains(m_oldString))
                {
                    int index = fileName.IndexOf(m_oldString);

                    fileName = fileName.Remove(index, m_oldString.Length);

                    return fileName.Insert(index, m_newString);
                }

                return fileName;
            }

            private string ReplaceLastOne(string fileName)
            {
                if (fileName.Contains(m_oldString))
                {
                    int index = fileName.LastIndexOf(m_oldString);

                    fileName = fileName.Remove(index, m_oldString.Length);

                    return fileName.Insert(index, m_newString);
                }

                return fileName;
            }
        }

        /// <summary>
        /// Looks the file's full path up in a path-to-path table; on a hit the name becomes
        /// Path.GetFileName of the mapped value, otherwise the name passes through unchanged.
        /// </summary>
        public class MappingFunc : IRenameFunction
        {
            Dictionary<string, string> m_dicMappingData;

            public MappingFunc(Dictionary<string, string> dicMappingData)
            {
                m_dicMappingData = dicMappingData;
            }

            public string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                if (m_dicMappingData.ContainsKey(fileFullPath))
                {
                    fileName = m_dicMappingData[fileFullPath];
                    fileName = Path.GetFileName(fileName);
                }

                return fileName;
            }
        }


        /// <summary>
        /// Finds the entry whose OriginalPath equals the file's full path and returns its
        /// NewFileName. Single needs exactly one matching entry, so two entries for the same path
        /// make it throw.
        /// </summary>
        public class MappingFunc2 : IRenameFunction
        {
            List<Data.MappingData> m_listMappingData;

            public MappingFunc2(List<Data.MappingData> listMappingData)
            {
                m_listMappingData = listMappingData;
            }

            public string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                if (m_listMappingData.Exists(data => data.OriginalPath == fileFullPath))
                {
                    Data.MappingData mappingData = m_listMappingData.Single(data => data.OriginalPath == fileFullPath);

                    //プレビュー作動時にコピーを行ってしまうと、データベースの中身が上書きされてしまう場合がある
                    if (isPreview == false)
                    {
                        if (mappingData.NeedCopy == true)
                        {
                            // Only on a real run with NeedCopy set, the file is also copied,
                            // overwriting, into DestinationDirectory as NewFileName plus the
                            // original extension; the directory is created first if it does not
                            // exist.
                            if (Directory.Exists(mappingData.DestinationDirectory) == false)
                            {
                                Directory.CreateDirectory(mappingData.DestinationDirectory);
                            }

                            string destinationPath = mappingData.DestinationDirectory + Path.DirectorySeparatorChar;

                            destinationPath += mappingData.NewFileName + Path.GetExtension(mappingData.OriginalPath);

                            File.Copy(fileFullPath, destinationPath, true);
                        }
                    }
                    fileName = mappingData.NewFileName;
                }

                return fileName;
            }
        }


        /// <summary>
        /// Condition nodes never change a name: Processing returns it as given, and
        /// GetProcessedFileName calls CheckCondition instead to decide whether the node's children
        /// run.
        /// </summary>
        public abstract class ConditionFuncBase : IRenameFunction
        {
            public abstract bool CheckCondition(string filePath);

            public string Processing(string fileFullPath, string fileName, bool isPreview)
            {
                return fileName;
            }
        }

        /// <summary>
        /// Its check always passes, so a node holding it always runs all of its children.
        /// </summary>
        public class RenameFunctionRootFunc : ConditionFuncBase
        {
            public override bool CheckCondition(string filePath)
            {
                return true;
            }
        }


        public class ConditionCreatedDateFunc : ConditionFuncBase
        {
            ConditionCheckMethod m_method;

            DateTime m_date;

            public ConditionCreatedDateFunc(ConditionCheckMethod checkMethod, DateTime date)
            {
                m_method = checkMethod;

                m_date = date;
            }

            public override bool CheckCondition(string filePath)
            {
                bool result = false;

                DateTime createDate = File.GetCreationTime(filePath);

                // The creation time is cut to midnight of its day, so comparisons work by whole
                // days; Equal only matches when m_date also has a zero time of day.
                createDate = new DateTime(createDate.Year, createDate.Month, createDate.Day);

                switch (m_method)
                {
                    case ConditionCheckMethod.Equal:
                        result = createDate == m_date;
                        break;

                    case ConditionCheckMethod.Different:
                        result = createDate != m_date;
                        break;

                    case ConditionCheckMethod.Greater:
                        // Greater means the file was created on a later day than m_date, and
                        // Smaller means an earlier day.
                        result = createDate > m_date;
                        break;

                    case ConditionCheckMethod.Smaller:
                        result = createDate < m_date;
                        break;
                }

                return result;
            }
        }

        public class ConditionLastEditDateFunc : ConditionFuncBase
        {
            ConditionCheckMethod m_method;

            DateTime m_date;

            public ConditionLastEditDateFunc(ConditionCheckMethod checkMethod, DateTime date)
            {
                m_method = checkMethod;

                m_date = date;
            }

            public override bool CheckCondition(string filePath)
            {
                bool result = false;

                DateTime lastEditDate = File.GetLastWriteTime(filePath);

                // Same as the creation check: the last write time is cut to its day before
                // comparing with m_date.
                lastEditDate = new DateTime(lastEditDate.Year, lastEditDate.Month, lastEditDate.Day);

                switch (m_method)
                {
                    case ConditionCheckMethod.Equal:
                        result = lastEditDate == m_date;
                        break;

                    case ConditionCheckMethod.Different:
                        result = lastEditDate != m_date;
                        break;

                    case ConditionCheckMethod.Greater:
                        result = lastEditDate > m_date;
                        break;

                    case ConditionCheckMethod.Smaller:
                        result = lastEditDate < m_date;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// One node of the rename tree. Children are visited in list order, and only when this
        /// node's function is a ConditionFuncBase whose check passes.
        /// </summary>
        public class RenameFunctionTreeNode
        {
            IRenameFunction m_function;

            public IRenameFunction RenameFunction
            {
                get { return m_function; }
            }

            List<RenameFunctionTreeNode> m_childNodeList = new List<RenameFunctionTreeNode>();

            public List<RenameFunctionTreeNode> Children
            {
                get { return m_childNodeList; }
                set { m_childNodeList = value; }
            }

            public RenameFunctionTreeNode(IRenameFunction renameFunction)
            {
                m_function = renameFunction;
                m_childNodeList = new List<RenameFunctionTreeNode>();
            }
        }

        #endregion

        BatchRenameParameter m_parameter;

        public BatchRenameWorker(BatchRenameParameter parameter)
        {
            m_parameter = parameter;
        }

        public override void Process(ProgressForm progressForm)
        {
            Dictionary<string, string> renameHistory = new Dictionary<string, string>();
            try
            {
                string[] argForProgressForm = new string[] { "file" };
                int renamedFileCount = 0;

                foreach (string filePath in m_parameter.RenameTargets)
                {
                    // Percent over RenameTargets.Length - 1, so the first file shows 0 and the
                    // last 100: with 5 targets, the third file (count 2) shows 2 * 100 / 4 = 50.
                    ushort progressValue = (ushort)((float)renamedFileCount * 100f / (m_parameter.RenameTargets.Length - 1));
                    
                    if (Globals.FromCommandLine == false)
                    {
                        argForProgressForm[0] = filePath;
                        progressForm.Update(argForProgressForm, progressValue);
                    }

                    FileInfo fileInfo = new FileInfo(filePath);
                    if (m_parameter.CopyToNewFolder)
                    {
                        // The copy overwrites any file of the same name in the destination, and
                        // fileInfo then points at the copy, so only the copy gets renamed.
                        fileInfo = fileInfo.CopyTo(m_parameter.CopyDistinationFolder + Path.AltDirectorySeparatorChar + Path.GetFileName(filePath), true);
                    }

                    string fileFullName = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                    string fileExtName = Path.GetExtension(fileInfo.FullName);
                    string processedFullName;

                    // Without copying, the functions see the file's current path; with copying,
                    // they see the source path, so conditions, metadata lookups and mapping tables
                    // all use the original location.
                    if (!m_parameter.CopyToNewFolder )
                    {
                        fileFullName = GetProcessedFileName(fileInfo.FullName, fileFullName, m_parameter.RenameFunctionTreeRoot, false);
                    }
                    else
                    {
                        fileFullName = GetProcessedFileName(filePath, fileFullName, m_parameter.RenameFunctionTreeRoot, false);
                    }
                    // The new path keeps the folder of the file being renamed, which is the
                    // destination folder when copying, and the original extension.
                    processedFullName = fileInfo.DirectoryName + Path.DirectorySeparatorChar + fileFullName + fileExtName;

                    // When copying, a file already at the new path is deleted so the move can take
                    // its place, unless the new name equals the copy's current name.
                    if (m_parameter.CopyToNewFolder && File.Exists(processedFullName) && fileInfo.Name != fileFullName + fileExtName)
                    {
                        File.Delete(processedFullName);
                    }

                    string originalFullName = fileInfo.FullName;
                    fileInfo.MoveTo(processedFullName);
                    if (!m_parameter.CopyToNewFolder)
                    {
                        // Records new name to old name, once the move is done, so an abort or a
                        // failure can undo the moves in reverse order.
                        renameHistory.Add(processedFullName, originalFullName);
                    }

                    //オリジナルのファイルパスがキーになっているので、名前が変わったときは対応させる
                    if (m_parameter.CopyToNewFolder == false && m_parameter.RenamedFileDictionary.ContainsKey(filePath))
                    {
                        // Only a key that is already present is updated; targets missing from the
                        // dictionary get no entry.
                        m_parameter.RenamedFileDictionary[filePath] = processedFullName;
                    }

                    renamedFileCount++;

                    // Abort is checked after the current file has been moved, so that file is
                    // included in the undo.
                    if (progressForm.Aborted == true)
                    {
                        if (!m_parameter.CopyToNewFolder)
                        {
                            // 強制終了時のリネーム取り消し
                            foreach (KeyValuePair<string, string> previousNewName in renameHistory.Reverse())
                            {
                                // Newest moves are undone first so chains work out: if "b" became
                                // "c" and then "a" became "b", moving "b" back to "a" first frees
                                // "b" for "c" to return to.
                                fileInfo = new FileInfo(previousNewName.Key);
                                fileInfo.MoveTo(previousNewName.Value);

                                // The entry whose value is the restored file's new name gets its
                                // old path back.
                                string restoredKey = m_parameter.RenamedFileDictionary.FirstOrDefault(pair => pair.Value == previousNewName.Key).Key;
                                if (!m_parameter.CopyToNewFolder && restoredKey != null)
                                {
                                    m_parameter.RenamedFileDictionary[restoredKey] = previousNewName.Value;
                                }

                                // The progress bar counts down as renames are undone, since
                                // renamedFileCount drops by one per restored file.
                                progressValue = (ushort)((float)renamedFileCount * 100f / (m_parameter.RenameTargets.Length - 1));

                                argForProgressForm[0] = previousNewName.Value;
                                progressForm.Update(argForProgressForm, progressValue);

                                renamedFileCount--;
                            }
                        }
                        // Returning here skips the final 100 percent update; in copy mode nothing
                        // is undone, so the renamed copies stay in the destination folder.
                        return;
                    }
                }

                if (Globals.FromCommandLine == false)
                {
                    progressForm.Update(argForProgressForm, 100);
                    Thread.Sleep(500);
                }
            }
            catch (System.Exception)
            {
                // A failure, such as a new name that is already taken, gives the files renamed so
                // far their original names back, as an abort does, and is passed on so that the
                // progress form ends as failed.
                foreach (KeyValuePair<string, string> previousNewName in renameHistory.Reverse())
                {
                    // Only moves that finished are in the history, so the file whose move threw is
                    // not touched here; in copy mode the history is empty.
                    File.Move(previousNewName.Key, previousNewName.Value);
                }
                throw;
            }
        }

        /// <summary>
        /// Runs the tree with isPreview true, so MappingFunc2 copies nothing, and rebuilds the
        /// result with the original extension and, if asked, the original directory.
        /// AddingIndexFunc counters still advance during a preview.
        /// </summary>
        public static string GetPreviewFileName(string filePath, RenameFunctionTreeNode renameFunctionTreeRoot, bool withDirectoryName)
        {
            string directoryPath = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string extName = Path.GetExtension(filePath);
            fileName = GetProcessedFileName(filePath, fileName, renameFunctionTreeRoot, true);

            if (withDirectoryName)
            {
                return directoryPath + Path.DirectorySeparatorChar + fileName + extName;
            }
            else
            {
                return fileName + extName;
            }
        }

        /// <summary>
        /// A passing condition node feeds the name through each child in turn, each output becoming
        /// the next child's input; a failing condition returns the name unchanged and skips its
        /// whole subtree. Any other node applies its function once and ignores its own children.
        /// For example, a root whose children replace "_" with "-" and then add an index at the end
        /// (figures 3, start 1) turns "a_b" into "a-b001".
        /// </summary>
        private static string GetProcessedFileName(string fileFullPath, string fileName, RenameFunctionTreeNode node, bool isPreview)
        {
            if (node.RenameFunction is ConditionFuncBase)
            {
                if (((ConditionFuncBase)node.RenameFunction).CheckCondition(fileFullPath))
                {
                    foreach (RenameFunctionTreeNode childNode in node.Children)
                    {
                        fileName = GetProcessedFileName(fileFullPath, fileName, childNode, isPreview);
                    }
                    return fileName;
                }
                else
                {
                    return fileName;
                }
            }
            else
            {
                return node.RenameFunction.Processing(fileFullPath, fileName, isPreview);
            }
        }
    }
}
