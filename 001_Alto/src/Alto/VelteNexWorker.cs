/*
 * Runs the VelteNex processor over a list of audio files in batch mode, writing each result either
 * to a new file or over the original, and reporting progress to a ProgressForm unless running from
 * the command line. Process drives the loop: for each file it backs up the original when
 * overwriting, then calls RunProcessing, which reads, processes and writes the audio to the path
 * GetDestinationFileName chooses. If a file fails, its backup is copied back. The caller's
 * non-processed list is shared and gets one message per failed write. Backups sit in one temporary
 * directory, deleted after an aborted overwrite batch is restored, or when processing throws.
 */
namespace Alto
{
	using Alto.Data;

	using System;
	using System.Collections.Generic;
	using System.IO;

	public class VelteNexWorker : Worker
	{
		/// <summary>
		/// Sub-directory of the system temp path that holds backups of originals while in Overwrite
		/// mode.
		/// </summary>
		private const string OVERWRITE_TEMPORARY_SUB_DIRECTORY_NAME = "AltoVocieFX";

		public class VelteNexOutputParameters
		{
			public CorrectionSettings.CorrectionMode OutputMode { get; private set; }

			public CorrectionSettings.NewFileCreation FileCreationMode { get; private set; }

			public string Suffix { get; private set; }

			public string NewFolder { get; private set; }

			public bool IsKeepFolderStructure { get; private set; }

			public string CommonDirectory { get; private set; }

			/// <summary>
			/// Defaults: write a new file beside the original, named with the "_processed" suffix.
			/// </summary>
			private VelteNexOutputParameters() 
			{
				OutputMode = CorrectionSettings.CorrectionMode.CreateNewFile;
				FileCreationMode = CorrectionSettings.NewFileCreation.WithNewName;
				Suffix = "_processed";
				NewFolder = string.Empty;
				IsKeepFolderStructure = false;
				CommonDirectory = string.Empty;
			}

			public VelteNexOutputParameters(CorrectionSettings.CorrectionMode outputMode, CorrectionSettings.NewFileCreation fileCreationMode, string suffix, string newFolder, bool isKeepFolderStructure, string commonDirectory)
			{
				OutputMode = outputMode;
				FileCreationMode = fileCreationMode;
				Suffix = suffix;
				NewFolder = newFolder;
				IsKeepFolderStructure = isKeepFolderStructure;
				CommonDirectory = commonDirectory;
			}
		}

		private readonly VelteNex.VelteNex m_velteNex;
		private readonly List<string> m_listFilePaths;
		private readonly VelteNexOutputParameters m_outputParameters;
		private List<string> m_nonProcessedFiles;

		public VelteNexWorker(object velteNex, List<string> filePaths, VelteNexOutputParameters outputParameters, List<string> nonProcessedFiles)
		{ 
			// The object is cast with as, so an argument of any other type leaves m_velteNex null.
			m_velteNex = velteNex as VelteNex.VelteNex;
			m_listFilePaths = filePaths;
			m_outputParameters = outputParameters;
			// The caller's list is kept, not copied; RunProcessing appends failure messages to it,
			// and Process compares its count before and after each file to detect a failure.
			m_nonProcessedFiles = nonProcessedFiles;
		}

		public override void Process(ProgressForm progressForm)
		{
			// Nothing is initialized or created when there is no existing file to process.
			if ((m_listFilePaths == null) || (m_listFilePaths.Count == 0) || m_listFilePaths.TrueForAll(path => !File.Exists(path)))
			{
				return;
			}
			//Report to progress form
			string[] reports = { "file" };
			//Create temporary directory used when overwriting
			Dictionary<string, string> overwriteStoresDictionary = new Dictionary<string, string>();
			string overwriteTempDirectory = Path.GetTempPath() + OVERWRITE_TEMPORARY_SUB_DIRECTORY_NAME + Path.DirectorySeparatorChar;
			if (!Directory.Exists(overwriteTempDirectory))
			{
				Directory.CreateDirectory(overwriteTempDirectory);
			}

			m_velteNex.InitializeProcessing(VelteNex.VelteNex.ProcessingMode.Batch);
			int count = 0;
			while (true)
			{
				var fileName = m_listFilePaths[count];
				// While the form shows its cancel prompt, the loop repeats without advancing
				// count, so the same file is picked up again once the prompt closes.
				if (!progressForm.ShowCancelMessage)
				{
					if (!Globals.FromCommandLine && progressForm.Aborted)
					{
						break;
					}
					UpdateProgressForm(progressForm, reports, fileName, GetProcessPercentage(() => count));
					var fileExists = File.Exists(fileName);

					try
					{
						// The backup must be taken before RunProcessing, because in Overwrite mode
						// the destination is the original path itself.
						StoreOriginalFilesForOverwriting(overwriteTempDirectory, fileName, fileExists, overwriteStoresDictionary);
						if (fileExists)
						{
							int failedCount = m_nonProcessedFiles.Count;
							RunProcessing(fileName);
							string backupPath;
							// A new failure entry means the original may have been overwritten or
							// deleted, so the stored backup is copied back; a missing file has an
							// empty backup path and is skipped.
							if ((m_nonProcessedFiles.Count > failedCount) && overwriteStoresDictionary.TryGetValue(fileName, out backupPath) && (backupPath != string.Empty))
							{
								File.Copy(backupPath, fileName, true);
							}
						}
					}
					catch
					{
						// Processing is shut down and all backups are removed before the exception
						// reaches the caller.
						m_velteNex.TerminateProcessing();
						if (Directory.Exists(overwriteTempDirectory))
						{
							Directory.Delete(overwriteTempDirectory, true);
						}
						throw;
					}

					// count++ passes the old value to the percentage, then advances to the next
					// index; with 5 files the last call reports 4 / 4 * 100 = 100.
					UpdateProgressForm(progressForm, reports, fileName, GetProcessPercentage(() => count++));

					if (count == m_listFilePaths.Count)
					{
						break;
					}
				}
			}

			m_velteNex.TerminateProcessing();

			// Only restores anything when the batch was aborted in Overwrite mode.
			RestoreOriginalFilesForOverwriting(progressForm, overwriteStoresDictionary, count, reports);
			if (Directory.Exists(overwriteTempDirectory))
			{
				Directory.Delete(overwriteTempDirectory, true);
			}

			if (progressForm.Aborted)
			{
				return;
			}
			UpdateProgressForm(progressForm, reports, "Finished...", 100);
		}

		private void UpdateProgressForm(ProgressForm form, string[] reports, string filePath, ushort percentage)
		{
			if (!Globals.FromCommandLine)
			{ 
				// The single-slot reports array is reused, so the form always sees the latest
				// path.
				reports[0] = filePath;
				form.Update(reports, percentage);
			}
		}

		private void RunProcessing(string fileName)
		{
			bool created = false;
			AudioFile audioFile = VelteNex.AudioManager.GetCurrentAudioFile(fileName);
			m_velteNex.Reset();
			audioFile.Data = m_velteNex.Processing(audioFile.Data);
			// Frames is reset to the processed data length, since processing may change the number
			// of samples.
			audioFile.Frames = (uint)audioFile.Data.LongLength;
			Type fileType;
			string destinationFilePath = GetDestinationFileName(fileName);
			if (!AudioUtils.PutAudioData(destinationFilePath, audioFile, null, out created, out fileType))
			{
				// A partial output is removed and the message names the destination, which in
				// Overwrite mode is the original file.
				File.Delete(destinationFilePath);
				m_nonProcessedFiles.Add(destinationFilePath + "\ncould not be created. An error occurred while the file was being created.");
			}
			audioFile = null;
			VelteNex.AudioManager.Clear();
		}

		private string GetDestinationFileName(string filePath)
		{
			if (m_outputParameters.OutputMode == CorrectionSettings.CorrectionMode.CreateNewFile)
			{
				switch (m_outputParameters.FileCreationMode)
				{
					case CorrectionSettings.NewFileCreation.WithNewName:
						if (m_outputParameters.IsKeepFolderStructure)
						{
							// CommonDirectory is cut from the path, keeping sub-folders:
							// "C:\in\a\b.wav" with CommonDirectory "C:\in" and NewFolder "D:\out"
							// gives "D:\out\a\b.wav".
							filePath = m_outputParameters.NewFolder + filePath.Replace(m_outputParameters.CommonDirectory, string.Empty);
						}
						else
						{
							filePath = m_outputParameters.NewFolder + Path.DirectorySeparatorChar + Path.GetFileName(filePath);
						}

						break;
					default:
						// The file stays in its folder with the suffix before the extension:
						// "C:\in\b.wav" with "_processed" gives "C:\in\b_processed.wav".
						filePath = (Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar +
									Path.GetFileNameWithoutExtension(filePath) + m_outputParameters.Suffix +
									Path.GetExtension(filePath));
						break;
				}

				var fileFromNewFolder = Path.GetDirectoryName(filePath);
				if (!Directory.Exists(fileFromNewFolder))
				{
					Directory.CreateDirectory(fileFromNewFolder);
				}
			}
			// In any other output mode the original path is returned, so the result is written
			// over the source file.
			return filePath;
		}

		private void StoreOriginalFilesForOverwriting(string overwriteTempDirectory, string originalFilePath,
													  bool existFile, Dictionary<string, string> overwriteStoresDictionary)
		{
			if (m_outputParameters.OutputMode == CorrectionSettings.CorrectionMode.Overwrite)
			{
				// The path relative to CommonDirectory is mirrored under the temp directory, so
				// same-named files from different folders get separate backups.
				var relativePath = originalFilePath.Replace(m_outputParameters.CommonDirectory + Path.DirectorySeparatorChar, string.Empty);
				var overwritePath = overwriteTempDirectory + relativePath;
				if (existFile)
				{
					if (!Directory.Exists(Path.GetDirectoryName(overwritePath)))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(overwritePath));
					}

					File.Copy(originalFilePath, overwritePath);
				}
				else
				{
					overwritePath = string.Empty;
				}
				// Dictionary.Add throws for a path already stored, so a path listed twice ends the
				// batch through Process's catch.
				overwriteStoresDictionary.Add(originalFilePath, overwritePath);
			}
		}

		private void RestoreOriginalFilesForOverwriting(ProgressForm form, Dictionary<string, string> overwriteStoresDictionary,
			float count, string[] reports)
		{
			if ((m_outputParameters.OutputMode == CorrectionSettings.CorrectionMode.Overwrite) && form.Aborted)
			{
				foreach (var overwriteStore in overwriteStoresDictionary)
				{
					if ((overwriteStore.Value != string.Empty) && File.Exists(overwriteStore.Value))
					{
						File.Copy(overwriteStore.Value, overwriteStore.Key, true);
					}
					// --count makes the reported percentage fall as each original is restored.
					UpdateProgressForm(form, reports, overwriteStore.Key, GetProcessPercentage(() => --count));
				}
			}
		}

		private ushort GetProcessPercentage(Func<float> getNumerator)
		{ 
			// Percentage of numerator over the last index: with 5 files and numerator 2, 2 / 4 *
			// 100 = 50.
			return (ushort)((getNumerator() / (m_listFilePaths.Count - 1)) * 100);
		}
	}
}
