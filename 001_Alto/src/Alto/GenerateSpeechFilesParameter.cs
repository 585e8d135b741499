/*
 * Bundles all inputs for one speech file generation run into a single object of public fields, so
 * it can be passed as one argument. Nothing here checks or defaults these values.
 */
using System;
using System.Collections.Generic;
using static Alto.Utils.SpeechUtils;
using static Alto.Utils.SpeechSynthesizerUtils;

namespace Alto
{
    public class GenerateSpeechFilesParameter
    {
        public SpeechSettings SpeechSettings;
        public List<OutputData> DialogueLines;
        public String OutputFolder;
        /// <summary>
        /// Stays null unless the caller assigns it.
        /// </summary>
        public GenerateSpeechFilesComplete GenerateSpeechFilesCompleted;
        public SpeechSynthesizerForm.FileNameMode FileNameMode;
        public String BaseName;
        public SpeechSynthesizerForm.AffixLocation AffixLocation;
        public String Affix;
        public Dictionary<String, SpeechSettings> CharacterVoiceSettingsDictionary;
        public Boolean AddCharacterName;
    }
}
