/*
 * Static helpers that move audio between files and interleaved float arrays through the tsugi.Io
 * reader and writer, and that map parameter values between normalized, linear and curved display
 * scales. GetAudioData and GetAudioHeader open a file stream, wrap it in an AudioFileReader and
 * copy the header, plus all samples in GetAudioData's case, into an AudioFile, returning null on
 * any failure; PutAudioData picks the output format from the file extension and writes the samples
 * back. AddRegions appends RIFF cue and list chunks to an existing file, while
 * BuildInteractiveDialogue and WriteErrorSignal build new signals on top of the reading and
 * writing methods. The scale methods form inverse pairs (IndexToLog/LogToIndex,
 * IndexToExp/ExpToIndex and so on) that four dispatchers pick by NumberParameter.Scale, and the
 * exponential ones share the curve solved by GetExpBase. No state is kept between calls.
 */
using Alto.Controls;
using Alto.Data;
using Alto.DSP;
using Alto.Files;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using tsugi.Io;
using UncompressedBitDepth = tsugi.Io.UncompressedBitDepth;
using VelteNex.Data;

namespace Alto
{
    /// <summary>
    /// Contains various utility methods to aid with audio file exporting, importing, data processing, etc.
    /// </summary>
    public class AudioUtils
    {
        #region constants

        /// <summary>
        /// Messages for the ArgumentExceptions thrown by the bound checks in the log and
        /// exponential mappings; the second and third are thrown only by GetExpBase when the
        /// midpoint is not strictly inside the bounds.
        /// </summary>
        private const string INVALID_BOUND_ERROR_MSG = "The lower bound is greater than the upper bound.";
        private const string INVALID_LOW_OR_MID_BOUND_ERROR_MSG = "The lower bound must be lower than the middle point.";
        private const string INVALID_HIGH_OR_MID_BOUND_ERROR_MSG = "The upper bound must be higher than the middle point.";

        #endregion

        #region public methods

        /// <summary>
        /// Gets data and other information from an audio file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>The audio file data if successful, null if not.</returns>
        public static AudioFile GetAudioData(string fileName, AudioFileProgress progress, out bool wasCancelled)
        {
            // Set first so the out parameter has a value even when an exception skips the Read
            // call that would otherwise set it.
            wasCancelled = false;

            // Both handles are declared outside the try so the finally block can close whatever
            // was opened, reader before stream, whether the read succeeded or threw.
            FileStream fileStream = null;
            AudioFileReader audioReader = null;
            AudioFile audioFile = null;

            try
            {
                // Opened read-only with FileMode.Open, so a missing or locked file throws here and
                // falls into the empty catch, which leaves the result null.
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                audioReader = new AudioFileReader(fileStream);
                AudioFileInfo info = audioReader.FileInfo;
                // The header's frame count sizes the buffer, and samples are interleaved, so a
                // 2-channel file of 1000 frames needs a 2000-float array.
                uint frames = (uint)info.NumFrames;
                float[] data = new float[frames * info.NumChannels];
                // The lambda adapts the caller's progress delegate to the reader's callback
                // signature; with no delegate it returns false for every report. wasCancelled is
                // filled in by the reader.
                uint frameCount = audioReader.Read(ref data, 0, frames, (uint readProgress, string taskDescriptor) => { return (progress != null) ? progress(readProgress, taskDescriptor) : false; }, out wasCancelled);
                // A read that returns zero frames leaves audioFile null, so callers see the same
                // null as for a file that could not be opened.
                if (frameCount != 0)
                {
                    audioFile = new AudioFile();
                    audioFile.FileName = fileName;
                    audioFile.Data = data;
                    audioFile.Channels = info.NumChannels;
                    audioFile.BitDepth = AudioIoBitDepthToAltoBitDepth(info.BitDepth);
                    audioFile.SampleRate = (uint)info.SampleRate;
                    // Frames is derived from the buffer length, which was sized from the header's
                    // NumFrames, not from the frameCount the read returned.
                    audioFile.Frames = ((uint)audioFile.Data.Length / info.NumChannels);
                    audioFile.Format = info.Format;
                    audioFile.BitRate = info.BitRate;
                    audioFile.OggLowerBitRate = info.OggLowerBitRate;
                    audioFile.OggUpperBitRate = info.OggUpperBitRate;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (audioReader != null)
                    audioReader.Close();

                if (fileStream != null)
                    fileStream.Close();
            }

            // Null when the file could not be opened or parsed, when any exception was thrown
            // along the way, or when no frames were read.
            return audioFile;
        }

        /// <summary>
        /// Writes data to an audio file in AIFF or WAV format.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="audioFile"></param>
        /// <returns>True if successful, false otherwise.</returns>
        public static bool PutAudioData(string fileName, AudioFile audioFile, AudioFileProgress progress, out bool wasCancelled, out Type errorType)
        {
            // ret turns false only in the outer catch, which also records the exception's type in
            // errorType; on success errorType stays null.
            bool ret = true;
            wasCancelled = false;
            errorType = null;

            AudioFileWriter audioWriter = null;
            Stream fileStream = null;

            try
            {
                // GetDirectoryName gives an empty string for a bare file name, meaning the current
                // directory, which needs no creation; any other missing directory is created with
                // its parents.
                string directoryPath = Path.GetDirectoryName(fileName);

                if (directoryPath != "" && !Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                AudioFileInfo info = null;
                // The extension is lower-cased so ".WAV" and ".wav" select the same format. Any
                // extension not in this chain leaves info null, so the BitDepth assignment below
                // throws into the outer catch and the call returns false.
                string extension = Path.GetExtension(fileName).ToLower();

                // WAVE, AIFF, FLAC and RAW only get sample rate and channel count here; the bit
                // rate branches apply to MP3 and Ogg alone.
                if (extension == ".wav")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Wave);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                }
                else if (extension == ".aif" || extension == ".aiff")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Aiff);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                }
                else if (extension == ".mp3")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Mp3);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                    // BitRate 0 is read as no bit rate given: MP3 then uses constant 320000 bit/s
                    // with VBR off, and Mono mode for one channel or Stereo for any other count. A
                    // non-zero BitRate, such as one read back by GetAudioData, is passed through
                    // unchanged.
                    if (audioFile.BitRate == 0)
                    {
                        info.Mp3Mode = audioFile.Channels == 1 ? Mp3Modes.Mono : Mp3Modes.Stereo; // use CBR 320kb/s by default
                        info.VbrMode = VbrModes.Off;
                        info.BitRate = 320000f;
                    }
                    else
                        info.BitRate = audioFile.BitRate;
                }
                else if (extension == ".ogg")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Ogg);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                    // With no bit rate given, VBR is turned off and a lower and upper Ogg bit rate
                    // are picked from the sample rate and multiplied by the channel count; for
                    // example 44100 Hz stereo gives 96000 and 256000.
                    if (audioFile.BitRate == 0)
                    {
                        info.VbrMode = VbrModes.Off;

                        uint oggLowerBitRate = 0;
                        uint oggUpperBitRate = 0;
                        // info.SampleRate is a float compared exactly against each listed rate; a
                        // rate outside the chain, such as 96000, leaves both limits and BitRate at
                        // 0.
                        if (info.SampleRate == 8000)
                        {
                            oggLowerBitRate = 8000 * audioFile.Channels;
                            oggUpperBitRate = 16000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 11025)
                        {
                            oggLowerBitRate = 24000 * audioFile.Channels;
                            oggUpperBitRate = 40000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 12000)
                        {
                            oggLowerBitRate = 24000 * audioFile.Channels;
                            oggUpperBitRate = 40000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 16000)
                        {
                            oggLowerBitRate = 32000 * audioFile.Channels;
                            oggUpperBitRate = 80000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 22050)
                        {
                            oggLowerBitRate = 32000 * audioFile.Channels;
                            oggUpperBitRate = 80000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 24000)
                        {
                            oggLowerBitRate = 40000 * audioFile.Channels;
                            oggUpperBitRate = 80000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 32000)
                        {
                            oggLowerBitRate = 48000 * audioFile.Channels;
                            oggUpperBitRate = 112000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 44100)
                        {
                            oggLowerBitRate = 48000 * audioFile.Channels;
                            oggUpperBitRate = 128000 * audioFile.Channels;
                        }
                        else if (info.SampleRate == 48000)
                        {
                            oggLowerBitRate = 48000 * audioFile.Channels;
                            oggUpperBitRate = 160000 * audioFile.Channels;
                        }
                        // The upper limit doubles as the nominal BitRate, so the 44100 Hz stereo
                        // case ends with BitRate 256000.
                        info.OggLowerBitRate = oggLowerBitRate;
                        info.OggUpperBitRate = oggUpperBitRate;
                        info.BitRate = oggUpperBitRate;
                    }
                    else
                        info.BitRate = audioFile.BitRate;
                }
                else if (extension == ".flac")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Flac);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                }
                else if (extension == ".raw")
                {
                    info = new tsugi.Io.AudioFileInfo(AudioFormat.Raw);
                    info.SampleRate = (float)audioFile.SampleRate;
                    info.NumChannels = audioFile.Channels;
                }

                // Every format, the lossy ones included, gets the bit depth mapped from the
                // AudioFile; values the mapping does not know become Signed16.
                info.BitDepth = AltoBitDepthToAudioIoBitDepth(audioFile.BitDepth);

                // Create the file stream
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                // The stream above uses FileMode.Create, so a file already at that path is
                // truncated before the writer is built, whatever happens to the write afterwards.
                try
                {
                    // Create the file writer
                    audioWriter = new AudioFileWriter(fileStream, info);
                }
                catch (Exception)
                {
                }

                // Convert float[] data to byte[] and write it
                audioWriter.Write(audioFile.Data, audioFile.Frames, new tsugi.Io.Progress((uint readProgress, string taskDescriptor) => { return (progress != null) ? progress(readProgress, taskDescriptor) : false; }), out wasCancelled);
                
            }
            catch (Exception e)
            {
                // Any exception from directory creation through the write lands here; only its
                // type is passed back to the caller.
                errorType = e.GetType();
                ret = false;
            }
            finally
            {
                // The writer is closed before the stream it wraps, and each local is cleared after
                // closing.
                if (audioWriter != null)
                {
                    audioWriter.Close();
                    audioWriter = null;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }

                // A cancelled write deletes the partial output, so a cancelled call leaves no file
                // at fileName.
                if (wasCancelled)
                {
                    File.Delete(fileName);
                }
            }

            // True when every step ran without throwing, including a write that was cancelled;
            // callers tell those apart through wasCancelled.
            return ret;
        }

        /// <summary>
        /// Gets info about an audio file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>The audio file info if successful, null if not.</returns>
        public static AudioFile GetAudioHeader(string fileName)
        {
            // Same open and close sequence as GetAudioData, but only the header is read: Data
            // stays unset and Frames comes straight from the header's NumFrames.
            FileStream fileStream = null;
            AudioFileReader audioReader = null;
            AudioFile audioFile = null;

            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                audioReader = new AudioFileReader(fileStream);
                AudioFileInfo info = audioReader.FileInfo;
                // The AudioFile is created only after the reader has parsed the header, so a file
                // the reader rejects yields null instead of a half-filled object.
                audioFile = new AudioFile();
                audioFile.FileName = fileName;
                audioFile.Format = info.Format;
                audioFile.Channels = info.NumChannels;
                audioFile.BitDepth = AudioIoBitDepthToAltoBitDepth(info.BitDepth);
                audioFile.SampleRate = (uint)info.SampleRate;
                audioFile.Frames = (uint)info.NumFrames;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (audioReader != null)
                    audioReader.Close();

                if (fileStream != null)
                    fileStream.Close();
            }

            // Null when the file could not be opened or its header parsed.
            return audioFile;
        }
        
        /// <summary>
        /// Converts a AudioIO BitDepth value to the corresponding Alto one.
        /// </summary>
        /// <param name="bitDepth"></param>
        /// <returns>The corresponding Alto's BitDepth.</returns>
        public static BitDepthType AudioIoBitDepthToAltoBitDepth(UncompressedBitDepth bitDepth)
        {
            // Signed16 is the fallback returned for any value the switch does not match.
            BitDepthType newBitDepth = BitDepthType.Signed16;

            // Each case maps to the same-named Alto depth, so the six known depths pass through
            // unchanged.
            switch (bitDepth)
            {
                case UncompressedBitDepth.Unsigned8:
                    {
                        newBitDepth = BitDepthType.Unsigned8;
                        break;
                    }
                case UncompressedBitDepth.Signed16:
                    {
                        newBitDepth = BitDepthType.Signed16;
                        break;
                    }
                case UncompressedBitDepth.Signed24:
                    {
                        newBitDepth = BitDepthType.Signed24;
                        break;
                    }
                case UncompressedBitDepth.Signed32:
                    {
                        newBitDepth = BitDepthType.Signed32;
                        break;
                    }
                case UncompressedBitDepth.Float:
                    {
                        newBitDepth = BitDepthType.Float;
                        break;
                    }
                case UncompressedBitDepth.Double:
                    {
                        newBitDepth = BitDepthType.Double;
                        break;
                    }
                default:
                    break;
            }

            return newBitDepth;
        }

        /// <summary>
        /// Converts a Alto's BitDepth value to the corresponding AudioIO one.
        /// </summary>
        /// <param name="bitDepth"></param>
        /// <returns>The corresponding AudioIO's BitDepth.</returns>
        public static tsugi.Io.UncompressedBitDepth AltoBitDepthToAudioIoBitDepth(BitDepthType bitDepth)
        {
            // Signed16 is again the fallback for any value not matched below.
            tsugi.Io.UncompressedBitDepth newBitDepth = tsugi.Io.UncompressedBitDepth.Signed16;

            // The six cases mirror AudioIoBitDepthToAltoBitDepth one to one, so a round trip
            // through both methods keeps any of these six depths.
            switch (bitDepth)
            {
                case BitDepthType.Unsigned8:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Unsigned8;
                        break;
                    }
                case BitDepthType.Signed16:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Signed16;
                        break;
                    }
                case BitDepthType.Signed24:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Signed24;
                        break;
                    }
                case BitDepthType.Signed32:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Signed32;
                        break;
                    }
                case BitDepthType.Float:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Float;
                        break;
                    }
                case BitDepthType.Double:
                    {
                        newBitDepth = tsugi.Io.UncompressedBitDepth.Double;
                        break;
                    }
                default:
                    break;
            }

            return newBitDepth;
        }

        /// <summary>
        /// Build a string displaying info about an AudioFile, if not null.
        /// </summary>
        /// <param name="audioFile"></param>
        /// <returns>A string that contains some info about the audio file data.</returns>
        public static string BuildWaveInfoString(AudioFile audioFile)
        {
            // A null file gives an empty string rather than an exception.
            if (audioFile == null)
                return "";

            // Duration in seconds, for example 88200 frames at 44100 Hz gives 2, printed as
            // "2.000" by the N3 format under the current culture.
            float duration = audioFile.Frames / (float)audioFile.SampleRate;

            // Channels
            string channels = "";
            // Common layouts get a name; any other count, such as 3 or 8, is shown as the number
            // itself.
            switch (audioFile.Channels)
            {
                case 1:
                    channels = "Mono";
                    break;
                case 2:
                    channels = "Stereo";
                    break;
                case 4:
                    channels = "Quad";
                    break;
                case 6:
                    channels = "5.1";
                    break;
                default:
                    channels = audioFile.Channels.ToString();
                    break;
            }

            // Fields are joined by four spaces, in the order duration, sample rate, bit depth,
            // channels.
            string soundInfo = "Duration: " + duration.ToString("N3") + " s" + "    " + "Sample Rate: " + audioFile.SampleRate + " Hz" + "    ";
            // A bit depth outside the six listed adds no text, so the Channels field then follows
            // the sample rate directly.
            switch (audioFile.BitDepth)
            {
                case BitDepthType.Unsigned8:
                    soundInfo += "Bit Depth: 8-bit" + "    ";
                    break;
                case BitDepthType.Signed16:
                    soundInfo += "Bit Depth: 16-bit" + "    ";
                    break;
                case BitDepthType.Signed24:
                    soundInfo += "Bit Depth: 24-bit" + "    ";
                    break;
                case BitDepthType.Signed32:
                    soundInfo += "Bit Depth: 32-bit" + "    ";
                    break;
                case BitDepthType.Float:
                    soundInfo += "Bit Depth: 32-bit (IEEE float)" + "    ";
                    break;
                case BitDepthType.Double:
                    soundInfo += "Bit Depth: 64-bit (IEEE double)" + "    ";
                    break;
                default:
                    break;
            }
            soundInfo += "Channels: " + channels;

            return soundInfo;
        }

        /// <summary>
        /// Build a string displaying info about a file, if found.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>A string that contains some info about the file data.</returns>
        public static string BuildFileInfoString(string fileName)
        {
            // Any failure, such as a missing file or an invalid path, returns an empty string
            // instead of throwing.
            try
            {
                // The byte length is turned into text by StringUtils.BytesToString.
                string sizeText = "Size: " + StringUtils.BytesToString((new System.IO.FileInfo(fileName)).Length);
                // Last write time in local time, formatted as a short date under the current
                // culture.
                string timestampText = "    " + "Last Modified: " + File.GetLastWriteTime(fileName).ToShortDateString();
                return sizeText + timestampText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Search for audio files in a given directory and its subdirectories.
        /// </summary>
        /// <param name="path"></param>
        /// <returns>The list of audio files found in the given directory if successful, null if not.</returns>
        public static string[] GetFiles(string path, SearchOption searchOption)
        {
            // Passes an empty pattern, which the overload below turns into "*", so every file with
            // a listed extension matches.
            return GetFiles(path, "", searchOption);
        }

        /// <summary>
        /// Search for audio files in a given directory and its subdirectories whose names match the string provided.
        /// The filter supports only one asterisk (meaning that it will match any number of any characters from its position).
        /// </summary>
        /// <param name="path"></param>
        /// <param name="namePattern"></param>
        /// <param name="searchOption"></param>
        /// <returns>The list of audio files found in the given directory if successful, null if not.</returns>
        public static string[] GetFiles(string path, string namePattern, SearchOption searchOption)
        {
            // An empty pattern would search for ".wav" literally, so it is widened to "*".
            if (namePattern == "")
                namePattern = "*";

            // One Directory.GetFiles call per extension, concatenated in the order wav, aif, aiff,
            // mp3, ogg, flac; ".raw" is not searched. A missing or unreadable directory makes
            // Directory.GetFiles throw, and the exception reaches the caller.
            return Directory.GetFiles(path, namePattern + ".wav", searchOption).Concat(Directory.GetFiles(path, namePattern + ".aif", searchOption)).Concat(Directory.GetFiles(path, namePattern + ".aiff", searchOption)).Concat(Directory.GetFiles(path, namePattern + ".mp3", searchOption)).Concat(Directory.GetFiles(path, namePattern + ".ogg", searchOption)).Concat(Directory.GetFiles(path, namePattern + ".flac", searchOption)).ToArray();
        }

        /// <summary>
        /// Returns the extensions supported by Alto.
        /// </summary>
        /// <returns></returns>
        public static string[] GetSupportedAudioExtensions()
        {
            // A new array on each call, lower-case with leading dots, which HasAudioExtension and
            // GetWrongTypeFile compare against; ".raw" is not among them.
            return new string[] { ".wav", ".aif", ".aiff", ".mp3", ".ogg", ".flac" };
        }

        /// <summary>
        /// Returns the file types supported by Alto.
        /// </summary>
        /// <returns></returns>
        public static string[] GetSupportedFileTypes()
        {
            // Five names matching the strings AudioFormatToString returns for the same formats;
            // "RAW" is not among them.
            return new string[] { "WAVE", "AIFF", "MP3", "OGG", "FLAC" };
        }

        /// <summary>
        /// Converts a cylerel.Io.AudioFormat format to string.
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string AudioFormatToString(tsugi.Io.AudioFormat format)
        {
            // Every known format maps to an upper-case name, and any other value gives "UNKNOWN".
            switch (format)
            {
                case tsugi.Io.AudioFormat.Wave:
                    return "WAVE";
                case tsugi.Io.AudioFormat.Aiff:
                    return "AIFF";
                case tsugi.Io.AudioFormat.Flac:
                    return "FLAC";
                case tsugi.Io.AudioFormat.Mp3:
                    return "MP3";
                case tsugi.Io.AudioFormat.Ogg:
                    return "OGG";
                case tsugi.Io.AudioFormat.Raw:
                    return "RAW";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Checks if a given file path's extension is supported by Alto.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool HasAudioExtension(string path)
        {
            // Lower-cased, so ".FLAC" matches; a path with no extension gives an empty string,
            // which is not in the list and returns false.
            string extension = Path.GetExtension(path).ToLower();

            if (GetSupportedAudioExtensions().Contains(extension))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks file type conflicts for a given file (e.g. a file with .wav extension but is MP3), returning the re-classified file, if any exists.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetWrongTypeFile(string path)
        {
            // Used to find a sibling file that shares the base name but carries a different
            // supported extension.
            string[] supportedExtensions = GetSupportedAudioExtensions();

            // Not lower-cased here, so the comparison below is case-sensitive: for "a.WAV" the
            // ".wav" sibling is probed too.
            string extension = Path.GetExtension(path);

            // Returns the first sibling that exists, in list order; for "voice.wav" it probes
            // voice.aif, voice.aiff, voice.mp3, voice.ogg and voice.flac in turn.
            foreach (string supportedExtension in supportedExtensions)
            {
                if (extension != supportedExtension)
                {
                    string newFile = Path.ChangeExtension(path, supportedExtension);

                    if (File.Exists(newFile))
                    {
                        return newFile;
                    }
                }
            }

            // Null when no sibling with another supported extension exists.
            return null;
        }

        /// <summary>
        /// Appends a "cue " chunk and a "LIST"/"adtl" chunk describing regions to the end of an
        /// existing RIFF file, writing every integer little-endian, then patches the RIFF size at
        /// offset 4. The file must already exist because it is opened with FileMode.Open.
        /// Exceptions are not caught here, so they reach the caller, and the method returns true
        /// whenever it runs to the end.
        /// </summary>
        public static bool AddRegions(string fileName, List<Segment<object>> regions)
        {
            // open a separate FileStream for this one
            System.IO.FileStream fs = new FileStream(fileName, System.IO.FileMode.Open);
            // create an EndianBinaryWriter with an associated LittleEndianBitConverter for our writing convenience
            EndianBinaryWriter writer = new EndianBinaryWriter(new LittleEndianBitConverter(), fs);
            // seek to the end of the file
            writer.Seek(0, System.IO.SeekOrigin.End);
            // write 'cue'
            char[] cueStr = { 'c', 'u', 'e', ' ' };
            // Each cue point below takes 24 bytes (six 32-bit fields), so the chunk size is 4 for
            // the count plus 24 per region; three regions give 76.
            writer.Write(cueStr);
            // write chunk size
            writer.Write((uint)(4 + regions.Count * 24));
            // write num regions
            writer.Write((uint)regions.Count);
            // counter for the number of regions added
            uint regionCount = 0;

            // write 'data'
            char[] dataStr = { 'd', 'a', 't', 'a' };

            // loop through the regions
            foreach (Segment<object> region in regions)
            {
                // Cue point ID and play-order position both use the zero-based region index; the
                // ltxt and labl entries later reuse the same index to refer back to this cue
                // point.
                writer.Write((uint)regionCount);
                writer.Write((uint)regionCount);
                // write 'data'
                writer.Write(dataStr);
                // Chunk start and block start are written as 0, followed by the region's
                // StartOffset as the sample offset.
                writer.Write((uint)0);
                // write chunk size
                writer.Write((uint)0);
                // write the sample offset
                uint sampleOffset = region.StartOffset;
                writer.Write((uint)sampleOffset);
                regionCount++;
            }

            // The adtl list holds one ltxt entry per region for its length and one labl entry per
            // region for its name.
            char[] cuesListStr = { 'L', 'I', 'S', 'T' };
            char[] adtlStr = { 'a', 'd', 't', 'l' };
            writer.Write(cuesListStr);
            // The LIST size is unknown until all entries are written, so its position is
            // remembered and a 0 placeholder is written now, to be patched later.
            uint adtlChunkTotalLengthIndex = (uint)writer.BaseStream.Position;
            writer.Write((uint)0);
            writer.Write(adtlStr);

            // write 'ltxt'
            char[] LtxtStr = { 'l', 't', 'x', 't' };
            // write 'rgn '
            char[] RgnStr = { 'r', 'g', 'n', ' ' };

            // Reset so the ltxt IDs match the cue point IDs written above.
            regionCount = 0;
            foreach (Segment<object> region in regions)
            {
                writer.Write(LtxtStr);
                // 20 bytes per ltxt body: cue ID, sample length, the "rgn " purpose and four
                // 16-bit fields (country, language, dialect, code page) written as 0.
                writer.Write((uint)20);
                writer.Write((uint)regionCount++);
                // Length in samples from the two offsets; a region from 1000 to 4000 gets 3000.
                writer.Write((uint)(region.EndOffset - region.StartOffset));
                writer.Write(RgnStr);
                writer.Write((ushort)0);
                writer.Write((ushort)0);
                writer.Write((ushort)0);
                writer.Write((ushort)0);
            }

            char[] LablStr = { 'l', 'a', 'b', 'l' };
            // Reset again so the labl IDs line up with the same cue points.
            regionCount = 0;
            foreach (Segment<object> region in regions)
            {
                writer.Write(LablStr);
                // chunk size should be this new string length + 1 byte offset + 4 bytes for the id
                writer.Write((int)(region.Label.Length + 1 + 4));
                writer.Write((uint)regionCount++);
                writer.WriteZString(region.Label);
                // RIFF chunks are word-aligned, so an odd body (the label plus its terminator)
                // gets a pad byte that the chunk size does not count; "Hook" is 4 + 1 = 5 bytes
                // and is padded, "Intro" is 6 and is not.
                if ((region.Label.Length + 1) % 2 != 0)
                    writer.Write((byte)0);
            }

            // seek back and fill in the total lengths
            uint adtlChunkTotalLength = (uint)writer.BaseStream.Position - adtlChunkTotalLengthIndex - 4;
            // The LIST size counts everything after its own size field, which is why 4 is
            // subtracted from the distance to the remembered position.
            writer.Seek((int)adtlChunkTotalLengthIndex, System.IO.SeekOrigin.Begin);
            writer.Write((uint)adtlChunkTotalLength);

            // write the new file size
            writer.Seek(4, System.IO.SeekOrigin.Begin);
            // The RIFF size excludes the 8 bytes of the "RIFF" id and the size field itself, so it
            // is the total length minus 8.
            writer.Write((uint)(writer.BaseStream.Length - 8));
            // close the binary writer
            writer.Close();
            // close the fs
            fs.Close();
            // Only reached when every write succeeded.
            return true;
        }

        /// <summary>
        /// Joins the voice files in VoiceList into one mono buffer with Interval milliseconds of
        /// silence between them, returning the sample rate used and a map from frame index to start
        /// and end markers. Empty entries become one second of 440 Hz sine marked MissingStart and
        /// MissingEnd; files are marked SampleStart and SampleEnd. Each file's frames are copied as
        /// they are, with no rate conversion.
        /// </summary>
        public static float[] BuildInteractiveDialogue(PlaybackData interactiveDialogueData, out float sampleRate, out Dictionary<uint, Playback.OffsetType> offsets)
        {
            // Fallback when no reference path yields a readable header; otherwise the first
            // readable reference sets the rate.
            sampleRate = 22050f;
            foreach (string refFilePath in interactiveDialogueData.PlaybackReferencePathList)
            {
                if (refFilePath != "")
                {
                    AudioFile refAudioFile = GetAudioHeader(refFilePath);
                    if (refAudioFile != null)
                    {
                        sampleRate = refAudioFile.SampleRate;
                        break;
                    }
                }
            }

            uint totalFrames = 0;
            // First pass sizes the buffer from headers alone: one second of frames per empty entry
            // and the header frame count per file.
            foreach (string filePath in interactiveDialogueData.VoiceList)
            {
                if (filePath == string.Empty)
                {
                    totalFrames += (uint)sampleRate;
                }
                else
                {
                    AudioFile audioFile = GetAudioHeader(filePath);
                    // Every non-empty entry must be a readable audio file, since a null header
                    // throws here.
                    totalFrames += audioFile.Frames;
                }
            }
            // Interval is in milliseconds, so 500 ms at 22050 Hz gives 11025 frames of silence.
            uint silenceBetweenVoiceFrames = (uint)(interactiveDialogueData.Interval / 1000f * sampleRate);

            // Gaps go only between voices, so n voices add n - 1 gaps; three one-second voices at
            // 22050 Hz with 500 ms gaps total 66150 + 22050 = 88200 frames.
            totalFrames += ((((uint)interactiveDialogueData.VoiceList.Count - 1) * silenceBetweenVoiceFrames));
            float[] data = new float[totalFrames];

            // voiceCount is the running write position in frames and also the key for offsets; the
            // new array is zeroed, so skipping ahead leaves silence.
            uint voiceCount = 0;
            offsets = new Dictionary<uint, Playback.OffsetType>();
            foreach (string filePath in interactiveDialogueData.VoiceList)
            {
                if (filePath == string.Empty)
                {
                    // Start and end markers point at the first and last frame written for the
                    // entry.
                    offsets.Add(voiceCount, Playback.OffsetType.MissingStart);
                    for (uint i = 0; i < (uint)sampleRate; i++)
                    {
                        // One second of a 440 Hz sine at the chosen rate stands in for the empty
                        // entry, about 50 cycles at 22050 Hz.
                        data[voiceCount++] = (float)Math.Sin(2f * Math.PI * ((float)i) * 440f / sampleRate);
                    }
                    offsets.Add(voiceCount - 1, Playback.OffsetType.MissingEnd);
                }
                else
                {
                    bool wasCancelled = false;
                    // The copy loop below uses this read's frame count, which comes from the same
                    // header NumFrames used for sizing.
                    AudioFile audioFile = AudioUtils.GetAudioData(filePath, null, out wasCancelled);
                    float[] voiceData = audioFile.Data;
                    // Multi-channel files are mixed to one channel by Converter.MultiChannelToMono
                    // so the output stays mono.
                    if (audioFile.Channels != 1)
                    {
                        voiceData = Converter.MultiChannelToMono(audioFile.Data, (int)audioFile.Channels);
                    }

                    offsets.Add(voiceCount, Playback.OffsetType.SampleStart);
                    for (uint i = 0; i < audioFile.Frames; i++)
                    {
                        data[voiceCount++] = voiceData[i];
                    }
                    offsets.Add(voiceCount - 1, Playback.OffsetType.SampleEnd);
                }

                // Skips ahead after every entry; after the last one nothing more is written, so
                // its trailing gap is not part of the buffer.
                voiceCount += (uint)silenceBetweenVoiceFrames;
            }

            return data;
        }

        /// <summary>
        /// If an audio signal is shorter than the minimum playback duration, repeat it until the expected minimum amount of frames is reached to keep the sound pitch intact and avoid cracking sounds, if the signla is longer, only performm a memory copy.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sampleRate"></param>
        /// <param name="channels"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static float[] EnsureSignalDuration(float[] data, float sampleRate, uint channels, float duration)
        {
            // Frames is the sample count divided by channels, so a trailing partial frame is
            // dropped.
            uint frames = (uint)data.Length / channels;

            // Target length in frames, for example 0.5 s at 44100 Hz gives 22050.
            uint minPlaybackDurationInFrames = (uint)(duration * sampleRate);

            // Make sure to avoid malformed sounds (crackling effect) for sounds shorter than 1 sec for a buffer of 1024 frames
            float[] pendingData = null;
            // Shorter signals are looped from the start until the target length is filled.
            if (frames < minPlaybackDurationInFrames)
            {
                pendingData = new float[minPlaybackDurationInFrames * channels];
                uint count = 0;
                // For a stereo signal of 150 frames (300 samples), 1000 Hz and 0.5 s, this fills
                // 1000 samples and wraps the source index every 300.
                for (int i = 0; i < minPlaybackDurationInFrames * channels; i++)
                {
                    pendingData[i] = data[count++];
                    // count indexes interleaved samples, so wrapping at the array length restarts
                    // the whole signal and keeps channels aligned when the length is a whole
                    // number of frames.
                    if (count == data.LongLength)
                        count = 0;
                }
            }
            else
            {
                // Long enough signals are copied as is, without the dropped partial frame; the
                // input array is never returned.
                pendingData = new float[frames * channels];
                Array.Copy(data, 0, pendingData, 0, frames * channels);
            }

            return pendingData;
        }

        /// <summary>
        /// Writes a 440 Hz sine to path with the length, channel count, sample rate and bit depth
        /// of refAudioFile, putting the same value in every channel of a frame. The format follows
        /// path's extension through PutAudioData, whose result is returned; its cancellation flag
        /// and error type are dropped.
        /// </summary>
        public static bool WriteErrorSignal(string path, AudioFile refAudioFile)
        {
            float[] errorData = new float[refAudioFile.Data.Length];

            // Frames from the sample count, so every channel slot of each whole frame gets filled.
            uint frames = (uint)errorData.Length / refAudioFile.Channels;
            for (uint i = 0; i < frames; i++)
            {
                // One cycle lasts sampleRate / 440 frames, about 100.2 frames at 44100 Hz.
                float ch = (float)Math.Sin(2f * Math.PI * ((float)i) * 440f / refAudioFile.SampleRate);
                for (int j = 0; j < refAudioFile.Channels; j++)
                {
                    errorData[i * refAudioFile.Channels + j] = ch;
                }
            }

            bool wasCancelled = false;
            Type type;
            AudioFile errorAudioFile = new AudioFile();
            errorAudioFile.SampleRate = refAudioFile.SampleRate;
            errorAudioFile.Channels = refAudioFile.Channels;
            errorAudioFile.BitDepth = refAudioFile.BitDepth;
            errorAudioFile.Data = errorData;
            errorAudioFile.Frames = frames;
            return AudioUtils.PutAudioData(path, errorAudioFile, null, out wasCancelled, out type);
        }

        /// <summary>
        /// True only for the seven listed rates, 16000 through 96000; any other rate, such as 8000
        /// or 24000, returns false.
        /// </summary>
        public static bool CheckSampleRate(uint sampleRate)
        {
            switch (sampleRate)
            {
                case 16000:
                    return true;
                case 22050:
                    return true;
                case 32000:
                    return true;
                case 44100:
                    return true;
                case 48000:
                    return true;
                case 88200:
                    return true;
                case 96000:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Converts a display value to its corresponding linear value (useful to update the DSP).
        /// </summary>
        /// <param name="displayValue"></param>
        /// <param name="scale"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <returns></returns>
        public static float DisplayValueToLinearValue(float displayValue, NumberParameter.Scale scale, float lowerBound, float upperBound)
        {
            // Log and LogDB share LogToLinear. Exp scales fix the value reached halfway along the
            // curve, for example 100 for Exp100Center; Frequency and Duration scales place it
            // relative to the bounds, so 20..20000 gives 1019 for FrequencyWide and 5015 for
            // FrequencyNarrow, and 0..1200 gives 100 for either Duration scale. That midpoint must
            // lie strictly inside the bounds or GetExpBase throws, though values at or outside the
            // bounds return before that check.
            switch (scale)
            {
                case NumberParameter.Scale.Log:
                    return LogToLinear(displayValue, lowerBound, upperBound);
                case NumberParameter.Scale.LogDB:
                    return LogToLinear(displayValue, lowerBound, upperBound);
                case NumberParameter.Scale.Exp0Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 0);
                case NumberParameter.Scale.Exp01Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 0.1f);
                case NumberParameter.Scale.Exp05Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 0.5f);
                case NumberParameter.Scale.Exp1Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 1);
                case NumberParameter.Scale.Exp10Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 10);
                case NumberParameter.Scale.Exp100Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 100);
                case NumberParameter.Scale.Exp500Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 500);
                case NumberParameter.Scale.Exp1000Center:
                    return ExpToLinear(displayValue, lowerBound, upperBound, 1000);
                case NumberParameter.Scale.FrequencyWide:
                    return ExpToLinear(displayValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.05f + lowerBound);
                case NumberParameter.Scale.FrequencyNarrow:
                    return ExpToLinear(displayValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.25f + lowerBound);
                case NumberParameter.Scale.DurationWithInfinity:
                    return ExpToLinear(displayValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                case NumberParameter.Scale.Duration:
                    return ExpToLinear(displayValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                default:
                    // Scales not listed are treated as linear and passed through MathUtils.Clamp
                    // with the bounds.
                    return MathUtils.Clamp(displayValue, lowerBound, upperBound);
            }
        }

        /// <summary>
        /// Converts a linear value (e.g. a DSP one) to its corresponding display one (useful to update the UI).
        /// </summary>
        /// <param name="linearValue"></param>
        /// <param name="scale"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <returns></returns>
        public static float LinearValueToDisplayValue(float linearValue, NumberParameter.Scale scale, float lowerBound, float upperBound)
        {
            // Mirror of DisplayValueToLinearValue using the inverse mapping for each scale and the
            // same midpoints, so the two methods undo each other for values inside the bounds.
            switch (scale)
            {
                case NumberParameter.Scale.Log:
                    return LinearToLog(linearValue, lowerBound, upperBound);
                case NumberParameter.Scale.LogDB:
                    return LinearToLog(linearValue, lowerBound, upperBound);
                case NumberParameter.Scale.Exp0Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 0);
                case NumberParameter.Scale.Exp01Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 0.1f);
                case NumberParameter.Scale.Exp05Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 0.5f);
                case NumberParameter.Scale.Exp1Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 1);
                case NumberParameter.Scale.Exp10Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 10);
                case NumberParameter.Scale.Exp100Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 100);
                case NumberParameter.Scale.Exp500Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 500);
                case NumberParameter.Scale.Exp1000Center:
                    return LinearToExp(linearValue, lowerBound, upperBound, 1000);
                case NumberParameter.Scale.FrequencyWide:
                    return LinearToExp(linearValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.05f + lowerBound);
                case NumberParameter.Scale.FrequencyNarrow:
                    return LinearToExp(linearValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.25f + lowerBound);
                case NumberParameter.Scale.DurationWithInfinity:
                    return LinearToExp(linearValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                case NumberParameter.Scale.Duration:
                    return LinearToExp(linearValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                default:
                    return MathUtils.Clamp(linearValue, lowerBound, upperBound);
            }
        }

        /// <summary>
        /// Converts a "inner value" (e.g. a [0, 1] normalized value in the UI) to a display value (e.g. for user display of the value).
        /// </summary>
        /// <param name="innerValue"></param>
        /// <param name="scale"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <returns></returns>
        public static float InnerValueToDisplayValue(float innerValue, NumberParameter.Scale scale, float lowerBound, float upperBound)
        {
            // innerValue is a position in [0, 1]. Log and LogDB reach the same curve through
            // IndexToLog and IndexToLogDB, since IndexToLogDB rescales the index linearly before
            // applying LinearToLog.
            switch (scale)
            {
                case NumberParameter.Scale.Log:
                    return IndexToLog(innerValue, lowerBound, upperBound);
                case NumberParameter.Scale.LogDB:
                    return IndexToLogDB(innerValue, lowerBound, upperBound);
                case NumberParameter.Scale.Exp0Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 0);
                case NumberParameter.Scale.Exp01Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 0.1f);
                case NumberParameter.Scale.Exp05Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 0.5f);
                case NumberParameter.Scale.Exp1Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 1);
                case NumberParameter.Scale.Exp10Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 10);
                case NumberParameter.Scale.Exp100Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 100);
                case NumberParameter.Scale.Exp500Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 500);
                case NumberParameter.Scale.Exp1000Center:
                    return IndexToExp(innerValue, lowerBound, upperBound, 1000);
                case NumberParameter.Scale.FrequencyWide:
                    return IndexToExp(innerValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.05f + lowerBound);
                case NumberParameter.Scale.FrequencyNarrow:
                    return IndexToExp(innerValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.25f + lowerBound);
                case NumberParameter.Scale.DurationWithInfinity:
                    return IndexToExp(innerValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                case NumberParameter.Scale.Duration:
                    return IndexToExp(innerValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                default:
                    // Linear fallback with clamping at both ends, for example 0.25 over 0..200
                    // gives 50.
                    if (innerValue > 1)
                    {
                        return upperBound;
                    }
                    else if (innerValue < 0)
                    {
                        return lowerBound;
                    }
                    return innerValue * (upperBound - lowerBound) + lowerBound;
            }
        }

        /// <summary>
        /// Converts a "Display value" (e.g. some value for user displat) to it's corresponding "inner value" (e.g. a [0, 1] normalized value in the UI)
        /// </summary>
        /// <param name="displayValue"></param>
        /// <param name="scale"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <returns></returns>
        public static float DisplayValueToInnerValue(float displayValue, NumberParameter.Scale scale, float lowerBound, float upperBound)
        {
            // Inverse of InnerValueToDisplayValue, returning a position in [0, 1] for each scale
            // with the same midpoints.
            switch (scale)
            {
                case NumberParameter.Scale.Log:
                    return LogToIndex(displayValue, lowerBound, upperBound);
                case NumberParameter.Scale.LogDB:
                    return LogDBToIndex(displayValue, lowerBound, upperBound);
                case NumberParameter.Scale.Exp0Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 0);
                case NumberParameter.Scale.Exp01Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 0.1f);
                case NumberParameter.Scale.Exp05Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 0.5f);
                case NumberParameter.Scale.Exp1Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 1);
                case NumberParameter.Scale.Exp10Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 10);
                case NumberParameter.Scale.Exp100Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 100);
                case NumberParameter.Scale.Exp500Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 500);
                case NumberParameter.Scale.Exp1000Center:
                    return ExpToIndex(displayValue, lowerBound, upperBound, 1000);
                case NumberParameter.Scale.FrequencyWide:
                    return ExpToIndex(displayValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.05f + lowerBound);
                case NumberParameter.Scale.FrequencyNarrow:
                    return ExpToIndex(displayValue, lowerBound, upperBound, (upperBound - lowerBound) * 0.25f + lowerBound);
                case NumberParameter.Scale.DurationWithInfinity:
                    return ExpToIndex(displayValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                case NumberParameter.Scale.Duration:
                    return ExpToIndex(displayValue, lowerBound, upperBound, (upperBound - lowerBound) / 12 + lowerBound);
                default:
                    // Linear fallback with clamping, for example 50 over 0..200 gives 0.25.
                    if (displayValue > upperBound)
                    {
                        return 1;
                    }
                    else if (displayValue < lowerBound)
                    {
                        return 0;
                    }
                    return (displayValue - lowerBound) / (upperBound - lowerBound);
            }
        }

        /// <summary>
        /// Maps an index in [0, 1] onto the bounds along ln(i * R + 1) / ln(R + 1) * R +
        /// lowerBound, with R = upperBound - lowerBound, a curve that rises fast near the low end.
        /// For 0..100, index 0.5 gives ln 51 / ln 101 * 100, about 85.2. Indices outside (0, 1)
        /// return the bounds, and lowerBound above upperBound throws ArgumentException.
        /// </summary>
        public static double IndexToLog(double index, double lowerBound, double upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (index <= 0)
            {
                return lowerBound;
            }
            if (index >= 1)
            {
                return upperBound;
            }

            double aux = upperBound - lowerBound;

            return Math.Log(index * aux + 1) / Math.Log(aux + 1) * aux + lowerBound;
        }

        /// <summary>
        /// Single-precision version; the logs are taken in double and their ratio cast to float.
        /// </summary>
        public static float IndexToLog(float index, float lowerBound, float upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (index <= 0)
            {
                return lowerBound;
            }
            if (index >= 1)
            {
                return upperBound;
            }

            float aux = upperBound - lowerBound;

            return (float)(Math.Log(index * aux + 1) / Math.Log(aux + 1)) * aux + lowerBound;
        }

        /// <summary>
        /// Inverse of IndexToLog: (exp((v - L) / R * ln(R + 1)) - 1) / R, so 85.2 over 0..100
        /// returns about 0.5. Values at or outside the bounds return 0 or 1.
        /// </summary>
        public static double LogToIndex(double logValue, double lowerBound, double upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (logValue <= lowerBound)
            {
                return 0;
            }
            if (logValue >= upperBound)
            {
                return 1;
            }

            double aux = upperBound - lowerBound;

            return (Math.Exp((logValue - lowerBound) / aux * Math.Log(aux + 1)) - 1) / aux;
        }

        /// <summary>
        /// Single-precision version of LogToIndex with the same clamping and bound check.
        /// </summary>
        public static float LogToIndex(float logValue, float lowerBound, float upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (logValue <= lowerBound)
            {
                return 0;
            }
            if (logValue >= upperBound)
            {
                return 1;
            }

            float aux = upperBound - lowerBound;

            return ((float)Math.Exp((logValue - lowerBound) / aux * (float)Math.Log(aux + 1)) - 1) / aux;
        }

        /// <summary>
        /// Same curve as IndexToLog but fed a value in [L, U] instead of an index, that is
        /// IndexToLog((v - L) / R); 50 over 0..100 gives about 85.2. Values at or outside the
        /// bounds return the nearer bound.
        /// </summary>
        public static double LinearToLog(double linearValue, double lowerBound, double upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (linearValue <= lowerBound)
            {
                return lowerBound;
            }
            if (linearValue >= upperBound)
            {
                return upperBound;
            }

            double aux = upperBound - lowerBound;

            return Math.Log(linearValue - lowerBound + 1) / Math.Log(aux + 1) * aux + lowerBound;
        }

        /// <summary>
        /// Single-precision version of LinearToLog.
        /// </summary>
        public static float LinearToLog(float linearValue, float lowerBound, float upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (linearValue <= lowerBound)
            {
                return lowerBound;
            }
            if (linearValue >= upperBound)
            {
                return upperBound;
            }

            float aux = upperBound - lowerBound;

            return (float)Math.Log(linearValue - lowerBound + 1) / (float)Math.Log(aux + 1) * aux + lowerBound;
        }

        /// <summary>
        /// Inverse of LinearToLog: 85.2 over 0..100 gives back about 50, and values at or outside
        /// the bounds return the nearer bound.
        /// </summary>
        public static double LogToLinear(double logValue, double lowerBound, double upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (logValue <= lowerBound)
            {
                return lowerBound;
            }
            if (logValue >= upperBound)
            {
                return upperBound;
            }

            double aux = upperBound - lowerBound;

            return Math.Exp((logValue - lowerBound) / aux * Math.Log(aux + 1)) - 1 + lowerBound;
        }

        /// <summary>
        /// Single-precision version of LogToLinear.
        /// </summary>
        public static float LogToLinear(float logValue, float lowerBound, float upperBound)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }

            if (logValue <= lowerBound)
            {
                return lowerBound;
            }
            if (logValue >= upperBound)
            {
                return upperBound;
            }

            float aux = upperBound - lowerBound;

            return (float)Math.Exp((logValue - lowerBound) / aux * (float)Math.Log(aux + 1)) - 1 + lowerBound;
        }

        /// <summary>
        /// Decibels to linear gain, 10^(dB / 20); -6 dB gives about 0.501 and 0 dB gives 1. -96 dB
        /// and below count as silence and give exact 0.
        /// </summary>
        public static float DBToAmp(float dB)
        {
            if (dB <= -96)
            {
                return 0;
            }
            else
            {
                return (float)Math.Pow(10.0f, dB * 0.05f);
            }
        }

        /// <summary>
        /// Gain to decibels, 20 * log10(a); 0.5 gives about -6.02. Zero or negative gain returns
        /// -96, while positive gains below about 1.6e-5 return values under -96.
        /// </summary>
        public static float AmpToDB(float amplitude)
        {
            if (amplitude <= 0)
            {
                return -96;
            }
            else
            {
                return (float)(20.0 * Math.Log10(amplitude));
            }
        }

        /// <summary>
        /// Linear position of a dB value in the range, default -96..12 (a 108 dB span); -42 gives
        /// 54 / 108 = 0.5, and values outside the range return 0 or 1.
        /// </summary>
        public static float LinearDBToIndex(float dB, float lowerBound = -96, float upperBound = 12)
        {
            if (dB < lowerBound)
            {
                return 0;
            }
            else if (dB > upperBound)
            {
                return 1;
            }

            float auxBound = upperBound - lowerBound;

            return ((dB - lowerBound) / auxBound);
        }

        /// <summary>
        /// Takes the index linearly into the dB range, then bends it with LinearToLog over the same
        /// bounds. Index 0.5 on -96..12 gives -42 before bending and about -3.75 dB after.
        /// </summary>
        public static double IndexToLogDB(double index, double lowerBound = -96, double upperBound = 12)
        {
            return AudioUtils.LinearToLog((upperBound - lowerBound) * index + lowerBound, lowerBound, upperBound);
        }

        /// <summary>
        /// Single-precision version of IndexToLogDB.
        /// </summary>
        public static float IndexToLogDB(float index, float lowerBound = -96, float upperBound = 12)
        {
            return AudioUtils.LinearToLog((upperBound - lowerBound) * index + lowerBound, lowerBound, upperBound);
        }

        /// <summary>
        /// Inverse of IndexToLogDB: LogToLinear, then normalized over the range and passed through
        /// MathUtils.Clamp with 0 and 1; -3.75 dB on -96..12 gives about 0.5.
        /// </summary>
        public static double LogDBToIndex(double logDB, double lowerBound = -96, double upperBound = 12)
        {
            double linear = LogToLinear(logDB, lowerBound, upperBound);
            double auxBound = upperBound - lowerBound;
            return MathUtils.Clamp((linear - lowerBound) / auxBound, 0, 1);
        }

        /// <summary>
        /// Single-precision version of LogDBToIndex.
        /// </summary>
        public static float LogDBToIndex(float logDB, float lowerBound = -96, float upperBound = 12)
        {
            float linear = LogToLinear(logDB, lowerBound, upperBound);
            float auxBound = upperBound - lowerBound;
            return MathUtils.Clamp((linear - lowerBound) / auxBound, 0, 1);
        }

        /// <summary>
        /// Fader index to gain: index to dB through IndexToLogDB, then 10^(dB / 20); index 0.5 on
        /// the default range gives -3.75 dB and a gain of about 0.65. Anything at or below
        /// lowerBound gives exact 0, so the bottom of the range is silent.
        /// </summary>
        public static double LogDBScaleIndexToAmplitude(double index, double lowerBound = -96, double upperBound = 12)
        {
            double db = IndexToLogDB(index, lowerBound, upperBound);
            if (db <= lowerBound)
            {
                return 0;
            }

            return Math.Pow(10, db * 0.05);
        }

        /// <summary>
        /// Single-precision version of LogDBScaleIndexToAmplitude.
        /// </summary>
        public static float LogDBScaleIndexToAmplitude(float index, float lowerBound = -96, float upperBound = 12)
        {
            float db = IndexToLogDB(index, lowerBound, upperBound);
            if (db <= lowerBound)
            {
                return 0;
            }

            return (float)Math.Pow(10, db * 0.05);
        }

        /// <summary>
        /// Gain to fader index: non-positive gains become -96 dB, then LogDBToIndex applies. Gain 1
        /// is 0 dB, which on -96..12 maps to about 0.59.
        /// </summary>
        public static double AmplitudeToLogDBScaleIndex(double amplitude, double lowerBound = -96, double upperBound = 12)
        {
            return LogDBToIndex(amplitude > 0 ? 20 * Math.Log10(amplitude) : -96, lowerBound, upperBound);
        }

        /// <summary>
        /// Single-precision version of AmplitudeToLogDBScaleIndex.
        /// </summary>
        public static float AmplitudeToLogDBScaleIndex(float amplitude, float lowerBound = -96, float upperBound = 12)
        {
            return LogDBToIndex(amplitude > 0 ? (float)(20 * Math.Log10(amplitude)) : -96, lowerBound, upperBound);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Solves for a curve y = (base^x - 1) * scale + lowerBound that passes through lowerBound
        /// at x = 0, upperBound at x = 1 and midPoint at x = 0.5. With r = (midPoint - lowerBound)
        /// / (upperBound - lowerBound), base = (1 / r - 1)^2 and scale = range / (base - 1). Example:
        /// 20..20000 with midPoint 1000 gives r = 980 / 19980 ≈ 0.049, base ≈ 375.9, scale ≈ 53.3.
        /// The midPoint must lie strictly between the bounds, or an ArgumentException is thrown.
        /// </summary>
        private static void GetExpBase(double lowerBound, double upperBound, out double baseValue, out double scaleFactor, double midPoint = 1000)
        {
            // The checks run in this order, so reversed bounds report INVALID_BOUND_ERROR_MSG even
            // when the midpoint is also out of range.
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }
            else if (midPoint <= lowerBound)
            {
                throw new ArgumentException(INVALID_LOW_OR_MID_BOUND_ERROR_MSG);
            }
            else if (midPoint >= upperBound)
            {
                throw new ArgumentException(INVALID_HIGH_OR_MID_BOUND_ERROR_MSG);
            }

            double auxNom = midPoint - lowerBound;
            double auxDenom = upperBound - lowerBound;
            double midPointRatio = auxNom / auxDenom;
            // Taking the square of 1 / r - 1 makes base^0.5 equal to 1 / r - 1, so the curve
            // crosses midPoint at index 0.5.
            double aux = (1.0 / midPointRatio - 1) * (1.0 / midPointRatio - 1);
            baseValue = aux;
            // A midPoint exactly halfway gives r = 0.5 and base = 1, so base - 1 is zero there and
            // the callers use a straight line instead.
            scaleFactor = auxDenom / (aux - 1);
        }

        /// <summary>
        /// Single-precision version of the solver above, chosen by the float IndexToExp; the float
        /// ExpToIndex passes double outputs and so uses the double version.
        /// </summary>
        private static void GetExpBase(float lowerBound, float upperBound, out float baseValue, out float scaleFactor, float midPoint = 1000)
        {
            if (lowerBound > upperBound)
            {
                throw new ArgumentException(INVALID_BOUND_ERROR_MSG);
            }
            else if (midPoint <= lowerBound)
            {
                throw new ArgumentException(INVALID_LOW_OR_MID_BOUND_ERROR_MSG);
            }
            else if (midPoint >= upperBound)
            {
                throw new ArgumentException(INVALID_HIGH_OR_MID_BOUND_ERROR_MSG);
            }

            float auxNom = midPoint - lowerBound;
            float auxDenom = upperBound - lowerBound;
            float midPointRatio = auxNom / auxDenom;
            float aux = (1.0f / midPointRatio - 1) * (1.0f / midPointRatio - 1);
            baseValue = aux;
            scaleFactor = auxDenom / (aux - 1);
        }

        /// <summary>
        /// Index in [0, 1] to a value on the curve solved by GetExpBase; indices at or outside the
        /// ends return the bounds before any midpoint check. With the defaults, index 0.25 gives
        /// (375.9^0.25 - 1) * 53.3 + 20, about 201.
        /// </summary>
        public static double IndexToExp(double linearIndex, double lowerBound = 20, double upperBound = 20000, double midPoint = 1000)
        {
            if (linearIndex >= 1)
            {
                return upperBound;
            }
            else if (linearIndex <= 0)
            {
                return lowerBound;
            }

            double aux1, aux2;
            GetExpBase(lowerBound, upperBound, out aux1, out aux2, midPoint);
            if (aux1 == 1)
                return linearIndex * (upperBound - lowerBound) + lowerBound;

            // Example with the defaults: index 0.5 gives (375.9^0.5 - 1) * 53.3 + 20 ≈ 1000.
            return (Math.Pow(aux1, linearIndex) - 1) * aux2 + lowerBound;
        }

        /// <summary>
        /// Single-precision version; the power is taken in double and cast to float before scaling.
        /// </summary>
        public static float IndexToExp(float linearIndex, float lowerBound = 20, float upperBound = 20000, float midPoint = 1000)
        {
            if (linearIndex >= 1)
            {
                return upperBound;
            }
            else if (linearIndex <= 0)
            {
                return lowerBound;
            }

            float aux1, aux2;
            GetExpBase(lowerBound, upperBound, out aux1, out aux2, midPoint);
            if (aux1 == 1)
                return linearIndex * (upperBound - lowerBound) + lowerBound;

            return (float)(Math.Pow(aux1, linearIndex) - 1) * aux2 + lowerBound;
        }

        /// <summary>
        /// Inverse of IndexToExp: the log in base baseValue of (v - L) / scaleFactor + 1. With the
        /// defaults, 1000 gives ln 19.39 / ln 375.9, about 0.5, and 201 gives about 0.25. Values at
        /// or outside the bounds return 0 or 1 before GetExpBase runs.
        /// </summary>
        public static double ExpToIndex(double expValue, double lowerBound = 20, double upperBound = 20000, double midPoint = 1000)
        {
            if (expValue <= lowerBound)
            {
                return 0;
            }
            else if (expValue >= upperBound)
            {
                return 1;
            }

            double baseValue;
            double scaleFactor;
            GetExpBase(lowerBound, upperBound, out baseValue, out scaleFactor, midPoint);

            if (baseValue == 1)
                return (expValue - lowerBound) / (upperBound - lowerBound);

            return Math.Log((expValue - lowerBound) / scaleFactor + 1) / Math.Log(baseValue);
        }

        /// <summary>
        /// Its double locals select the double GetExpBase, with the float arguments widened, and
        /// the log result is cast back to float.
        /// </summary>
        public static float ExpToIndex(float expValue, float lowerBound = 20, float upperBound = 20000, float midPoint = 1000)
        {
            if (expValue <= lowerBound)
            {
                return 0;
            }
            else if (expValue >= upperBound)
            {
                return 1;
            }

            double baseValue;
            double scaleFactor;
            GetExpBase(lowerBound, upperBound, out baseValue, out scaleFactor, midPoint);

            if (baseValue == 1)
                return (expValue - lowerBound) / (upperBound - lowerBound);

            return (float)(Math.Log((expValue - lowerBound) / scaleFactor + 1) / Math.Log(baseValue));
        }

        /// <summary>
        /// Treats linearValue as a position in [L, U], normalizes it and bends it with IndexToExp;
        /// with the defaults, 5015 is index 0.25 and becomes about 201.
        /// </summary>
        public static double LinearToExp(double linearValue, double lowerBound = 20, double upperBound = 20000, double midPoint = 1000)
        {
            double auxDenominator = upperBound - lowerBound;
            return AudioUtils.IndexToExp((linearValue - lowerBound) / auxDenominator, lowerBound, upperBound, midPoint);
        }

        /// <summary>
        /// Single-precision version of LinearToExp.
        /// </summary>
        public static float LinearToExp(float linearValue, float lowerBound = 20, float upperBound = 20000, float midPoint = 1000)
        {
            float auxDenominator = upperBound - lowerBound;
            return AudioUtils.IndexToExp((linearValue - lowerBound) / auxDenominator, lowerBound, upperBound, midPoint);
        }

        /// <summary>
        /// Inverse of LinearToExp: ExpToIndex, then scaled back onto the bounds, so 201 returns
        /// about 5015.
        /// </summary>
        public static double ExpToLinear(double expValue, double lowerBound = 20, double upperBound = 20000, double midPoint = 1000)
        {
            double auxDenominator = upperBound - lowerBound;
            return AudioUtils.ExpToIndex(expValue, lowerBound, upperBound, midPoint) * auxDenominator + lowerBound;
        }

        /// <summary>
        /// Single-precision version of ExpToLinear.
        /// </summary>
        public static float ExpToLinear(float expValue, float lowerBound = 20, float upperBound = 20000, float midPoint = 1000)
        {
            float auxDenominator = upperBound - lowerBound;
            return AudioUtils.ExpToIndex(expValue, lowerBound, upperBound, midPoint) * auxDenominator + lowerBound;
        }

        #endregion
    }
}
