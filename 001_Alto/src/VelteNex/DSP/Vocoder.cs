using System;

namespace VelteNex.DSP
{
	public class Vocoder
	{
		private float m_synthLevel = 1.0f; ///< Volume of the sine wave
		private float m_modFilterPostGain = 1.0f; ///< Volume of wave after modulator filter
		private float m_lpFilterPostGain = 1.0f; ///< Volume of wave after envelope filter
		private float m_heterodynePostGain = 1.0f; ///< Volume of wave after mixing with carrier
		private float m_carrierFilterPostGain = 10.0f; ///< Volume of wave after filtering carrier
		private float m_highpassPostGain = 1.0f; ///< Volume of wave after highpass filtering

		private uint m_numBands;
		private float m_noiseLevel;
		private float m_extCarrierLevel;
		private float m_synthDetune;
		private float m_resonance;
		private float[] m_bandLevels;
		private float[] m_centerFreq;

		private LFO m_osc; ///< Internal oscillator (supplies carrier wave)
		private Noise m_noise; ///< Generates broad spectrum noise to use as carrier
		private Highpass m_highpass; ///< Passthrough for consonants
		private Bandpass[] m_modBandpass1; ///< First modulator filter
		private Bandpass[] m_modBandpass2; ///< Second modulator filter
		private Lowpass[] m_lpFilter; ///< Envelope smoother filter
		private Bandpass[] m_carrierBandpass1; ///< First carrier filter
		private Bandpass[] m_carrierBandpass2; ///< Second carrier filter

		private UInt32 m_index;

		/// <summary>
		/// Tuning of the internal oscillator, in cents (1200 / octave)
		/// </summary>
		public float SynthDetune
		{
			get
			{
				return m_synthDetune;
			}
			set
			{
				m_synthDetune = value;
				m_osc.Pitch = 110.0f * (float)Math.Pow(2.0, m_synthDetune / 1200.0f);
			}
		}

		/// <summary>
		/// m_synthLevel Volume of the sine wave
		/// </summary>
		public float SynthLevel
		{
			get
			{
				return m_synthLevel;
			}
			set
			{
				m_synthLevel = value;
			}
		}

		/// <summary>
		/// Volume of the internally generated noise carrier.
		/// </summary>
		public float NoiseLevel
		{
			get
			{
				return m_noiseLevel;
			}
			set
			{
				m_noiseLevel = value;
			}
		}

		/// <summary>
		/// Volume of the external carrier wave.
		/// </summary>
		public float ExtCarrierLevel
		{
			get
			{
				return m_extCarrierLevel;
			}
			set
			{
				m_extCarrierLevel = value;
			}
		}

		/// <summary>
		/// Peakiness of the filters (Q value).
		/// </summary>
		public float Resonance
		{
			get
			{
				return (m_resonance - 20.0f) / 30.0f;
			}
			set
			{
				m_resonance = value;
				m_resonance = 20.0f + m_resonance * 30.0f;
			}
		}

		/// <summary>
		/// Level of each filter bank.
		/// </summary>
		public float[] BandLevels
		{
			get
			{
				return m_bandLevels;
			}
			set
			{
				m_bandLevels = value;
			}
		}

		public Vocoder(Single startFreq, Single endFreq, uint numBands, Single resonance)
		{
			// Spacing is computed in cents and split evenly, so bands are geometric; 100 to 6400
			// Hz over 6 bands gives 1200 cents each, i.e. one octave per band.
			Single semitoneDif = (Single)(1200.0 * Math.Log(endFreq / startFreq) / Math.Log(2.0));
			semitoneDif /= (float)numBands;
			Single multiplier = (Single)Math.Pow(2.0, semitoneDif / 1200.0);
			m_centerFreq = new float[numBands];
			Single startCenterFreq = startFreq;
			// The first band sits at startFreq; endFreq itself is never reached, the last band
			// being one step below it.
			for (ulong i = 0; i < numBands; i++)
			{
				m_centerFreq[i] = startCenterFreq;
				startCenterFreq *= multiplier;
			}

			m_numBands = numBands;
			m_noise = new Noise();
			m_osc = new LFO();
			m_osc.Pol = LFO.Polarity.Both;
			// m_synthDetune is still zero here, so the oscillator starts at 110 Hz.
			m_osc.Pitch = 110.0f * (float)Math.Pow(2.0, m_synthDetune / 1200.0f);
			m_osc.Waveform = LFO.Shape.SawDown;
			m_osc.Phase = 0.0f;
			m_osc.FadeIn = 0.0f;
			m_osc.Amplitude = 1.0f;
			m_osc.Delay = 0.0f;
			m_osc.Retrigger();
			m_highpass = new Highpass(8000);
			m_modBandpass1 = new Bandpass[m_numBands];
			m_modBandpass2 = new Bandpass[m_numBands];
			m_lpFilter = new Lowpass[m_numBands];
			m_carrierBandpass1 = new Bandpass[m_numBands];
			m_carrierBandpass2 = new Bandpass[m_numBands];
			// Maps a resonance setting of 0 to 1 onto Q values of 20 to 50; the Resonance setter
			// uses the same mapping.
			m_resonance = 20.0f + resonance * 30.0f;

			for (UInt32 i = 0; i < m_numBands; i++)
			{
				m_modBandpass1[i] = new Bandpass(m_centerFreq[i], m_resonance);
				m_modBandpass2[i] = new Bandpass(m_centerFreq[i], m_resonance);
				m_lpFilter[i] = new Lowpass(5);
				m_carrierBandpass1[i] = new Bandpass(m_centerFreq[i], m_resonance);
				m_carrierBandpass2[i] = new Bandpass(m_centerFreq[i], m_resonance);
			}
			m_modFilterPostGain = 6.0f;
			m_heterodynePostGain = 2.0f;
			m_lpFilterPostGain = 1.0f;
			m_carrierFilterPostGain = 10.0f;
			m_highpassPostGain = 1.0f;
			m_bandLevels = new float[m_numBands];
			for (ulong i = 0; i < m_numBands; i++)
			{
				m_bandLevels[i] = 1.0f;
			}

			m_index = 0;
		}

		public void Reset()
		{
			m_osc.Retrigger();
			m_highpass.Reset();
			foreach (Bandpass filter in this.m_modBandpass1)
			{
				filter.Reset();
			}
			foreach (Bandpass filter in this.m_modBandpass2)
			{
				filter.Reset();
			}
			foreach (Lowpass filter in this.m_lpFilter)
			{
				filter.Reset();
			}
			foreach (Bandpass filter in this.m_carrierBandpass1)
			{
				filter.Reset();
			}
			foreach (Bandpass filter in this.m_carrierBandpass2)
			{
				filter.Reset();
			}
		}

		public Single Tick(Single input, Single extCarrier, Single synthDetune)
		{
			Single output = 0.0f;
			// The per-call detune overrides the pitch set through SynthDetune on every sample.
			m_osc.Pitch = 110.0f * (float)Math.Pow(2.0, synthDetune / 1200.0f);
			Single signalSynth = m_osc.Tick() * 40.0f * m_synthLevel;
			Single signalNoise = 100.0f * m_noise.Tick() * m_noiseLevel;
			// Q is pushed to all filters on every sample, so changes to Resonance take effect on
			// the next Tick.
			SetFilterQ();
			for (UInt32 i = 0; i < m_numBands; i++)
			{
				Single envelopeSample = m_modFilterPostGain * m_modBandpass2[i].Tick(m_modBandpass1[i].Tick(input));
				// Each band is multiplied by a sine at its own center frequency, derived from the
				// sample counter m_index.
				Single heterodyneSample = SineOsc.FastSin((float)((m_centerFreq[i] * 2.0 * Math.PI * m_index / (double)VelteNex.SampleRate) % (2.0 * Math.PI)));
				// Rectified so the lowpass that follows yields a positive envelope.
				Single gainedSample = Math.Abs(m_heterodynePostGain * heterodyneSample * envelopeSample);

				Single lpBandSample = Math.Abs(m_lpFilterPostGain * m_lpFilter[i].Tick(gainedSample));

				Single bigCarrier = extCarrier * 100.0f * m_extCarrierLevel;

				// The carrier is divided by the band count so the summed bands keep a similar
				// level however many there are.
				Single carrierSample = (1.0f / m_numBands) * (signalSynth + signalNoise + bigCarrier);
				Single synthSample = m_carrierFilterPostGain * m_carrierBandpass2[i].Tick(m_carrierBandpass1[i].Tick(carrierSample));

				output += synthSample * lpBandSample * m_bandLevels[i];
			}
			// The 8000 Hz highpassed voice is added unprocessed so high consonant sounds stay
			// audible.
			output += m_highpassPostGain * m_highpass.Tick(input);
			// m_index is never reset, not even by Reset; the phase derived from it is computed in
			// double precision and wrapped to one period.
			m_index++;
			return output;
		}

		private void SetFilterQ()
		{
			foreach (Bandpass filter in this.m_modBandpass1)
			{
				filter.SetResonance(m_resonance);
			}
			foreach (Bandpass filter in this.m_modBandpass2)
			{
				filter.SetResonance(m_resonance);
			}
			foreach (Bandpass filter in this.m_carrierBandpass1)
			{
				filter.SetResonance(m_resonance);
			}
			foreach (Bandpass filter in this.m_carrierBandpass2)
			{
				filter.SetResonance(m_resonance);
			}
		}
	}
}
