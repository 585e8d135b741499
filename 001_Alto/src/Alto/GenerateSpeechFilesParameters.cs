/*
 * Data holder for a speech-file generation run: default and per-character voice settings, the
 * dialogue lines to render, output naming and folder, and the completion callback.
 */
using System.Collections.Generic;
using Alto.Utils;
using tsugi;

namespace Alto
{
	public class GenerateSpeechFilesParameters
	{
		public SpeechUtils.SpeechSettings SpeechSettings;
		public Dictionary<string, SpeechUtils.SpeechSettings> CharacterVoiceSettingsDictionary;
		public List<SpeechSynthesizerUtils.OutputData> DialogueLines;
		public string OutputFolder;
		public GenerateSpeechFilesComplete GenerateSpeechFilesCompleted;
		public bool AddCharacterName;
		public SpeechSynthesizerForm.FileNameMode FileNameMode;
		public string BaseName;
		public SpeechSynthesizerForm.AffixLocation AffixLocation;
		public string Affix;
	}
}
