/*
 * Turns a list of dialogue lines into one WAV speech file each, in list order. Each file is named
 * by one of three modes: a base name plus a padded index, the matching reference file's name with
 * an optional affix, or the line's NoIndexFileName with an optional character name in front.
 * Process builds each path through GetFileName and picks a character's voice settings over the
 * default when one is registered. It then generates the file and records the path both in
 * OutputFileDictionary and on the dialogue line itself. Progress goes to the form unless the run
 * comes from the command line, and the completion callback fires from finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Alto {
	public class GenerateSpeechFilesWorker : Worker {
		/// <summary>
		/// The cap applies to the whole path, folder included, not just the file name. Each naming
		/// helper trims the path so that the result, extension and all, stays within it.
		/// </summary>
		private const int MAXIMUM_FILE_NAME_LENGTH = 255;
		private const string GENERATE_FILE_EXTENSION = ".wav";

		public static int MAXIMUM_GENERATE_COUNT_FOR_FREE_VERSION = 5;

		/// <summary>
		/// Maps each processed dialogue line to the path written for it. It is filled during
		/// Process, so after an abort or failure it holds only the lines finished before that
		/// point.
		/// </summary>
		public Dictionary<Utils.SpeechSynthesizerUtils.OutputData, string> OutputFileDictionary {
			get { return m_outputFileDictionary; }
		}

		private Dictionary<Utils.SpeechSynthesizerUtils.OutputData, string> m_outputFileDictionary =
			new Dictionary<Utils.SpeechSynthesizerUtils.OutputData, string>();
		private GenerateSpeechFilesParameters m_parameter;

		public GenerateSpeechFilesWorker(GenerateSpeechFilesParameters parameter) {
			m_parameter = parameter;
		}

		/// <summary>
		/// Builds the output folder plus a separator, then lets the mode's helper append the name.
		/// An unknown FileNameMode leaves only the folder and separator. In reference-file mode,
		/// index picks the reference name at the same position, so dialogue lines and reference
		/// paths must line up one to one.
		/// </summary>
		public static string GetFileName(GenerateSpeechFilesParameters parameter, int index) {
			var filePath = parameter.OutputFolder + Path.DirectorySeparatorChar;
			var plainRefFileNameList = GetPlainReferenceFileNameList();
			switch (parameter.FileNameMode) {
				case SpeechSynthesizerForm.FileNameMode.UseBaseTextAndIndex:
					GetFileNameUseBaseTextAndIndex(ref filePath, index, parameter.BaseName);
					break;
				case SpeechSynthesizerForm.FileNameMode.UseReferenceFiles:
					GetFileNameUseReferenceFile(ref filePath, index, plainRefFileNameList[index], parameter.AffixLocation,
						parameter.Affix);
					break;
				case SpeechSynthesizerForm.FileNameMode.UseText:
					GetFileNameUseText(ref filePath, index, parameter.DialogueLines[index].CharacterName,
						parameter.AddCharacterName, parameter.DialogueLines[index].NoIndexFileName);
					break;
			}

			return filePath;
		}

		/// <summary>
		/// Lists reference file names without extension, in the order the source project yields
		/// them. Folder and ADX2 projects also lose the reference language's prefix and suffix,
		/// Fabric projects lose only the prefix, and the remaining types keep the name as is. It
		/// returns null when there is no project, and an empty list for any other source type.
		/// </summary>
		private static List<string> GetPlainReferenceFileNameList() {
			var plainRefFileNameList = new List<string>();
			if (Globals.Project == null) {
				return null;
			}

			if (Globals.Project.SourceProject is Data.FolderProject) {
				var folder = (Data.FolderProject) Globals.Project.SourceProject;
				var lang = folder.LanguageDetails[folder.ReferenceLanguage];
				foreach (var path in folder.GetReferencePaths()) {
					var fileName = Path.GetFileNameWithoutExtension(path);
					if (lang.Prefix != string.Empty) {
						// Removes as many leading characters as the prefix is long, without
						// comparing them to it. For example, prefix "EN_" turns "EN_hello01" into
						// "hello01".
						fileName = fileName.Remove(0, lang.Prefix.Length);
					}

					if (lang.Suffix != string.Empty) {
						// Drops the suffix's length from the end in the same way: suffix "_en"
						// turns "hello01_en" into "hello01".
						fileName = fileName.Remove(fileName.Length - lang.Suffix.Length, lang.Suffix.Length);
					}

					plainRefFileNameList.Add(fileName);
				}
			} else if (Globals.Project.SourceProject is Data.ADX2Project) {
				var folder = (Data.ADX2Project) Globals.Project.SourceProject;
				var lang = folder.AvailableLanguages[folder.ReferenceLanguage];
				foreach (var path in folder.GetReferencePaths()) {
					var fileName = Path.GetFileNameWithoutExtension(path);
					if (lang.Prefix != string.Empty) {
						fileName = fileName.Remove(0, lang.Prefix.Length);
					}

					if (lang.Suffix != string.Empty) {
						fileName = fileName.Remove(fileName.Length - lang.Suffix.Length, lang.Suffix.Length);
					}

					plainRefFileNameList.Add(fileName);
				}
			} else if (Globals.Project.SourceProject is Data.ExcelProject) {
				foreach (var path in ((Data.ExcelProject) Globals.Project.SourceProject).GetReferencePaths()) {
					plainRefFileNameList.Add(Path.GetFileNameWithoutExtension(path));
				}
			} else if (Globals.Project.SourceProject is Data.FabricProject) {
				var folder = (Data.FabricProject) Globals.Project.SourceProject;
				var lang = folder.AvailableLanguages[folder.ReferenceLanguage];
				foreach (var path in folder.GetReferencePaths()) {
					var fileName = Path.GetFileNameWithoutExtension(path);
					if (lang.Prefix != string.Empty) {
						fileName = fileName.Remove(0, lang.Prefix.Length);
					}

					plainRefFileNameList.Add(fileName);
				}
			} else if (Globals.Project.SourceProject is Data.FMODProject) {
				// These three types take their paths from the project itself rather than from its
				// source project.
				foreach (var path in Globals.Project.ReferencePaths) {
					plainRefFileNameList.Add(Path.GetFileNameWithoutExtension(path));
				}
			} else if (Globals.Project.SourceProject is Data.PluginProject) {
				foreach (var path in Globals.Project.ReferencePaths) {
					plainRefFileNameList.Add(Path.GetFileNameWithoutExtension(path));
				}
			} else if (Globals.Project.SourceProject is Data.WwiseProject) {
				foreach (var path in Globals.Project.ReferencePaths) {
					plainRefFileNameList.Add(Path.GetFileNameWithoutExtension(path));
				}
			}
			return plainRefFileNameList;
		}

		private static void GetFileNameUseBaseTextAndIndex(ref string filePath, int index, string baseName) {
			var numString = "_0000";
			filePath += baseName;
			// Reserves room for the five-character "_NNNN" and the extension. A 300-character path
			// is cut to 246, and appending "_0001.wav" brings it to 255. Here the first Math.Min
			// argument is always the larger, so the cut always lands on the limit.
			if (filePath.Length > MAXIMUM_FILE_NAME_LENGTH - numString.Length - GENERATE_FILE_EXTENSION.Length) {
				filePath = filePath.Substring(0, Math.Min(
					filePath.Length + numString.Length + GENERATE_FILE_EXTENSION.Length,
					MAXIMUM_FILE_NAME_LENGTH - numString.Length - GENERATE_FILE_EXTENSION.Length));
			}

			// The index is zero-based but files are numbered from 1 and padded to four digits:
			// index 6 gives "_0007". From index 9999 on, the number has five digits and gets no
			// padding.
			numString = (index + 1).ToString();
			filePath += "_";
			for (var i = 0; i < 4 - numString.Length; i++) {
				filePath += "0";
			}

			filePath += numString;
			filePath += GENERATE_FILE_EXTENSION;
		}

		private static void GetFileNameUseText(ref string filePath, int index, string characterName, bool addCharacterName,
		                                       string noIndexFileName) {
			if (addCharacterName) {
				filePath += Utils.SpeechSynthesizerUtils.TrimInvalidFileNameCharacters(characterName) + "_" +
				            noIndexFileName;
			} else {
				filePath += noIndexFileName;
			}

			// Cuts the path to 251 characters, so that adding ".wav" keeps it at 255 at most.
			if (filePath.Length > MAXIMUM_FILE_NAME_LENGTH - GENERATE_FILE_EXTENSION.Length) {
				filePath = filePath.Substring(0,
					Math.Min(filePath.Length + GENERATE_FILE_EXTENSION.Length,
						MAXIMUM_FILE_NAME_LENGTH - GENERATE_FILE_EXTENSION.Length));
			}

			filePath += GENERATE_FILE_EXTENSION;
		}

		private static void GetFileNameUseReferenceFile(ref string filePath, int index, string plainRefFileName,
		                                                SpeechSynthesizerForm.AffixLocation affixLocation, string affix) {
			switch (affixLocation) {
				case SpeechSynthesizerForm.AffixLocation.None:
					filePath += plainRefFileName;
					break;
				case SpeechSynthesizerForm.AffixLocation.Prefix:
					filePath += affix + "_" + plainRefFileName;
					break;
				case SpeechSynthesizerForm.AffixLocation.Suffix:
					filePath += plainRefFileName + "_" + affix;
					break;
			}

			// Uses the same 251-character cut as text mode, applied after the affix and its
			// underscore are joined on.
			if (filePath.Length > MAXIMUM_FILE_NAME_LENGTH - GENERATE_FILE_EXTENSION.Length) {
				filePath = filePath.Substring(0,
					Math.Min(filePath.Length + GENERATE_FILE_EXTENSION.Length,
						MAXIMUM_FILE_NAME_LENGTH - GENERATE_FILE_EXTENSION.Length));
			}

			filePath += GENERATE_FILE_EXTENSION;
		}



		/// <summary>
		/// Returns at once, without calling the completion callback, when speech settings, dialogue
		/// lines or the output folder are missing. Any later exception is passed on, so that the
		/// progress form ends as failed, and the callback still runs from finally.
		/// </summary>
		public override void Process(ProgressForm progressForm) {
			if ((m_parameter.SpeechSettings == null) || (m_parameter.DialogueLines == null) ||
			    (m_parameter.OutputFolder == null)) {
				return;
			}

			try {
				var strings = new string[] {"file"};
				for (var i = 0; i < m_parameter.DialogueLines.Count; i++) {
					var filePath = GetFileName(m_parameter, i);

					var characterName = m_parameter.DialogueLines[i].CharacterName;
					if (!Globals.FromCommandLine) {
						// Percent across the list. With 5 lines, i = 2 gives 2 * 100 / 4 = 50, and
						// the last line gives 100.
						var progress = (ushort)(i * 100f / (m_parameter.DialogueLines.Count - 1));
						strings[0] = m_parameter.DialogueLines[i].Dialogue;
						progressForm.Update(strings, progress);
					}

					Utils.SpeechUtils.SpeechSettings settings = m_parameter.SpeechSettings;
					// A character with its own entry gets that voice. Lines with no character
					// name, or with a name not in the dictionary, use the default settings.
					if ((characterName != null) && m_parameter.CharacterVoiceSettingsDictionary.ContainsKey(characterName)) {
						settings = m_parameter.CharacterVoiceSettingsDictionary[characterName];
					}

					Utils.SpeechUtils.GenerateFile(filePath, m_parameter.DialogueLines[i].Dialogue, settings);
					// Add throws if the same dialogue line object appears twice. That ends the whole
					// run as failed.
					m_outputFileDictionary.Add(m_parameter.DialogueLines[i], filePath);
					// Writes the path back onto the dialogue line object held in the parameters.
					m_parameter.DialogueLines[i].OutputFileName = filePath;

					// Abort is checked only after the current file is written and recorded.
					// Returning here still runs the finally block, so the completion callback
					// fires.
					if (progressForm.Aborted) {
						return;
					}
				}

				// Sends a last update at 100 percent, still showing the last line's text, followed
				// by a 100 ms pause.
				if (!Globals.FromCommandLine) {
					progressForm.Update(strings, 100);
					Thread.Sleep(100);
				}
			} catch (Exception) {
				throw;
			} finally {
				if (m_parameter.GenerateSpeechFilesCompleted != null) {
					m_parameter.GenerateSpeechFilesCompleted();
				}
			}
		}
	}
}
