/*
 * Tests the amplitude, pitch and noisiness curves on made-up signals: a sine built at a fixed
 * 44100 Hz rate is fed to a FeatureExtraction call with default settings, and one sample of the
 * returned curve is checked. The last test passes a stop callback and checks that the curve's
 * final value is left at zero.
 */
using System;
using System.Linq;
using talmeTro;
using Xunit;

namespace Alto.Tests
{
    public class FeatureExtractionTests
    {
        private const uint Rate = 44100;

        private static float[] Sine(float seconds, float frequency, float level)
        {
            float[] data = new float[(int)(seconds * Rate)];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = level * (float)Math.Sin(2 * Math.PI * frequency * i / Rate);
            }
            return data;
        }

        [Fact]
        public void AmplitudeCurveFollowsTheEnvelope()
        {
            float[] audio = Sine(1, 440, 0.8f).Concat(Sine(1, 440, 0.1f)).ToArray();
            float[] curve = FeatureExtraction.GetAmplitudeCurve(audio, Rate, new AmplitudeAnalysisSetting(), null, null);

            // The RMS of a sine is its peak divided by the square root of two, so 0.8 gives about
            // 0.566 and 0.1 about 0.071. The quarter points fall well inside each one-second half.
            Assert.InRange(curve[curve.Length / 4], 0.53, 0.60);      // RMS of 0.8
            Assert.InRange(curve[3 * curve.Length / 4], 0.066, 0.075); // RMS of 0.1
        }

        [Fact]
        public void PitchCurveFindsA220HzTone()
        {
            float[] curve = FeatureExtraction.GetPitchCurve(Sine(1, 220, 0.5f), Rate, new PitchAnalysisSetting(), null, null);

            Assert.InRange(curve[curve.Length / 2], 219, 221);
        }

        [Fact]
        public void NoisinessIsHigherForNoiseThanForATone()
        {
            Random random = new Random(1);
            // The fixed seed gives the same noise, and so the same average, on every run.
            float[] noise = Enumerable.Range(0, (int)Rate).Select(i => (float)(random.NextDouble() - 0.5)).ToArray();

            float noisy = FeatureExtraction.GetNoisinessCurve(noise, Rate, new NoisinessAnalysisSetting(), null, null).Average();
            float tonal = FeatureExtraction.GetNoisinessCurve(Sine(1, 220, 0.5f), Rate, new NoisinessAnalysisSetting(), null, null).Average();

            Assert.True(noisy > 0.3f, "noise: " + noisy);
            Assert.True(tonal < 0.05f, "tone: " + tonal);
        }

        [Fact]
        public void AStopRequestEndsTheAnalysisEarly()
        {
            int calls = 0;
            // The first call returns false and every later call returns true.
            float[] curve = FeatureExtraction.GetAmplitudeCurve(Sine(2, 440, 0.5f), Rate, new AmplitudeAnalysisSetting(), p => ++calls > 1, null);

            Assert.Equal(0f, curve[curve.Length - 1]);
        }
    }
}
