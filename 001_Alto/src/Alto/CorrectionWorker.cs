/*
 * Corrects localized audio files so their format, padding and loudness match the
 * reference-language file that an earlier analysis compared them against. Process runs
 * RunCorrection, which goes through each reference path and each language, finds the localized
 * path and passes each pair to CorrectFile; the completion callback fires afterwards even when an
 * exception escapes. CorrectFile reads the per-file verdicts from the shared AnalysisReport and
 * decodes the audio only if an enabled correction applies. It then changes the sample rate,
 * channels, bit depth, leading padding, trailing padding and loudness in that order, and writes
 * the result to an output path chosen by the settings. Task counters and the permission-failure
 * map live in CorrectionParameters so the caller can read them during and after the run.
 */
using Alto.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using tsugi;
using tsugi.DSP;

namespace Alto
{
	/// <summary>
	/// State shared between the caller and CorrectionWorker; FinishedTasks and TotalTasks are reset
	/// at the start of each run.
	/// </summary>
	public class CorrectionParameters
	{
		public AnalysisSettings AnalysisSettings;
		public CorrectionSettings CorrectionSettings;
		public AnalysisReport Report;
		public CorrectionComplete CorrectionComplete;
		public CorrectionProgess CorrectionProgress;
		public uint TotalTasks = 0;
		public uint FinishedTasks = 0;
		public bool NeedAudioHeader;
		public bool NeedAudioData;
		public float PaddingThreshold;
		/// <summary>
		/// Maps each output path that could not be written for lack of permission to its language;
		/// replaced with a new dictionary at the start of every run.
		/// </summary>
		public Dictionary<string, string> UnauthorizedAccessFiles;
	}

	public class CorrectionWorker : Worker
	{
		CorrectionParameters m_parameters;
		/// <summary>
		/// Longest directory shared by all rooted reference and localized paths; recomputed each
		/// run and stripped from paths when the folder hierarchy is kept under a new root.
		/// </summary>
		private string m_commonDirectoryName = string.Empty;

		public CorrectionWorker(CorrectionParameters parameters)
		{
			m_parameters = parameters;
		}

		/// <summary>
		/// Returns without invoking the completion callback when no parameters were given;
		/// otherwise the finally block invokes it whether the run finishes, aborts or throws.
		/// </summary>
		public override void Process(ProgressForm progressForm)
		{
			if (m_parameters == null)
			{
				return;
			}

			try
			{
				bool bSuccessFul = RunCorrection(progressForm);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(m_parameters.CorrectionComplete != null)
				{
					m_parameters.CorrectionComplete();
				}
			}
		}

		/// <summary>
		/// Returns false only when the user aborts through the progress form, otherwise true once
		/// every pair has been attempted; from the command line the progress form is never touched.
		/// </summary>
		public bool RunCorrection(ProgressForm progressForm)
		{
			m_parameters.FinishedTasks = 0;
			m_parameters.TotalTasks = GetTotalNumTasks();
			AnalysisSettings caSettings = Globals.Project.ComparativeAnalysisSettings;
			CorrectionSettings corSettings = Globals.Project.CorrectionSettings;
			m_parameters.UnauthorizedAccessFiles = new Dictionary<string, string>();
			DateTime dtStart = DateTime.Now;
			string [] lines = new string[] { "file" };
			// Computed before the loop because CorrectFile reads it when building output paths.
			m_commonDirectoryName = GetCommonDirectoryName();

			foreach (string refPath in Globals.Project.ReferencePaths)
			{
				// Excluded files are skipped without counting, matching GetTotalNumTasks, which
				// already subtracted them.
				if (corSettings.ExcludedFiles.Contains(refPath))
				{
					continue;
				}

				if (!File.Exists(refPath))
				{
					// A missing reference file still counts one finished task per language, so
					// progress stays aligned with the total.
					m_parameters.FinishedTasks += (uint)corSettings.Languages.Count;
					continue;
				}
				foreach (string language in corSettings.Languages)
				{
					string path = Globals.Project.SourceProject.GetLocalizedPath(refPath, language);

					if (!Globals.FromCommandLine) {
					// FinishedTasks is unsigned, so when it is 0 the subtraction wraps around; the
					// check below forces the first update to 0.
					ushort progress = (ushort)((m_parameters.FinishedTasks - 1) * 100.0f / (m_parameters.TotalTasks - 1));
					if(m_parameters.FinishedTasks == 0)
					{
							progress = 0;
					}

						lines [0] = path;
					progressForm.Update(lines, progress);
				}
					CorrectFile(refPath, path, language);
					
					// Counted after CorrectFile, so the next progress update includes this file.
					m_parameters.FinishedTasks++;

					if (!Globals.FromCommandLine) {
						if (progressForm.Aborted) {
							return false;
						}
					}
				}
			}

			if (!Globals.FromCommandLine) {
				progressForm.Update (lines, 100);
				Thread.Sleep (500);
			}
			return true;
		}

		/// <summary>
		/// One task per non-excluded reference path and language, e.g. 10 paths with 2 excluded and
		/// 3 languages give 8 × 3 = 24.
		/// </summary>
		private uint GetTotalNumTasks()
		{
			return (uint)((Globals.Project.ReferencePaths.Count - Globals.Project.CorrectionSettings.ExcludedFiles.Count) * Globals.Project.CorrectionSettings.Languages.Count);
		}

		/// <summary>
		/// Returns true in every case except when writing an error signal reports failure.
		/// </summary>
		private bool CorrectFile(string refPath, string path, string language)
		{
			// A localized path containing "in " followed by the language name is left untouched
			// and reported as done.
			if (path.Contains("in " + language))
			{
				return true;
			}
			
			if (Globals.FromCommandLine && m_parameters.CorrectionProgress != null)
			{
				m_parameters.CorrectionProgress(" - Correcting " + path);
			}

			string outputFile = path;
			if (m_parameters.CorrectionSettings.FileCorrection == CorrectionSettings.CorrectionMode.CreateNewFile)
			{
				if (m_parameters.CorrectionSettings.NewFilePath == CorrectionSettings.NewFileCreation.WithNewName)
				{
					// Example: "D:\vo\fr\hello.wav" with suffix "_fixed" becomes
					// "D:\vo\fr\hello_fixed.wav" in the same folder.
					outputFile = Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(path) + m_parameters.CorrectionSettings.NewFileSuffix + Path.GetExtension(path);
				}
				else if (m_parameters.CorrectionSettings.NewFilePath == CorrectionSettings.NewFileCreation.UnderNewRoot)
				{
					if (m_parameters.CorrectionSettings.KeepFolderHierarchy)
					{
                        // Example: with common directory "D:\vo" and new root "E:\out",
                        // "D:\vo\fr\hello.wav" becomes "E:\out\fr\hello.wav", keeping the
                        // subfolders below the shared root.
                        outputFile = m_parameters.CorrectionSettings.NewRootPath + outputFile.Replace(m_commonDirectoryName, string.Empty);
                    }
					else
					{
						outputFile = m_parameters.CorrectionSettings.NewRootPath + Path.DirectorySeparatorChar + Path.GetFileName(path); // remove the directory tree
					}
				}
			}

			AnalysisSettings anSettings = m_parameters.AnalysisSettings;
			CorrectionSettings corSettings = m_parameters.CorrectionSettings;

			// The localized verdicts come from this language's entry keyed by the localized path,
			// the reference values from the reference language's entry keyed by refPath.
			LocalizedFileReport report = (LocalizedFileReport)m_parameters.Report.LanguageReports[language].FileReports[path];
			FileReport refReport = m_parameters.Report.LanguageReports[Globals.Project.SourceProject.ReferenceLanguage].FileReports[refPath];

			bool bReaded = false;
			// When enabled, a missing localized file is rebuilt from the reference, either as a
			// copy of the reference file or as an error signal made from the reference audio;
			// neither case goes on to the corrections below.
			if (report.Missing && corSettings.CorrectMissingFile)
			{
				if (corSettings.MissingFileMode == CorrectionSettings.CorrectMissingFileMode.CopyReferenceFile)
				{
					File.Copy(refReport.Path, outputFile, true);
					return true;
				}
				else if (corSettings.MissingFileMode == CorrectionSettings.CorrectMissingFileMode.CreateErrorSignal)
				{
					AudioFile errorSignal = AudioUtils.GetAudioData(refReport.Path, null, out bReaded);
					return AudioUtils.WriteErrorSignal(outputFile, errorSignal);
				}
			}

			if (report.WrongFileType)
			{
				// Unsupported mode
				string oldExtension = report.ExtraName;
			}


			// Starts from the file's own properties; each correction below replaces only the
			// values it fixes, and the rest are written back unchanged.
			uint sampleRate = (uint)report.SampleRate;
			uint channels = report.Channels;
			BitDepthType bitDepth = report.BitDepth;
			float paddingIn = report.PaddingIn;
			float paddingOut = report.PaddingOut;
			float level = report.LevelAverage;
			float[] data = null;
			AudioFile audio = new AudioFile();

			// Audio is decoded only when at least one enabled correction has a matching fault;
			// otherwise nothing is written.
			if (
				(corSettings.CorrectSampleRate && report.WrongSampleRate) ||
				(corSettings.CorrectChannels && report.WrongChannels) ||
				(corSettings.CorrectBitDepth && report.WrongBitDepth) ||
				(corSettings.CorrectPaddingIn && report.BadPaddingInDuration) ||
				(corSettings.CorrectPaddingOut && report.BadPaddingOutDuration) ||
				(corSettings.CorrectLoudness && report.BadLevelAverage)
				)
			{
				audio = AudioUtils.GetAudioData(path, null, out bReaded);
				data = audio.Data;
			}
			else
			{
				return true;
			}

			if (corSettings.CorrectSampleRate && report.WrongSampleRate)
			{
				sampleRate = (uint)refReport.SampleRate;
				// Example: a 48000 Hz file against a 44100 Hz reference gives ratio 0.91875, so a
				// 96000-sample buffer is sized to ceil(96000 × 0.91875) = 88200.
				double ratio = (double)sampleRate / report.SampleRate;

				uint outputLength = (uint)Math.Ceiling(audio.Data.Length * ratio);
				data = new float[outputLength];

				Src src = new Src((int)audio.Channels, ratio);
				src.Process(audio.Data, 0, (int)audio.Samples, true, ref data, 0, data.Length, null, out bReaded);
				src.Dispose();
			}

			// Runs after resampling so it works on the converted buffer; the direction depends on
			// whether the reference has more channels than the file.
			if (corSettings.CorrectChannels && report.WrongChannels)
			{
				channels = refReport.Channels;
				if (channels > report.Channels)
				{
					data = Alto.DSP.Converter.ExpandChannels(data, report.Channels, channels);
				}
				else
				{
					data = Alto.DSP.Converter.ReduceChannels(data, report.Channels, channels);
				}
			}

			if (corSettings.CorrectBitDepth && report.WrongBitDepth)
			{
				// Only the target format changes here; the samples stay floats and the new depth
				// is applied when the file is written.
				bitDepth = refReport.BitDepth;
			}

			// Padding is in seconds, since the difference times the sample rate gives a frame
			// count; sampleRate and channels may already hold the reference values, so this step
			// must follow the conversions above.
			if (corSettings.CorrectPaddingIn && report.BadPaddingInDuration)
			{
				if (corSettings.PaddingInTarget == CorrectionSettings.CorrectionTarget.Exact)
				{
					paddingIn = refReport.PaddingIn;
				}
				else
				{
					// In tolerance mode padding moves only to the nearest edge of the allowed
					// window. Example: reference 0.5 s with absolute variation 0.1 gives [0.4,
					// 0.6]; a file with 0.2 s becomes 0.4, while one with 0.5 s keeps its value
					// and has zero samples to change.
					float lowerPadding = refReport.PaddingIn;
					float upperPadding = refReport.PaddingIn;
					if (anSettings.Timing.PaddingInMode == AnalysisSettings.VariationMode.Absolute)
					{
						lowerPadding -= anSettings.Timing.PaddingInVariationAbsolute;
						upperPadding += anSettings.Timing.PaddingInVariationAbsolute;
					}
					else
					{
						lowerPadding = MathUtils.AddPercentage(lowerPadding, -anSettings.Timing.PaddingInVariationRelative);
						upperPadding = MathUtils.AddPercentage(upperPadding, anSettings.Timing.PaddingInVariationRelative);
					}
					if (report.PaddingIn < lowerPadding)
					{
						paddingIn = lowerPadding;
						if (paddingIn < 0.0f)
						{
							paddingIn = 0.0f;
						}
					}
					if (report.PaddingIn > upperPadding)
					{
						paddingIn = upperPadding;
					}
				}

				uint numSamples = (uint)(Math.Abs(paddingIn - report.PaddingIn) * sampleRate);

				// Example: raising padding from 0.2 s to 0.4 s at 48000 Hz stereo inserts 0.2 ×
				// 48000 × 2 = 19200 zero samples at the front, since a new float array starts
				// zero-filled.
				if (report.PaddingIn < paddingIn)
				{
					// add padding
					float[] tmpData = new float[data.Length + numSamples * channels];
					Array.Copy(data, 0, tmpData, numSamples * channels, data.Length);
					data = tmpData;
				}
				else
				{
					// remove padding
					float[] tmpData = new float[data.Length - numSamples * channels];
					Array.Copy(data, numSamples * channels, tmpData, 0, data.Length - numSamples * channels);
					data = tmpData;
				}
			}

			// Same window logic as the leading padding, applied at the end of the buffer.
			if (corSettings.CorrectPaddingOut && report.BadPaddingOutDuration)
			{
				if (corSettings.PaddingOutTarget == CorrectionSettings.CorrectionTarget.Exact)
				{
					paddingOut = refReport.PaddingOut;
				}
				else
				{
					float lowerPadding = refReport.PaddingOut;
					float upperPadding = refReport.PaddingOut;
					if (anSettings.Timing.PaddingOutMode == AnalysisSettings.VariationMode.Absolute)
					{
						lowerPadding -= anSettings.Timing.PaddingOutVariationAbsolute;
						upperPadding += anSettings.Timing.PaddingOutVariationAbsolute;
					}
					else
					{
						lowerPadding = MathUtils.AddPercentage(lowerPadding, -anSettings.Timing.PaddingOutVariationRelative);
						upperPadding = MathUtils.AddPercentage(upperPadding, anSettings.Timing.PaddingOutVariationRelative);
					}
					if (report.PaddingOut < lowerPadding)
					{
						paddingOut = lowerPadding;
						if (paddingOut < 0.0f)
						{
							paddingOut = 0.0f;
						}
					}
					if (report.PaddingOut > upperPadding)
					{
						paddingOut = upperPadding;
					}
				}

				uint numSamples = (uint)(Math.Abs(paddingOut - report.PaddingOut) * sampleRate);

				// Array.Resize appends zeros when growing and drops the tail when shrinking.
				if (report.PaddingOut < paddingOut)
				{
					// add padding
					Array.Resize<float>(ref data, (int)(data.Length + (numSamples * channels)));
				}
				else
				{
					// remove padding
					Array.Resize<float>(ref data, (int)(data.Length - (numSamples * channels)));
				}
			}

			// Skipped when either average equals float.MaxValue, so no gain is computed from that
			// value.
			if (corSettings.CorrectLoudness && report.BadLevelAverage && refReport.LevelAverage != float.MaxValue && report.LevelAverage != float.MaxValue)
			{
                if (corSettings.LoudnessTarget == CorrectionSettings.CorrectionTarget.Exact)
				{
					level = refReport.LevelAverage;
				}
				else
				{
					// The window is the reference level plus or minus LKFSVariation; a level
					// already inside it is kept.
					float lowerLevel = refReport.LevelAverage - anSettings.Level.LKFSVariation;
					float upperLevel = refReport.LevelAverage + anSettings.Level.LKFSVariation;
					if (report.LevelAverage < lowerLevel)
					{
						level = lowerLevel;
					}
					if (report.LevelAverage > upperLevel)
					{
						level = upperLevel;
					}
				}

				// The gain is the target minus the current level in dB; each sample is scaled and
				// then clamped to ±BrickWallValue.
				float linear = Alto.DSP.Converter.DBToLinear(level - report.LevelAverage);
				for (uint i = 0; i < data.Length; i++)
				{
					data[i] *= linear;
					data[i] = MathUtils.Clamp(data[i], -Globals.BrickWallValue, Globals.BrickWallValue);
				}
			}

			AudioFile outputAudio = new AudioFile();
			outputAudio.Channels = channels;
			outputAudio.SampleRate = sampleRate;
			outputAudio.BitDepth = bitDepth;
			outputAudio.Data = data;
			// Derived from the final buffer, so it reflects any resampling, channel change and
			// padding.
			outputAudio.Frames = (uint)data.Length / channels;

			bool bWritten = false;
			System.Type exceptionType;
			// Failed writes are recorded only for permission errors, and the method still returns
			// true.
			if (!AudioUtils.PutAudioData(outputFile, outputAudio, null, out bWritten, out exceptionType))
			{
				if (exceptionType == typeof(UnauthorizedAccessException))
				{
					m_parameters.UnauthorizedAccessFiles.Add(outputFile, language);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Example: "D:\vo\en\a.wav" and "D:\vo\fr\a.wav" count "D:\vo\en" once, "D:\vo\fr" once,
		/// and "D:\vo" and "D:\" twice each; with two rooted paths, the directories counted twice
		/// are common to all, and the longest, "D:\vo", is returned.
		/// </summary>
		private string GetCommonDirectoryName()
		{
			List<string> allPaths = new List<string>();
			allPaths.AddRange(Globals.Project.SourceProject.GetReferencePaths());
			
			// Uses every language of the source project, not only those selected for correction.
			foreach (string language in Globals.Project.SourceProject.Languages)
			{
				foreach (string refPath in Globals.Project.SourceProject.GetReferencePaths())
				{
					allPaths.Add(Globals.Project.SourceProject.GetLocalizedPath(refPath, language));
				}
			}

			Dictionary<string, int> directoryCounter = new Dictionary<string, int>();
			int numRelativePath = 0;
			foreach (string sresource in allPaths)
			{
				// Relative paths are left out, and the required count below is lowered by the same
				// amount.
				if (!Path.IsPathRooted(sresource))
				{
					numRelativePath++;
					continue;
				}
				string relativeDirectory = Path.GetDirectoryName(sresource);
				do
				{
					if (directoryCounter.ContainsKey(relativeDirectory))
					{
						directoryCounter[relativeDirectory]++;
					}
					else
					{
						directoryCounter.Add(relativeDirectory, 1);
					}
					// The climb stops when GetDirectoryName returns null at a root, so each
					// ancestor of a path is counted once.
					relativeDirectory = Path.GetDirectoryName(relativeDirectory);
				} while (relativeDirectory != null && relativeDirectory != string.Empty);
			}

			string commonDir = string.Empty;
			foreach (KeyValuePair<string, int> keyValue in directoryCounter)
			{
				if (keyValue.Value != allPaths.Count - numRelativePath)
				{
					continue;
				}
				if (keyValue.Key.Length > commonDir.Length)
				{
					commonDir = keyValue.Key;
				}
			}
			// Empty when no directory is shared by all rooted paths, including when every path is
			// relative.
			return commonDir;
		}
	}
}
