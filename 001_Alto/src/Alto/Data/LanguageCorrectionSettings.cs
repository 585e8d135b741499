/*
 * Carries the options for correcting a language's audio files. Each correction (bit depth,
 * channels, sample rate, missing file, loudness, padding in and out) is a Correct flag paired with
 * a target value. An exclusion list and options for creating new files sit alongside them. Every
 * flag starts false, so a new instance requests no correction, and no value is validated.
 */
using System;
using System.Collections.Generic;

namespace Alto.Data
{
    public class LanguageCorrectionSettings
    {
        private bool m_bCorrectBitDepth = false;
        private BitDepthType m_bitDepth = BitDepthType.Signed32;

        private bool m_bCorrectChannels = false;
        /// <summary>
        /// Unsigned, so a negative channel count can't be stored, though 0 is accepted as is.
        /// </summary>
        private uint m_channlesValue = 2;

        private bool m_bCorrectSampleRate = false;
        /// <summary>
        /// Default target of 44100 samples per second; any int is stored unchecked.
        /// </summary>
        private int m_sampleRateValue = 44100;

        private bool m_bCorrectMissingFile = false;

        public bool CorrectBitDepth
        {
            get { return m_bCorrectBitDepth; }
            set { m_bCorrectBitDepth = value; }
        }

        public BitDepthType BitDepth
        {
            get { return m_bitDepth; }
            set { m_bitDepth = value; }
        }

        public bool CorrectChannels
        {
            get { return m_bCorrectChannels; }
            set { m_bCorrectChannels = value; }
        }

        public uint Channels
        {
            get { return m_channlesValue; }
            set { m_channlesValue = value; }
        }

        public bool CorrectSampleRate
        {
            get { return m_bCorrectSampleRate; }
            set { m_bCorrectSampleRate = value; }
        }

        public int SampleRateValue
        {
            get { return m_sampleRateValue; }
            set { m_sampleRateValue = value; }
        }

        public bool CorrectMissingFile
        {
            get { return m_bCorrectMissingFile; }
            set { m_bCorrectMissingFile = value; }
        }

        #region LOUDNESS_CORRECTION

        private bool m_bCorrectLoudness = false;
        /// <summary>
        /// Target loudness defaults to -23.0 and is stored without a range check.
        /// </summary>
        private float m_loudnessValue = -23.0f;

        public bool CorrectLoudness
        {
            get { return m_bCorrectLoudness; }
            set { m_bCorrectLoudness = value; }
        }

        public float LoudnessValue
        {
            get { return m_loudnessValue; }
            set { m_loudnessValue = value; }
        }

        #endregion

        #region TALE_CORRECTION

        private bool m_bCorrectPaddingIn = false;
        /// <summary>
        /// Both padding values default to 0.0 and are stored without a range check.
        /// </summary>
        private float m_paddingInValue = 0.0f;

        public bool CorrectPaddingIn
        {
            get { return m_bCorrectPaddingIn; }
            set { m_bCorrectPaddingIn = value; }
        }

        public float PaddingInValue
        {
            get { return m_paddingInValue; }
            set { m_paddingInValue = value; }
        }

        private bool m_bCorrectPaddingOut = false;
        private float m_paddingOutValue = 0.0f;

        public bool CorrectPaddingOut
        {
            get { return m_bCorrectPaddingOut; }
            set { m_bCorrectPaddingOut = value; }
        }

        public float PaddingOutValue
        {
            get { return m_paddingOutValue; }
            set { m_paddingOutValue = value; }
        }

        #endregion

        /// <summary>
        /// Starts as an empty list; the setter replaces it with whatever list it is given,
        /// including null.
        /// </summary>
        private List<string> m_excludedFiles = new List<string>();

        public List<string> ExcludedFiles
        {
            get { return m_excludedFiles; }
            set { m_excludedFiles = value; }
        }

        /// <summary>
        /// Never assigned here, so it holds the enum's zero value until set.
        /// </summary>
        private CorrectionSettings.NewFileCreation m_newFileCreationMode;

        /// <summary>
        /// NewFilePath returns the file-creation mode, not a path; NewRootPath holds the path
        /// string.
        /// </summary>
        public CorrectionSettings.NewFileCreation NewFilePath
        {
            get { return m_newFileCreationMode; }
            set { m_newFileCreationMode = value; }
        }

        private CorrectionSettings.CorrectionMode m_correctionMode;

        /// <summary>
        /// FileCorrection reads and writes the correction mode field.
        /// </summary>
        public CorrectionSettings.CorrectionMode FileCorrection
        {
            get { return m_correctionMode; }
            set { m_correctionMode = value; }
        }

        private string m_newRooPath = String.Empty;

        public string NewRootPath
        {
            get { return m_newRooPath; }
            set { m_newRooPath = value; }
        }

        /// <summary>
        /// Default suffix _fixed; an empty string is stored as is.
        /// </summary>
        private string m_newFileSuffix = "_fixed";

        public string NewFileSuffix
        {
            get { return m_newFileSuffix; }
            set { m_newFileSuffix = value; }
        }

        #region HIERARCHY
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool m_bKeepFolderHierarchy;
        public bool KeepFolderHierarchy
        {
            get { return m_bKeepFolderHierarchy; }
            set { m_bKeepFolderHierarchy = value; }
        }
        #endregion
    }
}
