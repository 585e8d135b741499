/*
 * Holds the data for checking audio files against reference values. QuickCheckFileInfo carries one
 * file's format, level and padding values, and QuickCheckResult extends it with a flag and
 * difference per check. QuickCheckSettings chooses which checks run and their tolerances. It saves
 * them, optionally with one file's reference values, as a header, a version line and key=value
 * lines that Read parses back. QuickCheckContext bundles settings, source files, results and paths
 * for one run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Alto {
	/// <summary>
	/// Measured or reference properties of one audio file. Numbers start at zero, text starts empty
	/// and bit depth starts at Signed16 until set.
	/// </summary>
	public class QuickCheckFileInfo {
		private double m_sampleRate = 0;
		private uint m_channels = 0;
		private double m_levelAverage = 0;
		private double m_levelRange = 0;
		private double m_levelPeak = 0;
		private double m_paddingIn = 0;
		private double m_paddingOut = 0;
		private string m_fileType = string.Empty;
		private string m_fileName = string.Empty;
		private BitDepthType m_bitDepth = BitDepthType.Signed16;

		public string FileName {
			get { return m_fileName; }
			set { m_fileName = value; }
		}

		public string FileType {
			get { return m_fileType; }
			set { m_fileType = value; }
		}

		public double SampleRate {
			get { return m_sampleRate; }
			set { m_sampleRate = value; }
		}

		public BitDepthType BitDepth {
			get { return m_bitDepth; }
			set { m_bitDepth = value; }
		}

		public uint Channels {
			get { return m_channels; }
			set { m_channels = value; }
		}

		public double LevelAverage {
			get { return m_levelAverage; }
			set { m_levelAverage = value; }
		}

		public double LevelRange {
			get { return m_levelRange; }
			set { m_levelRange = value; }
		}

		public double LevelPeak {
			get { return m_levelPeak; }
			set { m_levelPeak = value; }
		}

		public double PaddingIn {
			get { return m_paddingIn; }
			set { m_paddingIn = value; }
		}

		public double PaddingOut {
			get { return m_paddingOut; }
			set { m_paddingOut = value; }
		}
	}

	/// <summary>
	/// Adds to a file's values one flag per check and the differences for levels, duration and
	/// padding. The constructor sets all eleven flags to false.
	/// </summary>
	public class QuickCheckResult : QuickCheckFileInfo {
		public bool DoesNotExist {
			get;
			set;
		}

		public bool WrongFileType {
			get;
			set;
		}
		public bool WrongSampleRate {
			get;
			set;
		}
		public bool WrongBitDepth {
			get;
			set;
		}
		public bool WrongChannels {
			get;
			set;
		}
		public bool BadLevelAverage {
			get;
			set;
		}
		public bool BadLevelRange {
			get;
			set;
		}
		public bool BadLevelPeak {
			get;
			set;
		}
		public double LevelAverageDiff {
			get;
			set;
		}
		public double LevelRangeDiff {
			get;
			set;
		}
		public double LevelPeakDiff {
			get;
			set;
		}
		public bool BadDuration {
			get;
			set;
		}
		public bool BadPaddingIn {
			get;
			set;
		}
		public bool BadPaddingOut {
			get;
			set;
		}
		/// <summary>
		/// Duration lives only on results, so the reference values in a settings file carry no
		/// duration.
		/// </summary>
		public double Duration {
			get;
			set;
		}
		public double DurationDiff {
			get;
			set;
		}
		public double PaddingInDiff {
			get;
			set;
		}
		public double PaddingOutDiff {
			get;
			set;
		}

		public QuickCheckResult() {
			DoesNotExist = false;
			WrongFileType = false;
			WrongSampleRate = false;
			WrongBitDepth = false;
			WrongChannels = false;
			BadLevelAverage = false;
			BadLevelRange = false;
			BadLevelPeak = false;
			BadDuration = false;
			BadPaddingIn = false;
			BadPaddingOut = false;
		}

		/// <summary>
		/// Builds a multi-line report in format, level and timing blocks, each ended by a blank
		/// line. The value after "Exist:" is DoesNotExist, so True there means the file is missing.
		/// Numbers here use the current culture, unlike the settings file.
		/// </summary>
		public override string ToString() {
			string output = string.Empty;
			
			output += "FileName: " + FileName + " Exist: " + DoesNotExist.ToString() + Environment.NewLine;

			output += "FileType: " + FileType + "Wrong: " + WrongFileType.ToString() + Environment.NewLine;
			output += "SampleRate: " + SampleRate.ToString() + " Wrong: " + WrongSampleRate.ToString() + Environment.NewLine;
			output += "BitDepth: " + BitDepth.ToFriendlyString() + " Wrong: " + WrongBitDepth.ToString() + Environment.NewLine;
			output += "Channels: " + Channels.ToString() + " Wrong: " + WrongChannels.ToString() + Environment.NewLine;
			output += Environment.NewLine;

			output += "LevelAverage: " + LevelAverage.ToString() + " Different: " + BadLevelAverage.ToString() + Environment.NewLine;
			output += "LevelRange: " + LevelRange.ToString() + " Different: " + BadLevelRange.ToString() + Environment.NewLine;
			output += "LevelPeak: " + LevelPeak.ToString() + " Different: " + BadLevelPeak.ToString() + Environment.NewLine;
			output += Environment.NewLine;

			output += "Duration: " + Duration.ToString() + " Different: " + BadDuration.ToString() + Environment.NewLine;
			output += "PaddingIn: " + PaddingIn.ToString() + " Different: " + BadPaddingIn.ToString() + Environment.NewLine;
			output += "PaddingOut: " + PaddingOut.ToString() + " Different: " + BadPaddingOut.ToString() + Environment.NewLine;
			output += Environment.NewLine;

			return output;
		}
	}

	public class QuickCheckSettings {
		/// <summary>
		/// Read demands this exact text as the first line of the file.
		/// </summary>
		private readonly string SETTINGS_FILE_HEADER = "Alto Studio - Quick Check Settings";
		private readonly Version SETTINGS_FILE_VERSION = new Version(1, 0, 0, 0);

		public bool CheckFileType {
			get;
			set;
		}

		public bool CheckSampleRate {
			get;
			set;
		}

		public bool CheckBitDepth {
			get;
			set;
		}

		public bool CheckChannels {
			get;
			set;
		}

		public bool CheckAverageLevel {
			get;
			set;
		}

		public bool CheckLevelRange {
			get;
			set;
		}

		public bool CheckPeakLevel {
			get;
			set;
		}

		public bool CheckDuration {
			get;
			set;
		}

		public bool CheckPaddingIn {
			get;
			set;
		}

		public bool CheckPaddingOut {
			get;
			set;
		}

		public double LevelAverageVariation {
			get;
			set;
		}

		public double LevelRangeVariation {
			get;
			set;
		}

		public double LevelPeakVariation {
			get;
			set;
		}

		public double MinDuration {
			get;
			set;
		}

		public double MaxDuration {
			get;
			set;
		}

		public double PaddingInVariation {
			get;
			set;
		}

		public double PaddingOutVariation {
			get;
			set;
		}

		public double SilenceThreshold {
			get;
			set;
		}

		/// <summary>
		/// True when any level or padding check is on. File type, sample rate, bit depth, channel
		/// and duration checks alone do not make it true.
		/// </summary>
		public bool RequiresAudioAnalysis() {
			return (CheckAverageLevel ||
				CheckLevelRange ||
				CheckPeakLevel ||
				CheckPaddingIn ||
				CheckPaddingOut);
		}

		/// <summary>
		/// Overwrites the file with the header, the version, ten check flags and eight tolerances,
		/// then nine reference values when refValues is not null. Booleans are written as "True" or
		/// "False", and doubles use the invariant culture ("0.5", never "0,5"), so Read parses them
		/// the same in any locale. Only opening the file is caught; an error while writing
		/// propagates as an exception.
		/// </summary>
		public bool Write(string path, ref QuickCheckFileInfo refValues, out string errorText) {
			errorText = "";
			StreamWriter writer = null;
			try {
				writer = new StreamWriter(path, false, Encoding.Default);
			} catch {
				errorText = "Could not write the file: " + path;
				return false;
			}
			// With AutoFlush on, each WriteLine reaches the file as soon as it is written.
			writer.AutoFlush = true;

			writer.WriteLine(SETTINGS_FILE_HEADER);
			writer.WriteLine(SETTINGS_FILE_VERSION);

			writer.WriteLine("CheckFileType=" + CheckFileType.ToString());
			writer.WriteLine("CheckSampleRate=" + CheckSampleRate.ToString());
			writer.WriteLine("CheckBitDepth=" + CheckBitDepth.ToString());
			writer.WriteLine("CheckChannels=" + CheckChannels.ToString());
			writer.WriteLine("CheckAverageLevel=" + CheckAverageLevel.ToString());
			writer.WriteLine("CheckLevelRange=" + CheckLevelRange.ToString());
			writer.WriteLine("CheckPeakLevel=" + CheckPeakLevel.ToString());
			writer.WriteLine("CheckDuration=" + CheckDuration.ToString());
			writer.WriteLine("CheckPaddingIn=" + CheckPaddingIn.ToString());
			writer.WriteLine("CheckPaddingOut=" + CheckPaddingOut.ToString());

			writer.WriteLine("LevelAverageVariation=" + LevelAverageVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("LevelRangeVariation=" + LevelRangeVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("LevelPeakVariation=" + LevelPeakVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("MinDuration=" + MinDuration.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("MaxDuration=" + MaxDuration.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("PaddingInVariation=" + PaddingInVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("PaddingOutVariation=" + PaddingOutVariation.ToString(CultureInfo.InvariantCulture));
			writer.WriteLine("SilenceThreshold=" + SilenceThreshold.ToString(CultureInfo.InvariantCulture));

			// Read picks these keys up only when it is given a non-null refValues; otherwise it
			// skips them.
			if (refValues != null) {
				writer.WriteLine("FileType=" + refValues.FileType);
				writer.WriteLine("SampleRate=" + refValues.SampleRate.ToString(CultureInfo.InvariantCulture));
				// Bit depth goes out as its friendly string, and Read turns it back with
				// ToBitDepthType.
				writer.WriteLine("BitDepth=" + refValues.BitDepth.ToFriendlyString());
				writer.WriteLine("Channels=" + refValues.Channels.ToString());
				writer.WriteLine("LevelAverage=" + refValues.LevelAverage.ToString(CultureInfo.InvariantCulture));
				writer.WriteLine("LevelRange=" + refValues.LevelRange.ToString(CultureInfo.InvariantCulture));
				writer.WriteLine("LevelPeak=" + refValues.LevelPeak.ToString(CultureInfo.InvariantCulture));
				writer.WriteLine("PaddingIn=" + refValues.PaddingIn.ToString(CultureInfo.InvariantCulture));
				writer.WriteLine("PaddingOut=" + refValues.PaddingOut.ToString(CultureInfo.InvariantCulture));
			}

			writer.Close();
			writer.Dispose();
			return true;
		}

		/// <summary>
		/// Checks the header and version, then applies each key=value line to the matching property
		/// as it is read. Keys that are missing keep their current values, and unknown keys are
		/// skipped. If a bad line stops the read, the values set before it stay changed. Bad number
		/// or boolean text, or a missing version line, throws from the Convert or Version call
		/// instead of returning false.
		/// </summary>
		public bool Read(string path, ref QuickCheckFileInfo refValues, out string errorText) {
			errorText = "";
			StreamReader reader = null;
			try {
				reader = new StreamReader(path, Encoding.Default);
			} catch {
				errorText = "Could not read the file: " + path;
				return false;
			}

			string text;

			text = reader.ReadLine();
			if (text != SETTINGS_FILE_HEADER) {
				errorText = "This is not a Quick Check settings file!";
				reader.Close();
				reader.Dispose();
				return false;
			}

			text = reader.ReadLine();
			// new Version throws on text that is not a version, and on null when the file ends
			// after the header.
			if (new Version(text) > SETTINGS_FILE_VERSION) {
				errorText = "The Quick Check settings file is incompatible with this version of Alto Studio!";
				reader.Close();
				reader.Dispose();
				return false;
			}

			while ((text = reader.ReadLine()) != null) {
				// "MinDuration=0.5" splits into two parts. A blank line (one part) or a value
				// containing '=' (three or more parts) fails the whole file.
				string[] split = text.Split('=');
				if (split.Length != 2) {
					errorText = "The settings file is invalid!";
					reader.Close();
					reader.Dispose();
					return false;
				}

				if (split[0] == "CheckFileType") {
					CheckFileType = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckSampleRate") {
					CheckSampleRate = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckBitDepth") {
					CheckBitDepth = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckChannels") {
					CheckChannels = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckAverageLevel") {
					CheckAverageLevel = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckLevelRange") {
					CheckLevelRange = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckPeakLevel") {
					CheckPeakLevel = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckDuration") {
					CheckDuration = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckPaddingIn") {
					CheckPaddingIn = Convert.ToBoolean(split[1]);
				} else if (split[0] == "CheckPaddingOut") {
					CheckPaddingOut = Convert.ToBoolean(split[1]);
				} else if (split[0] == "LevelAverageVariation") {
					LevelAverageVariation = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "LevelRangeVariation") {
					LevelRangeVariation = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "LevelPeakVariation") {
					LevelPeakVariation = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "MinDuration") {
					MinDuration = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "MaxDuration") {
					MaxDuration = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "PaddingInVariation") {
					PaddingInVariation = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "PaddingOutVariation") {
					PaddingOutVariation = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (split[0] == "SilenceThreshold") {
					SilenceThreshold = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
				} else if (refValues != null) {
					if (split[0] == "FileType") {
						refValues.FileType = split[1];
					} else if (split[0] == "SampleRate") {
						refValues.SampleRate = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					} else if (split[0] == "BitDepth") {
						refValues.BitDepth = BitDepthTypeExtensions.ToBitDepthType(split[1]);
					} else if (split[0] == "Channels") {
						// Channels is parsed with the current culture, unlike the doubles.
						refValues.Channels = (uint)Convert.ToUInt32(split[1]);
					} else if (split[0] == "LevelAverage") {
						refValues.LevelAverage = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					} else if (split[0] == "LevelRange") {
						refValues.LevelRange = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					} else if (split[0] == "LevelPeak") {
						refValues.LevelPeak = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					} else if (split[0] == "PaddingIn") {
						refValues.PaddingIn = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					} else if (split[0] == "PaddingOut") {
						refValues.PaddingOut = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);
					}
				}
			}

			reader.Close();
			reader.Dispose();
			return true;
		}
	}

	/// <summary>
	/// Holds one check run's settings, source file values, results and paths as public fields, with
	/// no logic of its own.
	/// </summary>
	public class QuickCheckContext {
		public QuickCheckSettings Settings;
		public List<QuickCheckFileInfo> SourceList;
		public List<QuickCheckResult> ResultList;
		public string SourceExcelPath;
		public string ReportPath;
		public CheckProgess CheckProgress;
	}
}
