using System;

namespace talmeTro
{
    /// <summary>
    /// Reports the fraction done (0 to 1); returning true asks the analysis to stop.
    /// </summary>
    public delegate bool ProgressCallback(float progress);

    /// <summary>
    /// Offline curves of a whole signal: one value per hop, frame i centred on sample i * hop.
    /// </summary>
    public static class FeatureExtraction
    {
        private enum Kind
        {
            Amplitude,
            Noisiness,
            Pitch,
        }

        /// <summary>
        /// RMS amplitude of each frame; frames under the noise floor give 0.
        /// </summary>
        public static unsafe float[] GetAmplitudeCurve(float[] audio, uint sampleRate, AmplitudeAnalysisSetting setting, ProgressCallback progress, float[] output)
        {
            var s = setting.m_impl;
            var follower = (cylerelFeatureExtraction.EnvelopeFollower*)Module1.@new(16uL);
            Module1.EnvelopeFollowerConstruct(follower, s->winSize, s->hopSize);
            try
            {
                Module1.EnvelopeFollowerSetNoiseFloor(follower, s->noiseFloor);
                return Analyse(Kind.Amplitude, follower, audio, s->winSize, s->hopSize, progress, output);
            }
            finally
            {
                Module1.EnvelopeFollowerDestruct(follower);
                Module1.delete(follower, 16);
            }
        }

        /// <summary>
        /// Spectral flatness of each frame, 0 for a pure tone up to about 0.5 for white noise,
        /// scaled by the sensitivity and kept within 0 to 1; frames under the noise floor give 0.
        /// </summary>
        public static unsafe float[] GetNoisinessCurve(float[] audio, uint sampleRate, NoisinessAnalysisSetting setting, ProgressCallback progress, float[] output)
        {
            var s = setting.m_impl;
            var noisiness = (cylerelFeatureExtraction.Noisiness*)Module1.@new(16uL);
            Module1.NoisinessConstruct(noisiness, s->winSize, s->hopSize);
            try
            {
                Module1.NoisinessSetSensitivity(noisiness, s->sensitivity);
                (*(cylerelFeatureExtraction.Noisiness.Impl**)noisiness)->frame.noiseFloor = s->noiseFloor;
                return Analyse(Kind.Noisiness, noisiness, audio, s->winSize, s->hopSize, progress, output);
            }
            finally
            {
                Module1.NoisinessDestruct(noisiness);
                Module1.delete(noisiness, 16);
            }
        }

        /// <summary>
        /// Fundamental frequency in Hz of each frame within the setting's range, 0 where no pitch is
        /// found or the frame is under the noise floor.
        /// </summary>
        public static unsafe float[] GetPitchCurve(float[] audio, uint sampleRate, PitchAnalysisSetting setting, ProgressCallback progress, float[] output)
        {
            var s = setting.m_impl;
            var follower = (cylerelFeatureExtraction.PitchFollower*)Module1.@new(16uL);
            Module1.PitchFollowerConstruct(follower, s->winSize, s->hopSize, s->minFreq, s->maxFreq, sampleRate, s->sensitivity, s->noiseFloor);
            try
            {
                return Analyse(Kind.Pitch, follower, audio, s->winSize, s->hopSize, progress, output);
            }
            finally
            {
                Module1.PitchFollowerDestruct(follower);
                Module1.delete(follower, 16);
            }
        }

        /// <summary>
        /// Runs the analyser over every frame. The curve is written into output when it has the
        /// right length, else into a new array; a stop request leaves the remaining values at 0.
        /// </summary>
        private static unsafe float[] Analyse(Kind kind, void* analyser, float[] audio, uint winSize, uint hopSize, ProgressCallback progress, float[] output)
        {
            hopSize = Math.Max(hopSize, 1u);
            int count = audio.Length == 0 ? 0 : (int)((audio.Length + hopSize - 1) / hopSize);
            float[] curve = (output != null && output.Length == count) ? output : new float[count];
            double* frame = (double*)Module1.@new((ulong)winSize * 8);
            try
            {
                int step = Math.Max(count / 100, 1);
                for (int i = 0; i < count; i++)
                {
                    long start = ((long)i * hopSize) - (winSize / 2);
                    for (long j = 0; j < winSize; j++)
                    {
                        long n = start + j;
                        frame[j] = (n >= 0 && n < audio.Length) ? audio[n] : 0.0;
                    }
                    switch (kind)
                    {
                        case Kind.Amplitude:
                            var envelope = *(cylerelFeatureExtraction.EnvelopeFollower.Impl**)analyser;
                            Module1.EnvelopeFollowerProcess(envelope, frame);
                            curve[i] = (float)envelope->amplitude;
                            break;
                        case Kind.Noisiness:
                            var noisiness = *(cylerelFeatureExtraction.Noisiness.Impl**)analyser;
                            Module1.NoisinessProcess(noisiness, frame);
                            curve[i] = (float)noisiness->noisiness;
                            break;
                        default:
                            var pitch = *(cylerelFeatureExtraction.PitchFollower.Impl**)analyser;
                            Module1.PitchFollowerProcess(pitch, frame);
                            curve[i] = (float)pitch->pitch;
                            break;
                    }
                    if (progress != null && (i % step) == 0 && progress((float)i / count))
                    {
                        return curve;
                    }
                }
                if (progress != null)
                {
                    progress(1.0f);
                }
                return curve;
            }
            finally
            {
                Module1.delete(frame, (ulong)winSize * 8);
            }
        }
    }
}
