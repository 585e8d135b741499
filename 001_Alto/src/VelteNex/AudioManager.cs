using Alto.Properties;
using tsugi;
using VelteNex;
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Alto;

namespace VelteNex
{
  public static class AudioManager
  {
    private static AudioFile m_lastPreviewOutput = new AudioFile();
    private static AudioFile m_CurrentAudioFile;
    /// <summary>
    /// Messages start with a newline because callers put the file path in front of them.
    /// </summary>
    public const string CANNOT_READ = "\ncould not be read. Please make sure it exists and you have the access rights.";
    public const string NOT_MONO = "\ncannot be used as it is not a mono file. Please convert it to a mono file.";
    public const string TOO_LONG = "\nexceeded the maximum permissible length.";
    public const string INVALID_FS = "\nhas an invalid or unsupported sample rate";
    public const string OGG_FS = "\ncannot be used. Ogg Vorbis files with sample rates higher than 48000 Hz are not supported.";
    public const string IR_TOO_LONG = "\nis too long. Only the first 65536 samples will be used for convolution.";

    public const string PREVIEW_CANNOT_START = "Could not start playback. Some files in the list have been used by some of the racks.";
    public const string PROCESS_CANNOT_START = "Could not start processing. Some files in the list have been used by some of the racks.";
    public const string INIT_FAIL = "Fail to initialize. Playback has been terminated.";
    public const string CANNOT_WRITE = "\ncould not be created. An error occurred while the file was being created.";
    public const string CANNOT_ADD_MANY_FILES = " files could not be added. Please make sure that all files exist and you have the access rights.\nFor more information please refer to the manual. ";

    // Returns the path of the current audio file, or an empty string if there is no current audio file.
    public static string CurrentPath
    {
      get
      {
        if (m_CurrentAudioFile == null)
        {
          return string.Empty;
        }
        return m_CurrentAudioFile.FileName;
      }
    }

    public static AudioFile LastPreviewOutput
    {
      get { return m_lastPreviewOutput; }
      set { m_lastPreviewOutput = value; }  
    }

    // Clears the current audio file.
    public static void Clear()
    {
      m_CurrentAudioFile = null;
    }

    // Tests if the audio file header contains valid data.
    // If the file is valid, errorMessage will be string.Empty and returns false.
    // Otherwise errorMessage will contain the error message and returns true.
    public static bool CheckAudioHeader(string path, out string errorMessage)
    {
      // Returns true on failure, the reverse of the usual convention.
      if (path == string.Empty || !File.Exists(path))
      {
        errorMessage = path + CANNOT_READ;
        return true;
      }
      AudioFile audioFile = AudioUtils.GetAudioHeader(path);
      if (audioFile == null)
      {
        errorMessage = path + CANNOT_READ;
        return true;
      }
      else
      {
        if (audioFile.Channels != 1)
        {
          errorMessage = path + NOT_MONO;
          return true;
        }
        // Sample counts beyond Int32.MaxValue cannot be held in a single float array index range.
        if (audioFile.Samples > Int32.MaxValue)
        {
          errorMessage = path + TOO_LONG;
          return true;
        }
        if (!AudioUtils.CheckSampleRate(audioFile.SampleRate))
        {
          errorMessage = path + "\nhas an invalid or unsupported sample rate (" + audioFile.SampleRate.ToString() + " Hz).";
          return true;
        }
        if (Path.GetExtension(path).ToLower() == ".ogg")
        {
          if (audioFile.SampleRate > 48000)
          {
            errorMessage = path + OGG_FS;
            return true;
          }
        }
      }
      errorMessage = string.Empty;
      return false;
    }

    // Tests if the audio file header contains valid data.
    // If the file is valid, errorMessage will be string.Empty and returns false.
    // Otherwise errorMessage will contain the error message and returns true.
    // Also returns the number of samples.
    public static bool CheckAudioHeader(string path, out uint numOfSample, out string errorMessage)
    {
      // Unlike the other overload, an empty path goes on to GetAudioHeader instead of failing
      // straight away.
      if (path != string.Empty && !File.Exists(path))
      {
        errorMessage = path + CANNOT_READ;
        numOfSample = 0;
        return true;
      }
      AudioFile audioFile = AudioUtils.GetAudioHeader(path);
      if (audioFile == null)
      {
        errorMessage = path + CANNOT_READ;
        numOfSample = 0;
        return true;
      }
      else
      {
        // Set before validation so the frame count is returned even when the file is rejected.
        numOfSample = audioFile.Frames;
        if (audioFile.Channels != 1)
        {
          errorMessage = path + NOT_MONO;
          return true;
        }
        if (audioFile.Frames > Int32.MaxValue)
        {
          errorMessage = path + TOO_LONG;
          return true;
        }
        if (!AudioUtils.CheckSampleRate(audioFile.SampleRate))
        {
          errorMessage = path + "\nhas an invalid or unsupported sample rate (" + audioFile.SampleRate.ToString() + " Hz).";
          return true;
        }
        if (Path.GetExtension(path).ToLower() == ".ogg")
        {
          if (audioFile.SampleRate > 48000)
          {
            errorMessage = path + OGG_FS;
            return true;
          }
        }
      }
      errorMessage = string.Empty;
      return false;
    }

    // Decodes an audio file to a float array, and updates the output sample rate for VelteNex.
    // Skips decoding if the file is already loaded.
    // Uses 44100 as sample rate if the file is invalid.
    public static AudioFile GetCurrentAudioFile(string path)
    {
      if (path == string.Empty || !File.Exists(path))
      {
        // With no usable file the engine falls back to 44100 Hz.
        VelteNex.SampleRate = 44100.0f;
        return null;
      }
      bool compressionRateDBChanged = false;
      // Check for new file to re-load audio file or the loaded file had changed
      if (m_CurrentAudioFile == null)
      {
        // Audio is decoded again only when the path changes; edits to the same file on disk are
        // not picked up.
        m_CurrentAudioFile = AudioUtils.GetAudioData(path, null, out compressionRateDBChanged);
      }
      else if (m_CurrentAudioFile.FileName != path)
      {
        m_CurrentAudioFile = AudioUtils.GetAudioData(path, null, out compressionRateDBChanged);
      }

      // A failed decode leaves the previous sample rate in place.
      if (m_CurrentAudioFile != null) VelteNex.SampleRate = m_CurrentAudioFile.SampleRate;
      return m_CurrentAudioFile;
    }

    /// <summary>
    /// Returns true only when resampling happened; otherwise output is the source array itself, not
    /// a copy.
    /// </summary>
    public static bool Resample(AudioFile audioFile, float targetSampleRate, out float[] output)
    {
      if (audioFile.SampleRate != targetSampleRate)
      {
        double ratio = ((double)targetSampleRate / (double)audioFile.SampleRate);
        // Output length rounds up: 1000 samples from 48000 to 44100 Hz gives ratio 0.91875 and 919
        // samples.
        float [] data = new float[(uint)Math.Ceiling(audioFile.Data.Length * ratio)];
        using (var src = new tsugi.DSP.Src((int)audioFile.Channels, ratio))
        {
          src.Process(audioFile.Data, 0,
            audioFile.Data.Length, true, ref data, 0, data.Length, null, out bool foo);
          output = data;
        }
        return true;
      }
      else
      {
        output = audioFile.Data;
        return false;
      }
    }
  }
}
