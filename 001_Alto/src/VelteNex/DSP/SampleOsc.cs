namespace VelteNex.DSP
{
	/// <summary>
	/// Samples waveforms of different frequency. The sampler will switch accordingly given current frequency.
	/// </summary>
	public class SampleOsc
	{
		private double m_phaseInc;
		private int m_numWaveTables;
		private WaveTable[] m_waveTables;

		private bool doLinearInterp = true;

		private int numWaveTableSlots = 32;

		/// <summary>
		/// Sets the frequency of the oscillator.
		/// Frequency is specified in fraction form:
		/// m_phaseInc = (target freq / sample rate)
		/// </summary>
		/// <param name="inc">Frequency increment fraction</param>
		public void SetFrequency(double inc)
		{
			m_phaseInc = inc;
		}

		private double m_phasor = 1.0;

		public SampleOsc()
		{
			m_phasor = 0.0;
			m_phaseInc = 0.0;
			m_numWaveTables = 0;
			m_waveTables = new WaveTable[numWaveTableSlots];

			for (int i = 0; i<numWaveTableSlots; i++)
			{
				m_waveTables[i] = new WaveTable();
				m_waveTables[i].TopFreq = 0.0f;
				m_waveTables[i].TableLen = 0;
				m_waveTables[i].Table = null;
			}
		}

		/// <summary>
		/// Creates a deep copy of the SampleOsc.
		/// </summary>
		/// <returns>SampleOsc clone.</returns>
		public SampleOsc Clone()
		{
			SampleOsc clone = new SampleOsc();
			clone.doLinearInterp = this.doLinearInterp;
			clone.m_numWaveTables = this.m_numWaveTables;
			clone.m_phaseInc = this.m_phaseInc;
			clone.m_phasor = this.m_phasor;
			clone.m_waveTables = new WaveTable[m_waveTables.Length];
			clone.numWaveTableSlots = this.numWaveTableSlots;

			// Copies every slot, including empty ones, whose TableLen of zero gives an empty
			// array.
			for (int i = 0; i < this.numWaveTableSlots; i++)
			{
				clone.m_waveTables[i] = new WaveTable();
				clone.m_waveTables[i].TopFreq = this.m_waveTables[i].TopFreq;
				clone.m_waveTables[i].TableLen = this.m_waveTables[i].TableLen;
				clone.m_waveTables[i].Table = new float[this.m_waveTables[i].TableLen];
				for (int j = 0; j < this.m_waveTables[i].TableLen; j++)
				{
					clone.m_waveTables[i].Table[j] = this.m_waveTables[i].Table[j];
				}
			}

			return clone;
		}

		/// <summary>
		/// Adds a wavetable of the given length, between frequencies of f1 and f2
		/// (when frequency is in the interval, this wavetable will be used).
		/// </summary>
		/// <param name="len">Length of table.</param>
		/// <param name="waveTableIn"></param>
		/// <param name="topFreq">Frequency below which this wavetable will be used by the oscillator.</param>
		/// <returns>0 if successful, numWaveTables if table is full.</returns>
		public int AddWaveTable(int len, float[] waveTableIn, double topFreq)
		{
			// Once all 32 slots are taken further tables are dropped and the current count is
			// returned instead of 0.
			if (m_numWaveTables < numWaveTableSlots)
			{
				m_waveTables[m_numWaveTables].TableLen = len;
				m_waveTables[m_numWaveTables].TopFreq = topFreq;
				m_waveTables[m_numWaveTables].Table = new float[len];
				for (long i = 0; i < len; i++)
				{
					m_waveTables[m_numWaveTables].Table[i] = waveTableIn[i];
				}

				m_numWaveTables++;

				return 0;
			}

			return m_numWaveTables;
		}

		/// <summary>
		/// Read out the output sample.
		/// </summary>
		/// <returns>The sample that was read.</returns>
		public float GetOutput()
		{
			int i = 0;
			// Picks the first table whose TopFreq is above the phase increment, falling back to
			// the last added table; tables must be added in rising TopFreq order for this to pick
			// the right one.
			while ((m_phaseInc >= m_waveTables[i].TopFreq) && (i < m_numWaveTables - 1))
			{
				i++;
			}
			WaveTable table = m_waveTables[i];

			// The phasor only ever rises and is held at 1 by UpdatePhase, so the waveform plays
			// once and then stays silent.
			if (m_phasor >= 1.0)
			{
				return 0.0f;
			}

			if (!doLinearInterp)
			{
				return table.Table[(int)(m_phasor * table.TableLen)];
			}

			// Linear interpolation
			double phase = m_phasor * table.TableLen;
			int index = (int)phase;
			double alpha = phase - index;

			float x1 = table.Table[index];
			// The second interpolation point wraps to the table start, so the last sample blends
			// into the first.
			if (++index >= table.TableLen)
			{
				index = 0;
			}

			float x2 = table.Table[index];
			return (float)(x1 + (x2 - x1) * alpha);
		}

		/// <summary>
		/// Advances the phase of the output sample.
		/// </summary>
		public void UpdatePhase()
		{
			if (m_phasor < 1)
			{
				m_phasor += m_phaseInc;
			}
			else
			{
				m_phasor = 1;
			}
		}

		public class WaveTable
		{
			double m_topFreq;
			int m_waveTableLen;
			float[] m_waveTable;

			/// <summary>
			/// Gets or sets the top frequency.
			/// </summary>
			/// <value>
			/// The top frequency.
			/// </value>
			public double TopFreq
			{
				get
				{
					return m_topFreq;
				}
				set
				{
					m_topFreq = value;
				}
			}

			/// <summary>
			/// Gets or sets the length of the wavetable.
			/// </summary>
			/// <value>
			/// The length of the table.
			/// </value>
			public int TableLen
			{
				get
				{
					return m_waveTableLen;
				}
				set
				{
					m_waveTableLen = value;
				}
			}

			/// <summary>
			/// Gets or sets the table itself.
			/// </summary>
			/// <value>
			/// The table.
			/// </value>
			public float[] Table
			{
				get
				{
					return m_waveTable;
				}
				set
				{
					m_waveTable = value;
				}
			}

		}
	}
}
