using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Alto
{
    /// <summary>
    /// Removes from the chosen folder the files FilesRemoverForm asks for: files that are not audio,
    /// audio shorter than the maximum duration and audio whose peak stays under the silence
    /// threshold. Removed files are moved to the backup folder when one is set, else deleted.
    /// </summary>
    public class FilesRemoverWorker : Worker
    {
        private readonly FilesRemoverForm.FilesRemoverSettings m_settings;
        private uint m_numFilesRemoved;

        public FilesRemoverWorker(FilesRemoverForm.FilesRemoverSettings settings)
        {
            m_settings = settings;
        }

        public uint NumFilesRemoved
        {
            get { return m_numFilesRemoved; }
        }

        public override void Process(ProgressForm progressForm)
        {
            m_numFilesRemoved = 0;
            m_settings.RequiresResync = false;

            // The list is taken once, before anything is deleted or moved, so the loop works on
            // this snapshot.
            string[] files = Directory.GetFiles(m_settings.Folder, "*.*", m_settings.CheckSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            List<string> removedFiles = new List<string>();
            string[] reports = { "file" };

            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                if (!Globals.FromCommandLine)
                {
                    reports[0] = file;
                    // Percent done before this file: 0 for the first file, never 100 inside the
                    // loop.
                    progressForm.Update(reports, (ushort)(i * 100 / files.Length));
                    if (progressForm.Aborted)
                    {
                        // Stopping keeps what was already removed; Files then lists only those
                        // files.
                        break;
                    }
                }

                if (!MustBeRemoved(file))
                {
                    continue;
                }

                // A removed file that belongs to the project makes the project out of date.
                string language;
                bool exists;
                if (Globals.Project != null && Globals.Project.SourceProject != null && Globals.Project.IsFilePartOfProject(file, out language, out exists))
                {
                    m_settings.RequiresResync = true;
                }

                RemoveFile(file);
                removedFiles.Add(file);
                m_numFilesRemoved++;
            }

            m_settings.Files = removedFiles.ToArray();

            if (!Globals.FromCommandLine)
            {
                progressForm.Update(reports, 100);
                Thread.Sleep(500);
            }
        }

        private bool MustBeRemoved(string file)
        {
            if (!AudioUtils.HasAudioExtension(file))
            {
                // Non-audio files are judged by extension alone and never opened.
                return m_settings.RemoveNonAudioFiles;
            }

            if (!m_settings.RemoveShortFiles && !m_settings.RemoveQuietFiles)
            {
                return false;
            }

            bool wasCancelled;
            AudioFile audioFile = AudioUtils.GetAudioData(file, null, out wasCancelled);
            if (audioFile == null)
            {
                // An audio file that cannot be read is left alone.
                return false;
            }

            // Duration in seconds: 44100 frames at 22050 Hz is 2.0 s, removed when MaxDuration is
            // above 2. A zero sample rate skips this test.
            if (m_settings.RemoveShortFiles && audioFile.SampleRate > 0 && (float)audioFile.Frames / audioFile.SampleRate < m_settings.MaxDuration)
            {
                return true;
            }

            if (m_settings.RemoveQuietFiles)
            {
                float peak = 0;
                // The peak covers every sample of every channel.
                foreach (float sample in audioFile.Data)
                {
                    peak = Math.Max(peak, Math.Abs(sample));
                }
                // A peak of 1.0 is 0 dB and 0.1 is -20 dB. All-zero data gives minus infinity,
                // which is below any threshold.
                double peakDb = peak > 0 ? 20.0 * Math.Log10(peak) : double.NegativeInfinity;
                if (peakDb < m_settings.SilenceThreshold)
                {
                    return true;
                }
            }

            return false;
        }

        private void RemoveFile(string file)
        {
            if (!m_settings.BackupFiles)
            {
                File.Delete(file);
                return;
            }

            // The backup keeps the file's place below the checked folder.
            string relative = file.Substring(m_settings.Folder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string target = Path.Combine(m_settings.BackupFolder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // File.Move throws when the target exists, so an earlier backup of the same path is
            // replaced.
            if (File.Exists(target))
            {
                File.Delete(target);
            }
            File.Move(file, target);
        }
    }
}
