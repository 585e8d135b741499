/*
 * Holds, as public fields, the tree view, file paths with their ID arrays, load flag, counts and
 * completion callback for adding files.
 */
using System;
using System.Windows.Forms;

namespace Alto
{
    public class AddFileParameters
    {
        public TreeView FilesTreeView;
        public String[] FilePaths;
        public String[] IDs;
        public String[] BankIDs;
        public String[] GroupIDs;
        public Boolean IsLoading;
        public UInt32 NumFiles;
        public UInt32 NumFolders;
        public AddFilesComplete AddFilesComplete;
    }
}
