using System;

namespace SilenceTrimmerPlugIn
{
	/// <summary>
	/// A plug-in that removes silence at the beginning and at the end of sample files
	/// </summary>
	[AltoPlugIns.AltoPlugin(AltoPlugIns.PlugInType.Tool)]
	public class SilenceTrimmer : AltoPlugIns.IToolPlugIn
	{
		#region Nested Types

		/// <summary>
		/// The order matters. The enum parameter below maps index 0 to "Output Folder" and index 1
		/// to "Add Suffix".
		/// </summary>
		public enum OutputMode
		{
			OutputFolder,
			AddSuffix	
		}
		#endregion

		#region  Private Members

		private string m_inputFolder = "";
		private float m_silenceThreshold = -20;

		// Output options
		private OutputMode m_outputMode = OutputMode.OutputFolder;
		private string m_outputFolder = "";
		private string m_suffix = "_fixed";
		
		#endregion

		#region  Editable Properties

		[AltoPlugIns.PlugInStringParameter("Source Folder", "Path of a folder", "Input", 0, "",
		  AltoPlugIns.StringType.FolderPath, null, null)]
		public string InputFolder
		{
			get { return m_inputFolder; }
			set { m_inputFolder = value; }
		}
		
		/// <summary>
		/// Range is -96 to 0 dB with a default of -20. -96 is the value Execute treats as "no
		/// threshold".
		/// </summary>
		[AltoPlugIns.PlugInNumberParameter("Silence Threshold", "The level under which the signal is considered silent.", "Parameters", 1,
		  "dB", -20, -96, 0, false, null, null)]
		public float SilenceThreshold
		{
			get { return m_silenceThreshold; }
			set { m_silenceThreshold = value; }
		}
		
		[AltoPlugIns.PlugInEnumParameter("Output Mode", "Mode of output of the new files", "Output", 0, "", 0,
		  new string[]{ "Output Folder", "Add Suffix" }, null, null)]
		public OutputMode Mode
		{
			get { return m_outputMode; }
			set { m_outputMode = value; }
		}

		[AltoPlugIns.PlugInStringParameter("Destination Folder", "Path of a folder", "Output", 2, "",
		  AltoPlugIns.StringType.FolderPath, null, null)]
		public string OutputFolder
		{
			get { return m_outputFolder; }
			set { m_outputFolder = value; }
		}

		[AltoPlugIns.PlugInStringParameter("File Suffix", "Text to add at the end of the file name.", "Output", 5, "_fixed",
		  AltoPlugIns.StringType.String, null, null)]
		public string Suffix
		{
			get { return m_suffix;}
			set { m_suffix = value;}
		}
		
		#endregion

		#region  IToolPlugIn Members

		/// <summary>
		/// Whether the plug-in requires a project to work. If set to true and no project is open,
		/// the plug-in won't be launched.
		/// </summary>
		bool AltoPlugIns.IToolPlugIn.RequiresProject
		{
			get { return false;}
		}

		/// <summary>
		/// Function called to initialize the plug-in
		/// </summary>
		bool AltoPlugIns.IToolPlugIn.Initialize()
		{
			return true;
		}

		/// <summary>
		/// Function called to terminate the plug-in.
		/// </summary>
		void AltoPlugIns.IToolPlugIn.Terminate()
		{
		}

		#endregion
		#region  IPlugIn Members

		/// <summary>
		/// Function called to check if the parameters of the plug-in are valid.
		/// </summary>
		/// <param name="errorMessage">The error message to be displayed if the parameters are invalid.</param>
		bool AltoPlugIns.IPlugIn.ValidateParameters(out string errorMessage)
		{
			errorMessage = "";
			// The checks run in order and only the first failing one sets the message. A non-empty
			// message is what makes validation fail.
			if(m_outputMode == OutputMode.AddSuffix && m_suffix == "")
				errorMessage = "The suffix can not be empty for the output mode chosen.";
			else if(m_outputMode == OutputMode.OutputFolder && m_outputFolder == "")
				errorMessage = "The output folder can not be empty for the output mode chosen.";
			else if(m_inputFolder == "")
				errorMessage = "You must specify an input folder!";
			else if(m_outputMode == OutputMode.OutputFolder && m_inputFolder == m_outputFolder)
				errorMessage = "The input and output folders can not be the same.";

			if(errorMessage != "") return false;
			return true;
		}

		#endregion
		#region  IPlugIn Properties

		string AltoPlugIns.IPlugIn.Name
		{
			get { return "Silence Trimmer";}
		}

		string AltoPlugIns.IPlugIn.Description
		{
			get { return "Removes silence at the beginning and at the end of sample files"; }
		}

		string AltoPlugIns.IPlugIn.Author
		{
			get { return "Example Audio Studio";}
		}

		Guid AltoPlugIns.IPlugIn.GUID
		{
			get
			{
				return new Guid("64D915FF-FB4D-4AEC-9177-1CA7EC2616B8");
			}
		}

		Version AltoPlugIns.IPlugIn.Version
		{
			get
			{
				return new Version(1,0,0,0);
			}
		}

		AltoPlugIns.PlugInType AltoPlugIns.IPlugIn.Type
		{
			get
			{
				return AltoPlugIns.PlugInType.Tool;
			}
		}

		System.Drawing.Image AltoPlugIns.IPlugIn.Logo
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Whether the plug-in has a custom editor or not.
		/// </summary>
		bool AltoPlugIns.IPlugIn.HasEditor
		{
			get { return false;}
		}

		/// <summary>
		/// Function called to edit the plug-in.
		/// </summary>
		bool AltoPlugIns.IPlugIn.EditParameters()
		{
			return true;
		}
		#endregion

		#region IToolPlugIn Members

		/// <summary>
		/// Function called when the plug-in is applied to a project.
		/// </summary>
		/// <param name="server">To callback the software when performing the effect.</param>
		/// <param name="progress">To indicate the progress of the plug-in</param>
		/// <param name="bCancelled">Cancel callback</param>
		/// <param name="bDialogueModified">Whether the dialogue list has been modified, call only if
		/// you actually modified it.</param>
		bool AltoPlugIns.IToolPlugIn.Execute(AltoPlugIns.AltoServerCommands server, AltoPlugIns.PlugInProgress progress,
			out bool bCancelled, out bool bDialogueModified)
		{
			// Get all files in input folder
			string[] files = System.IO.Directory.GetFiles(m_inputFolder, "*.wav");
			
			// For each of them apply the effect
			foreach(string file in files)
			{
				// Get the data
				float sampleRate = 44100;
				UInt16 channels = 1;
				UInt16 bitsPerSample = 16;
				
				// The initial values above are overwritten, because the out parameters are always
				// assigned by the call.
				float[] samples = server.GetSampleData(file, out bitsPerSample, out sampleRate, out channels);
				
				// The normalized threshold level.
				float threshold = (m_silenceThreshold <= -96) ? 0f : (float)Math.Pow(10, m_silenceThreshold*0.05f);
				
				// Beginning search for level above the threshold
				UInt32 beginning = 0;
				for(UInt32 i = 0; i < samples.Length; i++)
				{
					if(Math.Abs(samples[i]) > threshold)
					{
						// Dividing the interleaved sample index by the channel count turns it into
						// a frame index, so trimming keeps whole frames across all channels.
						beginning = i/channels;
						break;
					}
				}
				
				// End search for level above the threshold
				UInt32 end = 0;
				// The scan runs backward from the last sample by indexing with Length-1-i.
				for(UInt32 i = 0; i < samples.Length; i++)
				{
					if(Math.Abs(samples[samples.Length-1-i]) > threshold)
					{
						// Here i counts from the last sample, so this is the number of silent
						// frames at the tail and not a position.
						end = i/channels;
						break;
					}
				}
				
				// Files with no silence at either end are skipped and no output file is written
				// for them.
				if(beginning == 0 && end == 0)
				{
					// Nothing to trim, no action necessary
					continue;
				}
				
				// Count of sample frames kept: total frames minus the silent frames found at each
				// end. Example: 1000 samples, 2 channels, beginning 100, end 50 gives 500-100-50 =
				// 350 frames, so 700 samples.
				UInt32 newNumberOfSamples = (UInt32)samples.Length/channels-beginning-end;
				
				// Create an array of samples for the new data
				float[] newSamples = new float[newNumberOfSamples*channels];
				
				// Copy the data of the main part of file
				for(UInt32 i = 0; i < newNumberOfSamples; i++)
				{
					for(int channel = 0; channel < channels; channel++)
					{
						// Source and destination stay interleaved, with channel c of frame f at
						// f*channels + c. Offsetting by beginning frames skips the leading
						// silence.
						newSamples[i*channels + channel] = samples[(beginning+i)*channels + channel];
					}
				}
				
				// Output file
				string outFile = "";
				if(m_outputMode == OutputMode.OutputFolder)
				{
					// The original file name is kept. ValidateParameters rejects an output folder
					// equal to the input folder when the strings match exactly.
					outFile = m_outputFolder+System.IO.Path.DirectorySeparatorChar+System.IO.Path.GetFileName(file);
				}
				else
				{
					// Example: a file named kick.wav with suffix "_fixed" is written as
					// kick_fixed.wav beside the original.
					outFile = System.IO.Path.GetDirectoryName(file) + System.IO.Path.DirectorySeparatorChar +
						System.IO.Path.GetFileNameWithoutExtension(file) + m_suffix + System.IO.Path.GetExtension(file);
				}
				
				// Save to file
				server.WriteSampleData(outFile, newSamples, bitsPerSample, sampleRate, channels);
			}

			// These out flags are assigned only after the loop. The loop never checks for
			// cancellation and never touches the dialogue list.
			bDialogueModified = false;
			bCancelled = false;
			return true;
		}

		#endregion

	}
}
