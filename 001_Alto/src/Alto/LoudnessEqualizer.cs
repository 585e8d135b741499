/*
 * Brings a list of audio files to a target integrated loudness. For each file, AnalysisFile
 * decodes it into the shared CurrentFile and measures it with an EBU R128 meter. ProcessFile then
 * scales those same samples by the gain from measured to target level, clamps them and writes the
 * result. The two calls must run in that order, because the second works on the buffer the first
 * leaves behind. Each file counts as two tasks, and clipped files and permission failures are
 * gathered in lists on the parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using tsugi;
using tsugi.DSP;
using Alto.DSP;
using ChannelMapping = AltoPlugIns.ChannelMapping;
using System.Linq;
using System.Diagnostics;

namespace Alto
{
	public class LoudnessEqualizerParameters
	{
		public enum ClippingBehaviour
		{
			Clip,
			ClipAndWarn,
			AbortProcessing
		}

		public enum OutputMode
		{
			Overwrite,
			CreateNewFile
		}

		public enum NewFileMode
		{
			AddSuffix,
			CopyToNewFolder
		}

		public List<string> Files;
		public float LUFStarget = -23;
		public ChannelMapping ChannelMapping = ChannelMapping.ITU;
		public ClippingBehaviour ClippingAction = ClippingBehaviour.Clip;
		public OutputMode OutputMethod = OutputMode.CreateNewFile;
		public NewFileMode NewFileCreationMethod = NewFileMode.AddSuffix;
		public string Suffix = "_corrected";
		public string NewFolder = "";
		public LoudnessEqualizerComplete ProcessingComplete;
		public LoudnessEqualizerProgess ProcessingProgress;
		public uint TotalTasks = 0;
		public uint FinishedTasks = 0;
		public AudioFile CurrentFile;
		/// <summary>
		/// Files with at least one sample clamped at the brick wall, each listed once; recreated
		/// each run, like UnauthorizedAccessFiles.
		/// </summary>
		public List<string> ClippingFiles;
		public List<string> UnauthorizedAccessFiles;
		public bool IsKeepFolderStructure;
		/// <summary>
		/// Prefix removed from each path when the folder structure is kept under NewFolder;
		/// supplied by the caller.
		/// </summary>
		public string CommonDirectoryName = string.Empty;
	}

	public class LoudnessEqualizerWorker : Worker
	{
		LoudnessEqualizerParameters m_parameters;

		public LoudnessEqualizerWorker(LoudnessEqualizerParameters parameters)
		{
			m_parameters = parameters;
		}

		public override void Process(ProgressForm progressForm)
		{
			if (m_parameters == null)
			{
				return;
			}

			try
			{
				bool bSuccessful = RunProcessing(progressForm);
			}
			catch (Exception)
			{
				throw;
			}
            finally
			{
				if (m_parameters.ProcessingComplete != null)
				{
					m_parameters.ProcessingComplete();
				}
			}
		}

		public bool RunProcessing(ProgressForm progressForm)
		{
			m_parameters.FinishedTasks = 0;
			// Two tasks per file: one for analysis and one for processing.
			m_parameters.TotalTasks = (uint)(m_parameters.Files.Count * 2);
			m_parameters.ClippingFiles = new List<string>();
			m_parameters.UnauthorizedAccessFiles = new List<string>();
			DateTime dtStart = DateTime.Now;
			string [] lines = new string[] { "file" };

			foreach (string path in m_parameters.Files)
			{
				// Example: three files give 6 tasks; at the second file 2 are done, so progress is
				// 2 × 100 / 5 = 40.
				ushort progress = (ushort)((m_parameters.FinishedTasks * 100.0f) / (m_parameters.TotalTasks - 1));

				if (!Globals.FromCommandLine) {
					lines [0] = path;
					progressForm.Update (lines, progress);
				}

				float lufs = 0;
				if (!AnalysisFile(path, out lufs))
				{
					// A failed analysis counts only its own task and skips processing.
					m_parameters.FinishedTasks += 1;
					continue;
				}
				if (!Globals.FromCommandLine) {
					if (progressForm.Aborted) {
						return false;
					}
				}
				m_parameters.FinishedTasks++;

				bool bProcessingCorrect = ProcessFile(path, lufs);
				if (!bProcessingCorrect)
				{
					m_parameters.FinishedTasks += 1;
					continue;
				}

				// Checked after the file is written, so the file that clipped is already saved
				// when the run stops; the completion callback still fires from Process.
				if (m_parameters.ClippingAction == LoudnessEqualizerParameters.ClippingBehaviour.AbortProcessing && m_parameters.ClippingFiles.Count != 0)
				{
					return false;
				}
				if (!Globals.FromCommandLine) {
					if (progressForm.Aborted) {
						return false;
					}
				}
				m_parameters.FinishedTasks += 1;
			}

			if (!Globals.FromCommandLine) {
				progressForm.Update (lines, 100);
				Thread.Sleep (500);
			}
			return true;
		}

		private bool AnalysisFile(string path, out float lufs)
		{
			// -70 is what the caller receives whenever the method returns false.
			lufs = -70;

			if (Globals.FromCommandLine && m_parameters.ProcessingProgress != null)
			{
				m_parameters.ProcessingProgress(" - Processing " + path);
			}

			if (!File.Exists(path))
			{
				return false;
			}

			bool bCalculated = false;
			m_parameters.CurrentFile = AudioUtils.GetAudioData(path, null, out bCalculated);
			if (m_parameters.CurrentFile == null) return false;
			if (m_parameters.CurrentFile.Data == null) return false;

			// Loudness is measured on the array returned here for a 0.4 s duration, while the gain
			// is later applied to the data kept in CurrentFile.
			float[] signal = AudioUtils.EnsureSignalDuration(m_parameters.CurrentFile.Data, m_parameters.CurrentFile.SampleRate, m_parameters.CurrentFile.Channels, 0.4f);

			float[] loudnessLUFS = new float[1];
			float[] loudness = new float[signal.Length];
			float[] peakLevels = null;

			EbuR128 ebur128 = new EbuR128(m_parameters.CurrentFile.Channels, m_parameters.CurrentFile.SampleRate, m_parameters.ChannelMapping);
			// Sample count divided by channels gives the frame count the meter expects.
			uint numSamples = (uint)signal.Length / m_parameters.CurrentFile.Channels;
			loudnessLUFS [0] = (float)ebur128.CalculateLufs (signal, loudness, 0, numSamples, out peakLevels);
			lufs = loudnessLUFS[0];

			return true;
		}

		private bool ProcessFile(string path, float lufs)
		{
			// An exact match leaves the file unwritten, even in new-file mode.
			if (lufs == m_parameters.LUFStarget)
			{
				return true;
			}

			// Example: target -23 and measured -29 give 6 dB of gain; the linear factor multiplies
			// every sample before clamping.
			float level = Alto.DSP.Converter.DBToLinear(m_parameters.LUFStarget - lufs);
			for (uint i = 0; i < m_parameters.CurrentFile.Data.Length; i++)
			{
				float sample = m_parameters.CurrentFile.Data[i] * level;
				if (sample > Globals.BrickWallValue)
				{
					sample = Globals.BrickWallValue; // brick wall
					if (!m_parameters.ClippingFiles.Contains(path))
					{
						m_parameters.ClippingFiles.Add(path);
					}
				}
				if (sample < -Globals.BrickWallValue)
				{
					sample = -Globals.BrickWallValue; // brick wall
					if (!m_parameters.ClippingFiles.Contains(path))
					{
						m_parameters.ClippingFiles.Add(path);
					}
				}
				m_parameters.CurrentFile.Data[i] = sample;
			}

			string newpath = path;
			if (m_parameters.OutputMethod == LoudnessEqualizerParameters.OutputMode.CreateNewFile)
			{
				if (m_parameters.NewFileCreationMethod == LoudnessEqualizerParameters.NewFileMode.CopyToNewFolder)
				{
					if(m_parameters.IsKeepFolderStructure)
					{
						// Example: with common directory "D:\vo" and new folder "E:\out",
						// "D:\vo\fr\a.wav" becomes "E:\out\fr\a.wav".
						newpath = m_parameters.NewFolder + path.Replace(m_parameters.CommonDirectoryName, string.Empty);
					}
					else
					{
						newpath = m_parameters.NewFolder + Path.DirectorySeparatorChar + Path.GetFileName(path);
					}
				}
				else
				{
					// Example: "D:\vo\a.wav" with the default suffix becomes
					// "D:\vo\a_corrected.wav".
					newpath = Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(path) + m_parameters.Suffix +  Path.GetExtension(path);
				}
			}
			bool bWritten = false;
			System.Type exceptionType;
			// Permission errors are also recorded; any write failure counts as not
			// processed.
			if (!AudioUtils.PutAudioData(newpath, m_parameters.CurrentFile, null, out bWritten, out exceptionType))
			{
				if (exceptionType == typeof(UnauthorizedAccessException))
				{
					m_parameters.UnauthorizedAccessFiles.Add(newpath);
				}
				return false;
			}
			return true;
		}
	}
}
