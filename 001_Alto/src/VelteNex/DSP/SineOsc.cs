using System;
using Alto;

namespace VelteNex.DSP
{
	/// <summary>
	/// <para>
	/// This is an Oscillator that produces samples of a sine wave at a given frequency.
	/// It does this by computing a sample (rather than interpolating) at each unit of the sine wave.
	/// This means there is some higher calculation cost than an interpolating oscillator.
	/// </para>
	/// <para>
	/// It computes a sine wave sample at tick of the oscillator.
	/// It does this by:
	/// 1. Computing y = sin(x)
	/// </para>
	/// </summary>
	public class SineOsc
	{
		/// <summary>
		/// The center frequency of the sine wave for which the tick will produce frequency in Hz.
		/// <para>This also affects the sound of phase offset.</para>
		/// </summary>
		public float Frequency
		{
			get
			{
				// Converts radians per sample back to Hz: an increment of pi/2 at 48000 Hz gives
				// 12000 Hz.
				return m_phaseInc * (float)VelteNex.SampleRate / 2 / (float)Math.PI;
			}
			set
			{
				// Folds the phase reached so far into the offset before the increment changes, so
				// the waveform continues without a phase jump.
				m_offset.Add(m_index * m_phaseInc);
				m_phaseInc = value / (float)VelteNex.SampleRate * 2.0f * (float)Math.PI;
				this.m_index = 0;
			}
		}

		/// <summary>
		/// Sets the frequency of the oscillator. This will not change the current phase of the waveform.
		/// </summary>
		/// <param name="freq"></param>
		public void SetFreq(float freq)
		{
			m_offset.Add(m_index * m_phaseInc);
			m_phaseInc = freq / (float)VelteNex.SampleRate * 2.0f * (float)Math.PI;
			this.m_index = 0;
		}

		/// <summary>
		/// Sets the phase by offset (in contrast, Phase sets by absolute value)
		/// </summary>
		/// <param name="phase_offset"></param>
		public void SetPhase(float phase_offset)
		{
			m_offset.Sum = phase_offset;
			if (m_offset.Sum > 0.5)
			{
				// Phases above 0.5 cycle are wrapped to the negative side: 0.75 becomes -0.25,
				// keeping the offset within [-0.5, 0.5] cycles before conversion to radians.
				m_offset.Minus((int)(m_offset.Sum + 0.5f));
			}
			if (m_offset.Sum < -0.5)
			{
				// Phases below -0.5 cycle are brought back by adding whole cycles.
				m_offset.Add((int)(-m_offset.Sum) + 1);
			}
			m_offset.Sum *= 2.0f * (float)Math.PI;
		}

		/// <summary> 
		/// Gets or sets the raw phase offset in radians, without any conversion.
		/// </summary>
		public float Phase
		{
			get
			{
				return m_offset.Sum;
			}
			set
			{
				m_offset.Sum = value;
			}
		}

		/// <summary>
		/// Kahan sums limit the rounding drift of adding many small float increments.
		/// </summary>
		MathUtils.KahanSum m_current_radian = new MathUtils.KahanSum();
		MathUtils.KahanSum m_offset = new MathUtils.KahanSum();

		private UInt32 m_index = 0;
		private Single m_phaseInc;
		private static readonly Single m_pisq = 9.869605f;
		private static readonly Single[] coeffs = {-0.101321183642337771443f,
0.0066208798493935224375f, -0.00017350505039014693699f,
2.5222918868780080673e-06f, -2.3317787282787521991e-08f};

		/// <summary>
		/// Initializes a new instance of the <see cref="SineOsc"/> class.
		/// </summary>
		public SineOsc()
		{
			m_phaseInc = 0f;
			m_offset.Reset();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SineOsc"/> class.
		/// </summary>
		/// <param name="freq">The freq.</param>
		public SineOsc(Single freq)
		{
			this.m_phaseInc = freq / (float)VelteNex.SampleRate * 2.0f * (float)Math.PI;
			m_offset.Sum = 0f;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SineOsc" /> class with a specified phase offset.
		/// </summary>
		/// <param name="freq">The frequency.</param>
		/// <param name="phase_offset">A phase displacement from 0 to 1.0.</param>
		public SineOsc(Single freq, Single phase_offset)
		{
			this.m_phaseInc = freq / (float)VelteNex.SampleRate * 2.0f * (float)Math.PI;
			SetPhase(phase_offset);
		}

		/// <summary>
		/// Resets current position to the beginning of the waveform. This is useful for restarting a sweep over a waveform.
		/// </summary>
		public void Reset()
		{
			this.m_index = 0;
			m_offset.Reset();
		}

		/// <summary>
		/// Produces the next sample of the sine waveform.
		/// </summary>
		/// <returns></returns>
		public Single Tick()
		{
			// With zero frequency the raw phase offset is returned instead of a sine value.
			if (this.m_phaseInc == 0f)
				return m_offset.Sum;

			m_current_radian.Set(m_offset.Sum);
			// Phase is the stored offset plus index times increment rather than a running sum, so
			// error does not build up per sample.
			m_current_radian.Add((float)m_index++ * this.m_phaseInc);

			// When the phase passes pi it is wrapped by 2 pi into the offset and the index
			// restarts at 1, keeping the argument in [-pi, pi] where the polynomial is accurate.
			if (m_current_radian.Sum > Math.PI)
			{
				this.m_index = 1;
				m_offset.Set(m_current_radian.Sum);
				m_offset.Minus(2.0f * (float)Math.PI);
				return ULPSine(m_offset.Sum);
			}
			else if (m_current_radian.Sum < -Math.PI)
			{
				this.m_index = 1;
				m_offset.Set(m_current_radian.Sum);
				m_offset.Add(2.0f * (float)Math.PI);
				return ULPSine(m_offset.Sum);
			}
			else
			{
				return ULPSine(m_current_radian.Sum);
			}
		}

		public static Single FastSin(Single x)
		{
			if (x < -Math.PI)
			{
				// Shifts by whole multiples of 2 pi to bring x into the range the polynomial
				// covers.
				return ULPSine(x + (float)Math.Floor((-x + Math.PI) / (2.0f * Math.PI)) * 2.0f * (float)Math.PI);
			}
			else if (x > Math.PI)
			{
				return ULPSine(x - (float)Math.Floor((x + Math.PI) / (2.0f * Math.PI)) * 2.0f * (float)Math.PI);
			}
			else
			{
				return ULPSine(x);
			}
		}

		private static float ULPSine(Single x)
		{
			float x2 = x * x;
			// The factor (x^2 - pi^2) makes the result exactly zero at plus and minus pi, with the
			// odd polynomial shaping the rest of the curve.
			return (x2 - m_pisq) * (((((coeffs[4] * x2 + coeffs[3]) * x2 + coeffs[2]) * x2 + coeffs[1]) * x2 + coeffs[0]) * x);
		}
	}
}
