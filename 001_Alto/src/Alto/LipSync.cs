/*
 * Produces lip-sync animation for a list of audio files by driving an external studio executable
 * located through the registry. Process resolves the executable once. RunLipSync then handles each
 * file in turn: WriteScript writes a temporary command script, and ExecuteFaceFX runs the
 * executable on it, waits for it to exit and deletes the script. The animation index and the
 * finished-task count carry over from file to file, and each script depends on both. Files whose
 * run exits with a non-zero code are collected in ErrorFiles.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Alto.Data;
using Alto.Properties;
using tsugi;

namespace Alto
{
	public class LipSyncParameters
    {
		public FaceFXSettings Settings;
		public uint TotalTasks = 0;
		public uint FinishedTasks = 0;
		public LipSyncComplete LipSyncComplete;
		public LipSyncProgess LipSyncProgress;
	}

	public class LipSyncWorker : Worker
	{
		private List<string> m_errorFiles = new List<string>();
		private string m_errorText = "";
		private bool m_bSuccessful = true;
		private LipSyncParameters m_parameters;
		private string m_commandLine = "";
		/// <summary>
		/// Next animation number; reset to AnimStartIndex at each run and advanced once per script
		/// written.
		/// </summary>
		private uint m_index = 0;

		public string ErrorText { get { return m_errorText; } set { m_errorText = value; } }
		public List<string> ErrorFiles { get { return m_errorFiles; } set { m_errorFiles = value; } }
		public bool Successful { get { return m_bSuccessful; } set { m_bSuccessful = value; } }

		public LipSyncWorker(LipSyncParameters parameters)
		{
			m_parameters = parameters;
		}

		public override void Process(ProgressForm progressForm)
		{
			if (m_parameters == null) return;

			m_commandLine = GetCommandLine();
			// When no executable was found, GetCommandLine has cleared the success flag, so
			// Process returns here without running any file or calling LipSyncComplete.
			if (!m_bSuccessful) {return;}

			try
			{
				bool bSuccessful = RunLipSync(progressForm);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (m_parameters.LipSyncComplete != null)
				{
					m_parameters.LipSyncComplete();
				}
			}
		}

		private bool RunLipSync(ProgressForm progressForm)
		{
			FaceFXSettings settings = m_parameters.Settings;

			m_parameters.FinishedTasks = 0;
			m_parameters.TotalTasks = (uint)(settings.AudioFiles.Length);

			DateTime dtStart = DateTime.Now;
			string [] lines = new string[] { "file" };
			
			
			m_index = settings.AnimStartIndex;
			for (int j = 0; j < settings.AudioFiles.Length; j++)
			{
				// Uses the index of the file about to run, so the first file shows 0 and 100
				// appears only after the loop.
				ushort progress = (ushort)((j * 100.0f) / settings.AudioFiles.Length);

				lines[0] = settings.AudioFiles[j];
				if (!Globals.FromCommandLine)
				{
					progressForm.Update(lines, progress);
				}

				ExecuteFaceFX(settings.AudioFiles[j]);
				// Incremented only after the executable finishes, because WriteScript reads
				// FinishedTasks to decide which actor file the next script loads.
				m_parameters.FinishedTasks++;

				if (!Globals.FromCommandLine)
				{
					if (progressForm.Aborted)
					{
						return false;
					}
				}
			}

			if (!Globals.FromCommandLine)
			{
				progressForm.Update(lines, 100);
				System.Threading.Thread.Sleep(500);
			}

			if (m_errorFiles.Count != 0)
			{
				// The run still returns true; callers learn of failures through ErrorText and
				// ErrorFiles.
				m_errorText = "Some of the files could not be analyzed.";
			}

			return true;
		}

		/// <summary>
		/// Tries the Studio key first and the Batch key second. The executable path is the value of
		/// LastInstallPath plus "facefx-studio.exe"; Process quotes it itself.
		/// </summary>
		private string GetCommandLine()
		{
			string installationPath = "", pathRegistry = @"SOFTWARE\WOW6432Node\OC3 Entertainment\FaceFX\FaceFX Studio", batchRegistry = @"SOFTWARE\WOW6432Node\OC3 Entertainment\FaceFX\Studio Batch";

			// Search Registry for FaceFX installation path
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathRegistry);
			if (key == null) {
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(batchRegistry);
				if (key == null) {
					m_errorText = "Could not locate FaceFX or the version installed is not compatible with this feature.";
					m_bSuccessful = false;
					return "";
				}
			}
			// When LastInstallPath is absent, the empty default is kept, leaving only the
			// separator and executable name.
			installationPath = (string)key.GetValue("LastInstallPath", installationPath);
			
			return installationPath + Path.DirectorySeparatorChar + "facefx-studio.exe";
		}

		/// <summary>
		/// Writes a three-command script: load the actor, analyze one audio file, save the actor.
		/// Into a new actor file, every file after the first loads that new file, so each one's
		/// animation is added to it.
		/// </summary>
		private string WriteScript(string audioFile)
		{
			FaceFXSettings settings = m_parameters.Settings;

			string scriptFile = Path.ChangeExtension(Path.GetTempFileName(), ".fxl");
			StreamWriter sw = new StreamWriter(scriptFile);

			string command = "%loadActor -file " + StringUtils.AddQuotes(settings.OverwriteActor || m_parameters.FinishedTasks == 0 ? settings.SourceActorFile : settings.DestinationActorFile);
			sw.WriteLine(command);

			command = "%analyze -audio " + StringUtils.AddQuotes(audioFile) + " -language " + settings.AnalysisLanguage;
			if (settings.GroupName != "Default")
			{
				command += " -group " + StringUtils.AddQuotes(settings.GroupName);
			}

			string animName = "";
			if (settings.AnimUseFileName)
			{
				animName = Path.GetFileNameWithoutExtension(audioFile);
			}
			else
			{
				// Example: AnimText "take" with index 5 gives "take5"; the index advances even
				// when file names are used.
				animName = settings.AnimText + m_index.ToString();
			}
			command += " -anim " + StringUtils.AddQuotes(animName);
			m_index++;
			
			if (settings.AnalysisActorFile != "Default")
			{
				command += " -analysisactor " + StringUtils.AddQuotes(settings.AnalysisActorFile);
			}

			string dialogueText = Path.ChangeExtension(audioFile, ".txt");
			// Looks for a same-named .txt beside the audio, e.g. "line01.wav" checks "line01.txt";
			// without it the analysis is told there is no text.
			if (!File.Exists(dialogueText))
			{
				command += " -notext";
			}

			sw.WriteLine(command);

			string destinationFile = settings.SourceActorFile;
			if (!settings.OverwriteActor)
			{
				destinationFile = settings.DestinationActorFile;
			}

			command = "%saveActor -file " + StringUtils.AddQuotes(destinationFile);
			sw.WriteLine(command);
			
			sw.Flush();
			sw.Close();

			return scriptFile;
		}

		private void ExecuteFaceFX(string audioFile)
		{
			string scriptPath = WriteScript(audioFile);
			string arguments = "--exec=" + StringUtils.AddQuotes(scriptPath);

			Process process = new Process()
			{
				StartInfo =
				{
					FileName = m_commandLine,
                    Arguments = arguments,
                    UseShellExecute = false,
					RedirectStandardOutput = false,
					RedirectStandardError = false,
					CreateNoWindow = true
				}
			};

			// Blocks until the process exits, so files run strictly one after another and each
			// script sees the actor saved by the previous run.
			process.Start();
			process.WaitForExit();
			if (process.ExitCode != 0)
			{
				m_errorFiles.Add(audioFile);
			}

			if (File.Exists(scriptPath))
			{
				// The script is removed whether or not the run succeeded.
				File.Delete(scriptPath);
			}
		}
	}
}
