/*
 * Implements a file-size condition: CheckCondition reads the file's length in bytes and compares
 * it with the stored size using the chosen check method.
 */
using System;
using System.IO;

namespace Alto.Data
{
    public class ConditionFileSizeFunc : BatchRenameWorker.ConditionFuncBase
    {
        private BatchRenameWorker.ConditionCheckMethod m_method;
        private Int64 m_fileSize;
        public ConditionFileSizeFunc(BatchRenameWorker.ConditionCheckMethod checkMethod, Int64 fileSize)
        {
            m_method = checkMethod;
            m_fileSize = fileSize;
        }

        public override bool CheckCondition(string filePath)
        {
            bool result = false;
            // FileInfo.Length throws FileNotFoundException when the file does not exist.
            FileInfo fileinfo = new FileInfo(filePath);

            // For example, with a size of 1024 and Greater, a 2048-byte file gives true. A method
            // not listed below leaves the result false.
            switch (m_method)
            {
                case BatchRenameWorker.ConditionCheckMethod.Different:
                    result = (fileinfo.Length == m_fileSize) ? false : true;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Equal:
                    result = (fileinfo.Length == m_fileSize) ? true : false;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Greater:
                    result = (fileinfo.Length > m_fileSize) ? true : false;
                    break;
                case BatchRenameWorker.ConditionCheckMethod.Smaller:
                    result = (fileinfo.Length < m_fileSize) ? true : false;
                    break;
            }
            return result;
        }
    }
}
