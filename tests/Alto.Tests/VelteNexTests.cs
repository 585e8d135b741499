/*
 * Tests the VelteNex voice engine on synthetic signals that are generated in memory. Each
 * processing test places configured rack instances into the engine's static Racks list from index
 * 1 upward and runs one batch pass. It then judges the result with a few measures: RMS level,
 * zero-crossing rate for pitch, and first-difference energy for brightness. The preset tests save
 * the rack list, clear it and load it back, comparing rack names and parameter values.
 */
using System;
using System.IO;
using System.Linq;
using VelteNex.Data;
using Xunit;

namespace Alto.Tests
{
    /// <summary>
    /// The engine keeps its rack list in static members, so these tests run one at a time.
    /// </summary>
    [Collection("VelteNex")]
    public class VelteNexTests
    {
        /// <summary>
        /// Used both as the engine's static SampleRate and as the time base for every generated
        /// signal and measurement.
        /// </summary>
        private const int Rate = 44100;

        /// <summary>
        /// The peak is 0.5 for both shapes; the saw maps each cycle's fractional phase to -0.5 to
        /// 0.5. For example, phase 0.25 gives 0.5 × (0.5 − 1) = −0.25. The default 1.5 s gives
        /// 66150 samples.
        /// </summary>
        internal static float[] Tone(float frequency, float seconds = 1.5f, bool saw = false)
        {
            float[] data = new float[(int)(Rate * seconds)];
            for (int i = 0; i < data.Length; i++)
            {
                double phase = frequency * i / (double)Rate;
                data[i] = saw ? (float)(0.5 * (2 * (phase - Math.Floor(phase)) - 1)) : (float)(0.5 * Math.Sin(2 * Math.PI * phase));
            }
            return data;
        }

        internal static double Rms(float[] data)
        {
            // Sums in double; an empty array gives 0/0, so the result is NaN.
            return Math.Sqrt(data.Sum(x => (double)x * x) / data.Length);
        }

        /// <summary>Zero crossings a second in the middle of the signal: twice the pitch of a sine.</summary>
        internal static double CrossingRate(float[] data)
        {
            // Only the middle half is counted, which leaves out start and end transients. A 150 Hz
            // sine gives about 300 crossings a second.
            int from = data.Length / 4, to = 3 * data.Length / 4, crossings = 0;
            for (int i = from + 1; i < to; i++)
            {
                if ((data[i - 1] < 0) != (data[i] < 0)) crossings++;
            }
            return crossings / ((to - from) / (double)Rate);
        }

        private static float[] Run(float[] input, params RackInstance[] racks)
        {
            global::VelteNex.VelteNex engine = new global::VelteNex.VelteNex();
            // SampleRate is static and is set before InitializeProcessing reads the rack list.
            global::VelteNex.VelteNex.SampleRate = Rate;
            for (int i = 0; i < racks.Length; i++)
            {
                // Inserting from index 1 leaves entry 0 at the head of the list, so the test racks
                // follow it in argument order.
                global::VelteNex.VelteNex.Racks.Insert(1 + i, racks[i]);
            }
            Assert.True(engine.InitializeProcessing(global::VelteNex.VelteNex.ProcessingMode.Batch));
            float[] output = engine.Processing(input);
            engine.TerminateProcessing();
            return output;
        }

        /// <summary>
        /// The arguments alternate a parameter name and the value to assign to it, so ("Cutoff",
        /// 500f) sets Cutoff to 500.
        /// </summary>
        private static RackInstance With<T>(params object[] parameters) where T : Rack, new()
        {
            RackInstance rack = RackInstance.CreateInstance<T>();
            for (int i = 0; i < parameters.Length; i += 2)
            {
                rack.Rack.Parameters[(string)parameters[i]].Value = parameters[i + 1];
            }
            return rack;
        }

        [Fact]
        public void AnEmptyRackPassesTheVoiceThrough()
        {
            float[] input = Tone(150, saw: true);
            float[] output = Run(input);
            Assert.Equal(input.Length, output.Length);
            Assert.InRange(Rms(output), Rms(input) * 0.95, Rms(input) * 1.05);
        }

        /// <summary>How much of the signal's energy sits in its fast changes (its high frequencies).</summary>
        internal static double Brightness(float[] data)
        {
            // The first difference scales each sine component by about 2·sin(πf/Rate), so high
            // frequencies weigh more; a 150 Hz sine gives about 0.021.
            float[] slope = new float[data.Length - 1];
            for (int i = 1; i < data.Length; i++) slope[i - 1] = data[i] - data[i - 1];
            return Rms(slope) / Rms(data);
        }

        [Fact]
        public void ALowpassFilterDarkensTheVoice()
        {
            float[] input = Tone(150, saw: true);
            // The cutoff of 500 Hz lies above the 150 Hz fundamental but below most of the saw's
            // harmonics, so the brightness ratio must fall by at least half.
            float[] output = Run(input, With<Filter>("Type", (short)0, "Cutoff", 500f));
            Assert.True(Brightness(output) < Brightness(input) / 2);
        }

        /// <summary>Noise limited to 200 Hz - 4 kHz comes out at the level of that band, not 52 dB under it.</summary>
        [Fact]
        public void BandLimitedNoiseKeepsTheLevelOfItsBand()
        {
            global::VelteNex.DSP.BandLimitedNoise noise = new global::VelteNex.DSP.BandLimitedNoise(200f, 4000f, Rate);
            // One second of noise, one Tick per sample.
            float[] output = Enumerable.Range(0, Rate).Select(i => noise.Tick()).ToArray();
            Assert.True(Rms(output) > 0.1, "RMS " + Rms(output));
        }

        [Fact]
        public void ACompressorLowersALoudVoice()
        {
            float[] input = Tone(150, saw: true);
            // The saw's RMS is 0.5/√3 ≈ 0.289, about −10.8 dBFS, so it sits roughly 19 dB over the
            // −30 dB threshold.
            float[] output = Run(input, With<Compressor>("Threshold", -30f, "Ratio", 10f));
            Assert.True(Rms(output) < Rms(input) / 2);
        }

        /// <summary>A slider on an exponential scale shows the scale's centre at its middle.</summary>
        [Fact]
        public void AnExponentialSliderShowsItsCentreAtTheMiddle()
        {
            // The geometric mean of 20 and 20000 is about 632, so the value 1000 at the middle
            // comes from the scale itself rather than from the bounds; the second line checks the
            // inverse mapping.
            Assert.InRange(AudioUtils.InnerValueToDisplayValue(0.5f, NumberParameter.Scale.Exp1000Center, 20, 20000), 999f, 1001f);
            Assert.InRange(AudioUtils.DisplayValueToInnerValue(1000f, NumberParameter.Scale.Exp1000Center, 20, 20000), 0.499f, 0.501f);
        }

        [Fact]
        public void APitchShifterRaisesThePitchByItsCents()
        {
            // A plain sine is used so that each cycle gives exactly two zero crossings.
            float[] output = Run(Tone(150), With<PitchShifter>("Pitch Shift", 700f));
            // 700 cents above 150 Hz is 225 Hz: 450 crossings a second
            Assert.InRange(CrossingRate(output), 430, 470);
        }

        [Fact]
        public void TheOutputLimiterHoldsASwellingVoiceToTheEnd()
        {
            // a 1 kHz tone swelling from silence to twice full scale, loudest at its very end
            float[] input = new float[8800];
            for (int i = 0; i < input.Length; i++)
            {
                // The amplitude rises linearly as 2i/N, reaching 2.0 at the last of 8800 samples
                // (about 0.2 s). No racks are added, so any limiting is done by the engine's own
                // output path.
                input[i] = (float)(2.0 * i / input.Length * Math.Sin(2 * Math.PI * 1000 * i / Rate));
            }
            float[] output = Run(input);
            Assert.Equal(input.Length, output.Length);
            Assert.InRange(output.Max(x => Math.Abs(x)), 0.9f, 1.001f);
        }

        [Fact]
        public void AReverbAddsATail()
        {
            // The tail is everything past the input's length; it must be longer than zero and not
            // silent.
            float[] input = Tone(150, 0.5f);
            float[] output = Run(input, With<Reverb>());
            Assert.True(output.Length > input.Length);
            Assert.True(Rms(output.Skip(input.Length).ToArray()) > 0.001);
        }

        [Fact]
        public void ADroidFollowsTheVoiceAndChangesIt()
        {
            float[] input = Tone(150, saw: true);
            float[] output = Run(input, With<Droid>());
            Assert.Equal(input.Length, output.Length);
            Assert.True(Rms(output) > 0.01);
            // A level check alone would pass if the input were copied through, so at least one
            // sample must also differ by more than 0.05.
            Assert.True(input.Zip(output, (a, b) => Math.Abs(a - b)).Max() > 0.05);
        }

        [Fact]
        public void ARackOfSeveralEffectsProcessesAVoiceFile()
        {
            float[] input = Tone(150, saw: true);
            // Filter is set only by Cutoff, and the other racks keep their defaults.
            float[] output = Run(input, With<Filter>("Cutoff", 2000f), With<Compressor>(), With<PitchShifter>("Pitch Shift", -300f), With<Reverb>(), With<Droid>());
            Assert.NotNull(output);
            Assert.True(output.Length >= input.Length);
            Assert.True(Rms(output) > 0.01);
        }

        [Fact]
        public void ASavedPresetLoadsBackEqual()
        {
            string folder = TestFiles.NewFolder();
            string path = Path.Combine(folder, "preset.xml");
            global::VelteNex.VelteNex engine = new global::VelteNex.VelteNex();
            global::VelteNex.VelteNex.Racks.Insert(1, With<Filter>("Cutoff", 750f));
            global::VelteNex.VelteNex.Racks.Insert(2, With<Gain>("Gain", -6f));
            Assert.True(engine.SavePreset(path, null));
            // Names are taken after the inserts, so the comparison also covers entry 0.
            string[] saved = global::VelteNex.VelteNex.Racks.Select(r => r.Name).ToArray();

            engine = new global::VelteNex.VelteNex();
            // Clearing leaves an empty list, so every entry seen afterwards has to come from the
            // loaded preset.
            global::VelteNex.VelteNex.Racks.Clear();
            Assert.True(engine.LoadPreset(path, null));

            Assert.Equal(saved, global::VelteNex.VelteNex.Racks.Select(r => r.Name).ToArray());
            // Convert.ToSingle is used because Value is held as an object.
            Assert.Equal(750f, Convert.ToSingle(global::VelteNex.VelteNex.Racks[1].Rack.Parameters["Cutoff"].Value));
            Assert.Equal(-6f, Convert.ToSingle(global::VelteNex.VelteNex.Racks[2].Rack.Parameters["Gain"].Value));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ASpectralDelayKeepsTheEchoesAfterASilentEnd()
        {
            // 0.1 s of tone, then 0.2 s of silence: the 500 ms echo falls after the input's end
            float[] input = Tone(150, 0.3f);
            // Samples from Rate/10 (4410) onward are zeroed, which leaves 0.1 s of tone.
            for (int i = Rate / 10; i < input.Length; i++) input[i] = 0;
            float[] output = Run(input, With<SpectralDelay>());
            // Rate/5 is 8820 samples, so the output must run more than 0.2 s past the input.
            Assert.True(output.Length > input.Length + Rate / 5);
            Assert.True(Rms(output.Skip(input.Length).ToArray()) > 0.001);
        }

        [Fact]
        public void APresetWithAnEmptyNumberListSavesAndLoadsBack()
        {
            string folder = TestFiles.NewFolder();
            string path = Path.Combine(folder, "preset.xml");
            global::VelteNex.VelteNex engine = new global::VelteNex.VelteNex();
            // Only Band Levels is given an empty list; Band Delays keeps its default.
            global::VelteNex.VelteNex.Racks.Insert(1, With<SpectralDelay>("Band Levels", new System.Collections.Generic.List<float>()));
            Assert.True(engine.SavePreset(path, null));

            engine = new global::VelteNex.VelteNex();
            global::VelteNex.VelteNex.Racks.Clear();
            Assert.True(engine.LoadPreset(path, null));

            Assert.Empty(((NumberListParameter)global::VelteNex.VelteNex.Racks[1].Rack.Parameters["Band Levels"]).List);
            // Loading the empty list must leave the neighbouring list parameter untouched.
            Assert.NotEmpty(((NumberListParameter)global::VelteNex.VelteNex.Racks[1].Rack.Parameters["Band Delays"]).List);
            Directory.Delete(folder, true);
        }
    }
}
