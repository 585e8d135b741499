/*
 * Reads the audio header of each listed path into a dictionary keyed by path, reporting each file
 * to a progress form and stopping when the form is aborted. Exceptions end the loop silently and
 * keep the entries read so far. The completion callback runs in the finally block after any
 * non-empty run, whether it finished, was aborted or threw. MetaInfoDictionary stays null until
 * Process runs on a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Management.Instrumentation;

namespace Alto
{
    public class ReadAudioMetaInfoWorker : Worker
    {
        ReadAudioMetaInfoParameter m_parameter;
        Dictionary<string, AudioFile> m_metaInfoDictionary;
        public  Dictionary<string, AudioFile> MetaInfoDictionary { get { return m_metaInfoDictionary; } }

        public ReadAudioMetaInfoWorker(ReadAudioMetaInfoParameter parameter) 
        {
            m_parameter = parameter;
        }

        public override void Process(ProgressForm progressForm) 
        {
            if (m_parameter.FilePathList == null || m_parameter.FilePathList.Count == 0)
                return;

            try
            { 
                // One array is reused on every pass to hand the current path to the form.
                string[] files = { "file" };

                m_metaInfoDictionary = new Dictionary<string, AudioFile>();     

                for (int j = 0; j < m_parameter.FilePathList.Count; j++)
                {
                    // A duplicate path is read once, so the remaining files are still read.
                    if (!m_metaInfoDictionary.ContainsKey(m_parameter.FilePathList[j]))
                    {
                        m_metaInfoDictionary.Add(m_parameter.FilePathList[j], AudioUtils.GetAudioHeader(m_parameter.FilePathList[j]));
                    }
                   
                    // The percentage is based on Count-1, so with 5 files j=2 gives 50 and the
                    // last file gives 100.
                    ushort progress = (ushort)(j * 100f / (m_parameter.FilePathList.Count - 1));
                    files[0] = m_parameter.FilePathList[j];
                    progressForm.Update(files, progress);

                    if (progressForm.Aborted)
                        return;
                }
            }
            catch (Exception) 
            {
                return;
            }
            finally
            {
                if (m_parameter.ReadAudioMetaFilesCompleted != null)
                {
                    m_parameter.ReadAudioMetaFilesCompleted();
                }
            }
        }
    }
}
