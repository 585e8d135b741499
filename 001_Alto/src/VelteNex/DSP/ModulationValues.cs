using System;
using Alto;
using VelteNex.Data;

namespace VelteNex.DSP
{
    /// <summary>
    /// Per-block values of one parameter: either a fixed Carrier, or a control-rate Modulator curve
    /// (one value per K_RATE samples, 0..1) mapped into the window Offset..Offset+Range of the
    /// parameter's inner scale and back to display units. Tick advances one sample.
    /// </summary>
    public class ModulationValues
    {
        public float[] Modulator;
        public float Carrier;
        public float Offset;
        public float Range;
        public NumberParameter.Scale Scale;
        public float LowerBound;
        public float UpperBound;

        private uint m_position;

        public bool HasModulator { get { return Modulator != null; } }

        public float Tick()
        {
            if (Modulator == null)
            {
                return Carrier;
            }
            // Control values are spread over K_RATE samples and joined linearly; past the end the
            // last value is held.
            double pos = m_position++ / VelteNex.K_RATE;
            int i0 = (int)pos;
            float m;
            if (i0 + 1 < Modulator.Length)
            {
                float frac = (float)(pos - i0);
                m = Modulator[i0] + (Modulator[i0 + 1] - Modulator[i0]) * frac;
            }
            else
            {
                m = Modulator[Modulator.Length - 1];
            }
            float inner = Offset + MathUtils.Clamp(m, 0, 1) * Range;
            return AudioUtils.InnerValueToDisplayValue(MathUtils.Clamp(inner, 0, 1), Scale, LowerBound, UpperBound);
        }

        public float Tick(Func<float, float> convert)
        {
            return convert(Tick());
        }

        public bool EqualsTo(ModulationValues other)
        {
            if (other == null)
            {
                return false;
            }
            if (Modulator == null || other.Modulator == null)
            {
                return Modulator == other.Modulator && Carrier == other.Carrier;
            }
            if (Offset != other.Offset || Range != other.Range || Scale != other.Scale
                || LowerBound != other.LowerBound || UpperBound != other.UpperBound
                || Modulator.Length != other.Modulator.Length)
            {
                return false;
            }
            for (int i = 0; i < Modulator.Length; i++)
            {
                if (Modulator[i] != other.Modulator[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the tuning curve (cents, centsPerOctave per doubling) as per-sample playback
        /// speeds until they have walked through inputLength samples of input.
        /// </summary>
        public OutputLengthData CalcuateOutputLengthFromTuning(uint inputLength, float centsPerOctave)
        {
            var speeds = new System.Collections.Generic.List<float>();
            var sum = new MathUtils.KahanSumDouble();
            float maxSpeed = 0;
            while (sum.Sum < (double)inputLength - 1)
            {
                float speed = (float)Math.Pow(2.0, Tick() / centsPerOctave);
                speeds.Add(speed);
                sum.Add(speed);
                maxSpeed = Math.Max(maxSpeed, speed);
            }
            return new OutputLengthData(speeds.ToArray(), Math.Max(maxSpeed, 1.0f));
        }

        public class OutputLengthData
        {
            private readonly float[] m_speeds;

            public OutputLengthData(float[] speeds, float maxSpeed)
            {
                m_speeds = speeds;
                MaxSpeed = maxSpeed;
            }

            public uint OutputLength { get { return (uint)m_speeds.Length; } }
            public float MaxSpeed { get; private set; }

            public float GetPlayBackSpeed(uint index)
            {
                return m_speeds[Math.Min(index, m_speeds.Length - 1)];
            }
        }
    }
}
