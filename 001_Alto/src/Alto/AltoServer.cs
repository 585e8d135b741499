using System;
using System.Collections.Generic;
using AltoPlugIns;
using Alto.DSP;

namespace Alto
{
    /// <summary>
    /// The host side of the plug-in API: project files, audio reading and writing, and loudness
    /// measurement and correction. Initialize fills Commands for a tool plug-in to call.
    /// </summary>
    public class AltoServer
    {
        public AltoServerCommands Commands = new AltoServerCommands();

        public void Initialize()
        {
            Commands.GetSampleData = GetSampleData;
            Commands.WriteSampleData = WriteSampleData;
            Commands.GetReferenceLanguage = () => Globals.Project.SourceProject.ReferenceLanguage;
            Commands.GetLanguages = () => new List<string>(Globals.Project.SourceProject.Languages);
            Commands.GetReferenceFiles = GetReferenceFiles;
            Commands.GetLocalizedFile = GetLocalizedFile;
            Commands.CalculateLKFS = CalculateLKFS;
            Commands.CorrectLKFS = CorrectLKFS;
        }

        public List<string> GetReferenceFiles()
        {
            return Globals.Project.SourceProject.GetReferencePaths();
        }

        public string GetLocalizedFile(string referencePath, string language)
        {
            return Globals.Project.SourceProject.GetLocalizedPath(referencePath, language);
        }

        /// <summary>
        /// Returns the interleaved samples, or null when the file cannot be read.
        /// </summary>
        public float[] GetSampleData(string path, out UInt16 bitDepth, out float sampleRate, out UInt16 channels)
        {
            bool wasCancelled;
            AudioFile audio = AudioUtils.GetAudioData(path, null, out wasCancelled);
            bitDepth = 0;
            sampleRate = 0;
            channels = 0;
            if (audio == null)
                return null;

            bitDepth = audio.BitDepth.ToNumberOfBits();
            sampleRate = audio.SampleRate;
            channels = (UInt16)audio.Channels;
            return audio.Data;
        }

        public bool WriteSampleData(string path, float[] data, UInt16 bitDepth, float sampleRate, UInt16 channels)
        {
            AudioFile audio = new AudioFile();
            audio.BitDepth = BitDepthTypeExtensions.NumberOfBitsToBitDepth(bitDepth);
            audio.SampleRate = (uint)sampleRate;
            audio.Channels = channels;
            audio.Data = data;
            audio.Frames = (uint)data.Length / channels;

            bool wasCancelled;
            Type errorType;
            return AudioUtils.PutAudioData(path, audio, null, out wasCancelled, out errorType);
        }

        /// <summary>
        /// Integrated loudness in LUFS; float.MaxValue when the data is shorter than one 400 ms
        /// block.
        /// </summary>
        public float CalculateLKFS(float[] data, float sampleRate, uint channels, ChannelMapping channelMapping, out float[] momentaryLoudness)
        {
            EbuR128 r128 = new EbuR128(channels, sampleRate, channelMapping);
            float[] work = new float[data.Length];
            return r128.CalculateLufs(data, work, 0, (uint)data.Length / channels, out momentaryLoudness);
        }

        /// <summary>
        /// Applies the gain that brings the data to targetLKFS, limited to the brick-wall value.
        /// Data that cannot be measured, or an unmeasured target, is left unchanged.
        /// </summary>
        public void CorrectLKFS(ref float[] data, float samplerate, uint channels, float targetLKFS, out bool clipping)
        {
            clipping = false;
            float[] momentaryLoudness;
            float lkfs = CalculateLKFS(data, samplerate, channels, ChannelMapping.ITU, out momentaryLoudness);
            if (lkfs == float.MaxValue || targetLKFS == float.MaxValue || float.IsInfinity(lkfs) || float.IsInfinity(targetLKFS))
                return;

            float gain = Converter.DBToLinear(targetLKFS - lkfs);
            for (int i = 0; i < data.Length; i++)
            {
                float sample = data[i] * gain;
                if (Math.Abs(sample) > Globals.BrickWallValue)
                {
                    sample = Math.Sign(sample) * Globals.BrickWallValue;
                    clipping = true;
                }
                data[i] = sample;
            }
        }
    }
}
