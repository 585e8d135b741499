/*
 * Holds the options for an audio file analysis, grouped into nested settings classes for files,
 * format, timing, level and spectral checks, plus a list of languages. It also moves these options
 * to and from a project XML document. The constructor seeds default values. Read then overwrites
 * them from an AnalysisSettings element found in a loaded XmlDocument, and Write emits the same
 * groups as nested elements. Numbers pass through ParseSingle on the way in and are written with
 * the invariant culture on the way out, so a saved value does not depend on the machine's decimal
 * separator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Alto.Data
{
	/// <summary>
	/// Each group object is created by its field initialiser, so a new instance never has a null
	/// group. The constructor then only has to assign values inside the groups.
	/// </summary>
	public class AnalysisSettings
	{
		private FilesSettings m_filesSettings = new FilesSettings();
		/// <summary>
		/// The setter replaces the whole group object. Read and Write dereference Files without
		/// checking it, so it must hold an object when either is called.
		/// </summary>
		public FilesSettings Files
		{
			get { return m_filesSettings; }
			set { m_filesSettings = value; }
		}

		private FormatSettings m_formatSettings = new FormatSettings();
		public FormatSettings Format
		{
			get { return m_formatSettings; }
			set { m_formatSettings = value; }
		}

		private TimingSettings m_timingSettings = new TimingSettings();
		public TimingSettings Timing
		{
			get { return m_timingSettings; }
			set { m_timingSettings = value; }
		}

		private LevelSettings m_levelSettings = new LevelSettings();
		public LevelSettings Level
		{
			get { return m_levelSettings; }
			set { m_levelSettings = value; }
		}

		private SpectralSettings m_spectralSettings = new SpectralSettings();
		public SpectralSettings Spectral
		{
			get { return m_spectralSettings; }
			set { m_spectralSettings = value; }
		}

		/// <summary>
		/// Read appends to this list without clearing it, so reading into an instance that already
		/// holds languages keeps them alongside the loaded ones. Write emits one Language element
		/// per entry, in list order.
		/// </summary>
		private List<string> m_languages = new List<string>();
		public List<string> Languages
		{
			get { return m_languages; }
			set { m_languages = value; }
		}

		/// <summary>
		/// Selects which of the two stored tolerances a timing check uses. It is saved by name
		/// through ToString and restored with Enum.Parse, so the member names are part of the file
		/// format, and renaming one breaks reading older projects.
		/// </summary>
		public enum VariationMode
		{
			Absolute = 0,
			Relative = 1,
		}

		public class FilesSettings
		{
			private bool m_bCheckMissingFiles;
			private bool m_bCheckExtraFiles;
			/// <summary>
			/// This list starts empty so Read can add to it straight away. As with Languages, a
			/// second Read appends rather than replaces.
			/// </summary>
			private List<string> m_excludedFiles = new List<string>();

			public bool CheckMissingFiles
			{
				get { return m_bCheckMissingFiles; }
				set { m_bCheckMissingFiles = value; }
			}

			public bool CheckExtraFiles
			{
				get { return m_bCheckExtraFiles; }
				set { m_bCheckExtraFiles = value; }
			}

			public List<string> ExcludedFiles
			{
				get { return m_excludedFiles; }
				set { m_excludedFiles = value; }
			}

		}

		public class FormatSettings
		{
			/// <summary>
			/// The constructor does not set this flag, so a new instance leaves the file type check
			/// off while the other three format checks default to on.
			/// </summary>
			private bool m_bCheckFileType;
			private bool m_bCheckSampleRate;
			private bool m_bCheckChannels;
			private bool m_bCheckBitDepth;

			public bool CheckFileType
			{
				get { return m_bCheckFileType; }
				set { m_bCheckFileType = value; }
			}

			public bool CheckSampleRate
			{
				get { return m_bCheckSampleRate; }
				set { m_bCheckSampleRate = value; }
			}

			public bool CheckChannels
			{
				get { return m_bCheckChannels; }
				set { m_bCheckChannels = value; }
			}

			public bool CheckBitDepth
			{
				get { return m_bCheckBitDepth; }
				set { m_bCheckBitDepth = value; }
			}
		}

		public class LevelSettings
		{
			private bool m_bCheckLKFS;
			private float m_LKFSVariation;
			private bool m_bCheckLRA;
			private float m_LRAVariation;
			private bool m_bCheckPeak;
			private float m_peakVariation;

			public bool CheckLKFS
			{
				get { return m_bCheckLKFS; }
				set { m_bCheckLKFS = value; }
			}

			public float LKFSVariation
			{
				get { return m_LKFSVariation; }
				set { m_LKFSVariation = value; }
			}

			public bool CheckLRA
			{
				get { return m_bCheckLRA; }
				set { m_bCheckLRA = value; }
			}

			public float LRAVariation
			{
				get { return m_LRAVariation; }
				set { m_LRAVariation = value; }
			}

			public bool CheckPeak
			{
				get { return m_bCheckPeak; }
				set { m_bCheckPeak = value; }
			}

			public float PeakVariation
			{
				get { return m_peakVariation; }
				set { m_peakVariation = value; }
			}
		}

		public class TimingSettings
		{
			private bool m_bCheckDuration;
			private VariationMode m_durationMode;
			/// <summary>
			/// Each timing check keeps both a relative and an absolute tolerance, and the mode
			/// picks between them. Switching the mode does not touch the unused value, and both
			/// values are saved.
			/// </summary>
			private float m_durationVariationRelative;
			private float m_durationVariationAbsolute;

			private bool m_bCheckPaddingIn;
			private VariationMode m_paddingInMode;
			private float m_paddingInVariationRelative;
			private float m_paddingInVariationAbsolute;

			private bool m_bCheckPaddingOut;
			private VariationMode m_paddingOutMode;
			private float m_paddingOutVariationRelative;
			private float m_paddingOutVariationAbsolute;

			/// <summary>
			/// A single threshold is stored for the whole group, shared by the padding-in and
			/// padding-out checks.
			/// </summary>
			private float m_paddingThreshold;

			public bool CheckDuration
			{
				get { return m_bCheckDuration; }
				set { m_bCheckDuration = value; }
			}

			public VariationMode DurationMode
			{
				get { return m_durationMode; }
				set { m_durationMode = value; }
			}

			public float DurationVariationRelative
			{
				get { return m_durationVariationRelative; }
				set { m_durationVariationRelative = value; }
			}

			public float DurationVariationAbsolute
			{
				get { return m_durationVariationAbsolute; }
				set { m_durationVariationAbsolute = value; }
			}

			public bool CheckPaddingIn
			{
				get { return m_bCheckPaddingIn; }
				set { m_bCheckPaddingIn = value; }
			}

			public VariationMode PaddingInMode
			{
				get { return m_paddingInMode; }
				set { m_paddingInMode = value; }
			}

			public float PaddingInVariationRelative
			{
				get { return m_paddingInVariationRelative; }
				set { m_paddingInVariationRelative = value; }
			}

			public float PaddingInVariationAbsolute
			{
				get { return m_paddingInVariationAbsolute; }
				set { m_paddingInVariationAbsolute = value; }
			}
			
			public bool CheckPaddingOut
			{
				get { return m_bCheckPaddingOut; }
				set { m_bCheckPaddingOut = value; }
			}

			public VariationMode PaddingOutMode
			{
				get { return m_paddingOutMode; }
				set { m_paddingOutMode = value; }
			}

			public float PaddingOutVariationRelative
			{
				get { return m_paddingOutVariationRelative; }
				set { m_paddingOutVariationRelative = value; }
			}

			public float PaddingOutVariationAbsolute
			{
				get { return m_paddingOutVariationAbsolute; }
				set { m_paddingOutVariationAbsolute = value; }
			}

			public float PaddingThreshold
			{
				get { return m_paddingThreshold; }
				set { m_paddingThreshold = value; }
			}
		}

		public class SpectralSettings
		{
			private bool m_bCheckCentroid;
			private float m_centroidVariation;

			public bool CheckCentroid
			{
				get { return m_bCheckCentroid; }
				set { m_bCheckCentroid = value; }
			}

			public float CentroidVariation
			{
				get { return m_centroidVariation; }
				set { m_centroidVariation = value; }
			}
		}

		/// <summary>
		/// The defaults turn the file and format checks on. Level, timing and spectral checks start
		/// off, but each gets a tolerance ready in case the user enables it later.
		/// </summary>
		public AnalysisSettings()
		{
			// Default File check parameters values
			Files.CheckMissingFiles = true;
			Files.CheckExtraFiles = true;

			// Default File Format check parameters values
			Format.CheckBitDepth = true;
			Format.CheckChannels = true;
			Format.CheckSampleRate = true;

			// Default Level check parameters values
			Level.CheckPeak = false;
			Level.CheckLKFS = false;
			Level.CheckLRA = false;
			Level.PeakVariation = 3.0F;
			Level.LKFSVariation = 3.0F;
			Level.LRAVariation = 3.0F;

			// Default Timing check parameters values
			Timing.CheckDuration = false;
			Timing.CheckPaddingIn = false;
			Timing.CheckPaddingOut = false;
			Timing.DurationMode = VariationMode.Absolute;
			Timing.DurationVariationAbsolute = 3.0F;
			Timing.DurationVariationRelative = 10.0F;
			Timing.PaddingInMode = VariationMode.Absolute;
			Timing.PaddingInVariationAbsolute = 3.0F;
			Timing.PaddingInVariationRelative = 10.0F;
			Timing.PaddingOutMode = VariationMode.Absolute;
			Timing.PaddingOutVariationAbsolute = 3.0F;
			Timing.PaddingOutVariationRelative = 10.0F;
			Timing.PaddingThreshold = -30.0F;
			
			// Default Spectral check parameters values
			Spectral.CheckCentroid = false;
			Spectral.CentroidVariation = 300F; // Hz
		}

		/// <summary>
		/// Parses a stored number so that comma and dot decimal separators both work. If the
		/// invariant parse fails, the text is parsed once more with the current culture, and
		/// Convert.ToSingle throws FormatException if that also fails.
		/// </summary>
		private static float ParseSingle(string value)
		{
			float result;
			// A comma becomes a dot before the invariant parse, so "3,5" becomes "3.5" and yields
			// 3.5, while "-30" passes through unchanged.
			if (float.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
				return result;
			// Projects saved by earlier builds hold values in the culture they were saved under.
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// Every element this method looks up must exist and carry a value attribute. If one is
		/// missing, SelectSingleNode returns null and the Attributes access throws
		/// NullReferenceException, stopping the read partway with earlier groups already
		/// overwritten. The document is passed by ref but is never reassigned here.
		/// </summary>
		public void Read(ref XmlDocument xmlDoc)
		{
			// The leading // searches the whole document, so the first AnalysisSettings element in
			// document order is used wherever it is nested.
			XmlNode analysisSettingsNode = xmlDoc.SelectSingleNode("//AnalysisSettings");

			// Restore values
			foreach (XmlNode languageNode in analysisSettingsNode.SelectSingleNode(".//Languages").SelectNodes(".//Language"))
			{
				// Each Language element's value attribute is appended as-is, so duplicates in the
				// file become duplicate entries.
				Languages.Add(languageNode.Attributes["value"].Value);
			}

			// Restore Files settings
			XmlNode filesSettingsNode = analysisSettingsNode.SelectSingleNode(".//Files");
			
			// Convert.ToBoolean accepts "True" or "False" in any letter case, matching what
			// bool.ToString writes. Any other text throws FormatException.
			this.Files.CheckMissingFiles = Convert.ToBoolean(filesSettingsNode.SelectSingleNode("//MissingFiles").Attributes["value"].Value);
			this.Files.CheckExtraFiles = Convert.ToBoolean(filesSettingsNode.SelectSingleNode("//ExtraFiles").Attributes["value"].Value);

			// This path is relative to the AnalysisSettings node, so File elements are collected
			// only from ExcludedFiles elements nested under it.
			foreach (XmlNode fileNode in analysisSettingsNode.SelectNodes(".//ExcludedFiles/File"))
			{
				this.Files.ExcludedFiles.Add(fileNode.Attributes["value"].Value);
			}

			// Restore Format settings
			XmlNode formatSettingsNode = analysisSettingsNode.SelectSingleNode(".//Format");
			
			Format.CheckFileType = Convert.ToBoolean(formatSettingsNode.SelectSingleNode("//FileType").Attributes["value"].Value);
			Format.CheckSampleRate = Convert.ToBoolean(formatSettingsNode.SelectSingleNode("//SampleRate").Attributes["value"].Value);
			Format.CheckBitDepth = Convert.ToBoolean(formatSettingsNode.SelectSingleNode("//BitDepth").Attributes["value"].Value);
			Format.CheckChannels = Convert.ToBoolean(formatSettingsNode.SelectSingleNode("//Channels").Attributes["value"].Value);

			// Restore Timing settings
			XmlNode timingSettingsNode = analysisSettingsNode.SelectSingleNode(".//Timing");
			
			Timing.CheckDuration = Convert.ToBoolean(timingSettingsNode.SelectSingleNode("//Duration").Attributes["value"].Value);
			// Enum.Parse is case-sensitive here, so "absolute" fails while "Absolute" succeeds. A
			// numeric string such as "1" also parses, giving Relative.
			Timing.DurationMode = (VariationMode)Enum.Parse(typeof(VariationMode), timingSettingsNode.SelectSingleNode("//DurationMode").Attributes["value"].Value);
			Timing.DurationVariationAbsolute = ParseSingle(timingSettingsNode.SelectSingleNode("//DurationAbsoluteVariation").Attributes["value"].Value);
			Timing.DurationVariationRelative = ParseSingle(timingSettingsNode.SelectSingleNode("//DurationRelativeVariation").Attributes["value"].Value);

			Timing.CheckPaddingIn = Convert.ToBoolean(timingSettingsNode.SelectSingleNode("//PaddingIn").Attributes["value"].Value);
			Timing.PaddingInMode = (VariationMode)Enum.Parse(typeof(VariationMode), timingSettingsNode.SelectSingleNode("//PaddingInMode").Attributes["value"].Value);
			Timing.PaddingInVariationAbsolute = ParseSingle(timingSettingsNode.SelectSingleNode("//PaddingInAbsoluteVariation").Attributes["value"].Value);
			Timing.PaddingInVariationRelative = ParseSingle(timingSettingsNode.SelectSingleNode("//PaddingInRelativeVariation").Attributes["value"].Value);

			Timing.CheckPaddingOut = Convert.ToBoolean(timingSettingsNode.SelectSingleNode("//PaddingOut").Attributes["value"].Value);
			Timing.PaddingOutMode = (VariationMode)Enum.Parse(typeof(VariationMode), timingSettingsNode.SelectSingleNode("//PaddingOutMode").Attributes["value"].Value);
			Timing.PaddingOutVariationAbsolute = ParseSingle(timingSettingsNode.SelectSingleNode("//PaddingOutAbsoluteVariation").Attributes["value"].Value);
			Timing.PaddingOutVariationRelative = ParseSingle(timingSettingsNode.SelectSingleNode("//PaddingOutRelativeVariation").Attributes["value"].Value);
			
			Timing.PaddingThreshold = ParseSingle(timingSettingsNode.SelectSingleNode("//PaddingThreshold").Attributes["value"].Value);

			// Restore Level settings
			XmlNode levelSettingsNode = analysisSettingsNode.SelectSingleNode(".//Level");
			
			// The RMS and RMSVariation elements feed the LKFS properties. Write uses the same
			// element names, so the two must stay in step.
			Level.CheckLKFS = Convert.ToBoolean(levelSettingsNode.SelectSingleNode("//RMS").Attributes["value"].Value);
			Level.LKFSVariation = ParseSingle(levelSettingsNode.SelectSingleNode("//RMSVariation").Attributes["value"].Value);
			Level.CheckPeak = Convert.ToBoolean(levelSettingsNode.SelectSingleNode("//Peak").Attributes["value"].Value);
			Level.PeakVariation = ParseSingle(levelSettingsNode.SelectSingleNode("//PeakVariation").Attributes["value"].Value);

			// 2.1 NEW params
			if (new System.Version(xmlDoc.SelectSingleNode("//AltoProject").Attributes["version"].Value) >= new System.Version(2, 1))
			{
				// These elements are read only when the AltoProject element's version attribute is
				// at least 2.1. For example, "2.0" skips this block and leaves LRA as the instance
				// already held it (off with a 3.0 tolerance on a fresh instance), while "2.1" or
				// "2.1.3" reads it. A version string that System.Version cannot parse throws
				// before this point.
				Level.CheckLRA = Convert.ToBoolean(levelSettingsNode.SelectSingleNode("//LRA").Attributes["value"].Value);
				Level.LRAVariation = ParseSingle(levelSettingsNode.SelectSingleNode("//LRAVariation").Attributes["value"].Value);
			}


			// Restore Spectral settings
			XmlNode spectralSettingsNode = analysisSettingsNode.SelectSingleNode(".//Spectral");
			
			Spectral.CheckCentroid = Convert.ToBoolean(spectralSettingsNode.SelectSingleNode("//Centroid").Attributes["value"].Value);
			// This is the last group restored. Any exception above leaves this group at its
			// previous values.
			Spectral.CentroidVariation = ParseSingle(spectralSettingsNode.SelectSingleNode("//CentroidVariation").Attributes["value"].Value);
		}

		/// <summary>
		/// Opens and closes the group elements on the given writer, while each leaf value goes
		/// through XmlUtils.WriteElement. The start and end calls must pair up in this exact order
		/// to keep Files, Format, Timing, Level and Spectral as siblings inside AnalysisSettings.
		/// </summary>
		public void Write(ref XmlTextWriter writer)
		{
			writer.WriteStartElement("AnalysisSettings");

			// The Languages element is written even when the list is empty.
			writer.WriteStartElement("Languages");
			foreach (string language in m_languages)
			{
				XmlUtils.WriteElement("Language", language);
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Files");
			XmlUtils.WriteElement("MissingFiles", Files.CheckMissingFiles.ToString());
			XmlUtils.WriteElement("ExtraFiles", Files.CheckExtraFiles.ToString());
			// ExcludedFiles is nested inside Files. Of the next two end calls, the first closes
			// ExcludedFiles and the second closes Files, so swapping the order would misplace the
			// elements that follow.
			writer.WriteStartElement("ExcludedFiles");
			foreach (string filemask in m_filesSettings.ExcludedFiles)
			{
				XmlUtils.WriteElement("File", filemask);
			}
			writer.WriteEndElement();

			writer.WriteEndElement();

			writer.WriteStartElement("Format");
			// Booleans are written with bool.ToString as "True" or "False", which
			// Convert.ToBoolean reads back.
			XmlUtils.WriteElement("FileType", Format.CheckFileType.ToString());
			XmlUtils.WriteElement("SampleRate", Format.CheckSampleRate.ToString());
			XmlUtils.WriteElement("BitDepth", Format.CheckBitDepth.ToString());
			XmlUtils.WriteElement("Channels", Format.CheckChannels.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("Timing");
			XmlUtils.WriteElement("Duration", Timing.CheckDuration.ToString());
			// The mode is written by its enum name, for example "Absolute", which is the form
			// Enum.Parse expects in Read.
			XmlUtils.WriteElement("DurationMode", Timing.DurationMode.ToString());
			// The invariant culture always uses a dot, so 3.5 is written as "3.5" even on a
			// machine whose culture uses a comma. ParseSingle then reads it on its first attempt.
			XmlUtils.WriteElement("DurationAbsoluteVariation", Timing.DurationVariationAbsolute.ToString(CultureInfo.InvariantCulture));
			XmlUtils.WriteElement("DurationRelativeVariation", Timing.DurationVariationRelative.ToString(CultureInfo.InvariantCulture));
			
			XmlUtils.WriteElement("PaddingIn", Timing.CheckPaddingIn.ToString());
			XmlUtils.WriteElement("PaddingInMode", Timing.PaddingInMode.ToString());
			XmlUtils.WriteElement("PaddingInAbsoluteVariation", Timing.PaddingInVariationAbsolute.ToString(CultureInfo.InvariantCulture));
			XmlUtils.WriteElement("PaddingInRelativeVariation", Timing.PaddingInVariationRelative.ToString(CultureInfo.InvariantCulture));
			
			XmlUtils.WriteElement("PaddingOut", Timing.CheckPaddingOut.ToString());
			XmlUtils.WriteElement("PaddingOutMode", Timing.PaddingOutMode.ToString());
			XmlUtils.WriteElement("PaddingOutAbsoluteVariation", Timing.PaddingOutVariationAbsolute.ToString(CultureInfo.InvariantCulture));
			XmlUtils.WriteElement("PaddingOutRelativeVariation", Timing.PaddingOutVariationRelative.ToString(CultureInfo.InvariantCulture));

			XmlUtils.WriteElement("PaddingThreshold", Timing.PaddingThreshold.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();

			writer.WriteStartElement("Level");
			// The LKFS values go under the RMS element names that Read looks for.
			XmlUtils.WriteElement("RMS", Level.CheckLKFS.ToString());
			XmlUtils.WriteElement("RMSVariation", Level.LKFSVariation.ToString(CultureInfo.InvariantCulture));
			XmlUtils.WriteElement("Peak", Level.CheckPeak.ToString());
			XmlUtils.WriteElement("PeakVariation", Level.PeakVariation.ToString(CultureInfo.InvariantCulture));

			// 2.1 NEW params
			XmlUtils.WriteElement("LRA", Level.CheckLRA.ToString());
			// The LRA pair is always written. Read only picks it up when the project's version
			// attribute is at least 2.1, so the version written to AltoProject decides whether
			// these values come back.
			XmlUtils.WriteElement("LRAVariation", Level.LRAVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();

			writer.WriteStartElement("Spectral");
			XmlUtils.WriteElement("Centroid", Spectral.CheckCentroid.ToString());
			// The centroid tolerance is saved with the invariant culture like the other numbers.
			// The constructor's default for it is 300.
			XmlUtils.WriteElement("CentroidVariation", Spectral.CentroidVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();

			// Closes the AnalysisSettings element opened at the start of this method. After this,
			// the writer is back at the level it was at when Write was called.
			writer.WriteEndElement();
		}
	}
}
