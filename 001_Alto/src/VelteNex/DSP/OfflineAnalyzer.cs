using System;
using talmeTro;

namespace VelteNex.DSP
{
    /// <summary>
    /// Whole-buffer analyses for the Droid, one value per analysis hop, made with talmeTro's
    /// feature extraction.
    /// </summary>
    public static class OfflineAnalyzer
    {
        /// <summary>
        /// Pitch curve in Hz made continuous: unvoiced frames (0) take the previous voiced pitch,
        /// or the first one at the start, and the curve is median-smoothed over three frames.
        /// </summary>
        public static float[] GetPostProcessedPitch(float[] input, PitchAnalysisSetting setting)
        {
            float[] pitch = FeatureExtraction.GetPitchCurve(input, setting.SampleRate, setting, null, null);
            if (pitch == null)
            {
                return new float[0];
            }
            pitch = (float[])pitch.Clone();

            int last = -1;
            for (int i = 0; i < pitch.Length; i++)
            {
                if (pitch[i] > 0.0f)
                {
                    for (int j = last + 1; j < i; j++)
                    {
                        pitch[j] = last < 0 ? pitch[i] : pitch[last];
                    }
                    last = i;
                }
            }
            for (int j = last + 1; last >= 0 && j < pitch.Length; j++)
            {
                pitch[j] = pitch[last];
            }

            float[] smoothed = (float[])pitch.Clone();
            for (int i = 1; i + 1 < pitch.Length; i++)
            {
                float a = pitch[i - 1], b = pitch[i], c = pitch[i + 1];
                smoothed[i] = Math.Max(Math.Min(a, b), Math.Min(Math.Max(a, b), c));
            }
            return smoothed;
        }

        /// <summary>
        /// Amplitude curve of the input at the engine sample rate.
        /// </summary>
        public static float[] FollowAmplitude(float[] input, AmplitudeAnalysisSetting setting)
        {
            float[] amplitude = FeatureExtraction.GetAmplitudeCurve(input, (uint)VelteNex.SampleRate, setting, null, null);
            return amplitude ?? new float[0];
        }
    }
}
