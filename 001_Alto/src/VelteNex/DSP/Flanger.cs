/*
 * Produces a flanged signal from a circular delay buffer that several LFO-modulated taps read.
 * Each sample is highpassed, mixed with the previous wet output as negative feedback and written
 * at m_writeIndex. Each voice then reads at its own modulated delay with linear interpolation, and
 * the summed taps become the new wet output. The buffer size and base delay are computed from
 * DelayTime and VelteNex.SampleRate in the constructor and in Reset, so a new DelayTime takes
 * effect only after Reset.
 */
using System;

namespace VelteNex.DSP
{
	public class Flanger
	{		
		public enum FlangerShape
		{
			Sine = 0,
			Triangle = 1
		};

		public float DelayTime
		{
			get{return m_delayTime;}
			set{
				m_delayTime = value;
			}
		}
		
		public float PreDelay
		{
			get{return m_preDelay;}
			set
			{
				m_preDelay = value;
			}
		}
		
		public FlangerShape LFOShape
		{
			get{return m_lfoShape;}
			set{m_lfoShape = value;}
		}
		
		public float LFORate
		{
			get{return m_lfoRate;}
			set{
				m_lfoRate = value;
			}
		}
		
		public float LFOAmount
		{
			get{return m_lfoAmount;}
			set{
				m_lfoAmount = value;
			}
		}
		
		public float WetDryMix
		{
			get{return m_wetDryMix;}
			set{m_wetDryMix = value;}
		}
		
		public float Feedback
		{
			get{return m_feedback;}
			set{m_feedback = value;}
		}
		
		/// <summary>
		/// Growing past the LFO array adds LFOs set up as in the constructor; shrinking only lowers
		/// the count and keeps the extra LFOs for later growth.
		/// </summary>
		public uint Voices
		{
			get{return m_voices;}
			set{
				if(value > m_lfo.Length)
				{
					LFO[] lfo = new LFO[value];
					Array.Copy(m_lfo, lfo, m_lfo.Length);
					for(uint i = (uint)m_lfo.Length; i < value; i++)
					{
						lfo[i] = new LFO();
						lfo[i].Amplitude = 1.0f;
						lfo[i].Pitch = m_lfoRate * (1 + 0.05f * (float)m_random.NextDouble());
						lfo[i].Phase = 360.0f/(i+1);
						lfo[i].Pol = LFO.Polarity.Both;
						lfo[i].Waveform = (m_lfoShape == FlangerShape.Sine) ? LFO.Shape.Sine : LFO.Shape.Triangle;
						lfo[i].Retrigger();
					}
					m_lfo = lfo;
				}
				m_voices = value;
			}
		}

		#region Private fields

		private FlangerShape m_lfoShape;
		
		// Parameters ...
		private float m_hiCutoff = 500;
		private float m_lfoRate = 1.0f;
		private float m_lfoAmount = 50;
		private float m_preDelay = 10.0f * 0.001f;
		private float m_delayTime = 1.0f;
		private uint m_voices = 4;
		/// <summary>
		/// Feedback and WetDryMix are percentages; Tick divides them by 100.
		/// </summary>
		private float m_feedback = 30.0f;
		private float m_wetDryMix = 50.0f;
		
		// Configuration ...
		private uint m_delayInSamples;
		private float[] m_buffer;
		private uint m_writeIndex;
		private LFO[] m_lfo;
		private float m_lastOutput;
		private Highpass m_highpass;
		private System.Random m_random; 
		
		#endregion
		
		public Flanger(
      		float hiCutoff,
      		uint voices,
      		float delayTime,
      		FlangerShape lfoShape,
      		float lfoRate,
      		float lfoAmount,
      		float feedback,
      		float wetDryMix)
		{	
			m_delayTime = delayTime;
		    m_delayInSamples = (uint)(delayTime * VelteNex.SampleRate);
		    // The buffer is twice the base delay; for example, DelayTime 0.01 s at 44100 Hz gives
		    // 441 samples and an 882-sample buffer. The product must be at least one sample, or
		    // the buffer is empty.
		    uint bufferSize = (uint)(m_delayInSamples * 2.0f);
  			m_buffer = new float[bufferSize];
  			m_voices = voices;
		    m_writeIndex = 0;
		    m_lastOutput = 0;
		    m_hiCutoff = hiCutoff;
		    m_wetDryMix = wetDryMix;
		    m_feedback = feedback;
		    m_lfoAmount = lfoAmount;
		    m_lfoShape = lfoShape;
		    m_lfoRate = lfoRate;
		    
		    m_lfo = new LFO[m_voices];
		    // A fixed seed, so every instance draws the same sequence of pitch offsets.
		    m_random = new System.Random(4699);
		    for(uint i = 0; i < m_voices; i++)
		    {
		      m_lfo[i] = new LFO();
		      m_lfo[i].Amplitude = 1.0f;
		      // Each voice runs up to 5% faster than lfoRate; phase 360/(i+1) gives 360, 180, 120
		      // and 90 degrees for four voices.
		      m_lfo[i].Pitch = lfoRate * (1 + 0.05f * (float)m_random.NextDouble());
		      m_lfo[i].Phase = 360.0f/(i+1);
		      m_lfo[i].Pol = LFO.Polarity.Both;
		      
		      if(m_lfoShape == FlangerShape.Sine)
		      {
		    	m_lfo[i].Waveform = LFO.Shape.Sine;
		      }
		      else
		      {
		    	m_lfo[i].Waveform = LFO.Shape.Triangle;
		      }
		      
		      m_lfo[i].Retrigger();
		    }
		    
		    m_highpass = new Highpass(m_hiCutoff);
		}
		
		public void Reset()
		{
			m_delayInSamples = (uint)(m_delayTime * VelteNex.SampleRate);
		    
			uint bufferSize = (uint)(m_delayInSamples * 2.0f);
			
			// The buffer is reallocated only when its size changes; otherwise it is zeroed in
			// place.
			if(bufferSize != m_buffer.Length)
			{
				m_buffer = new float[bufferSize];
			}
			else
			{
				for(int i = 0; i < m_buffer.Length; i++)
				{
					m_buffer[i] = 0;
				}
			}
			
		    m_writeIndex = 0;
		    m_lastOutput = 0;
		    
		    for(uint i = 0; i < m_voices; i++)
		    {
		    	m_lfo[i].Retrigger();
		    }
		    
		    m_highpass.Reset();
		}
		
		public float Tick(float input)
		{		
			input = m_highpass.Tick(input);
			// Subtracts the scaled last wet output and then divides by 1 + feedback; for example,
			// feedback 30, input 1 and last output 0.5 write 0.85 / 1.3 ≈ 0.654.
			m_buffer[m_writeIndex] = input - m_lastOutput * m_feedback / 100.0f;
		    m_buffer[m_writeIndex] = m_buffer[m_writeIndex] / (1 + m_feedback / 100.0f);
		    
		    float averageDelayLine = 0;
		    
		    for(uint i = 0; i < m_voices; i++)
		    {
		    	// Voice i starts from the base delay divided by i+1 (441, 220.5, 147 and 110.25
		    	// samples), which is then scaled by 1 + LFOAmount/100 times the LFO output.
		    	float currentDelay = m_delayInSamples / (float)(i+1);
		    	// The pitch is redrawn on every sample, so the random offset changes each tick
		    	// instead of staying fixed for a voice.
		    	m_lfo[i].Pitch = m_lfoRate * (1 + 0.05f * (float)m_random.NextDouble());
		    	currentDelay = currentDelay * (float)(1 + m_lfoAmount/100.0f * m_lfo[i].Tick());
		    	
		    	float readPointer = m_writeIndex - currentDelay;
		    	
		    	// Wraps the fractional read position into the range 0 to buffer length.
		    	while(readPointer < 0) 
		    	{
		      		readPointer += m_buffer.Length;
		    	}
		    	while(readPointer >= m_buffer.Length) 
		    	{
		    		readPointer -= m_buffer.Length;
		    	}
		    	
		    	// Positions above length - 2 use index 0 as the interpolation partner; all other
		    	// positions use the next slot, weighted by the fractional part.
		    	if(readPointer > m_buffer.Length - 2)
		    	{
		    		averageDelayLine += m_buffer[(uint)readPointer] + (m_buffer[0] - m_buffer[(uint)readPointer]) * (readPointer - (float)Math.Truncate(readPointer));
		    	}
		    	else
		    	{
		    		averageDelayLine += m_buffer[(uint)readPointer] + (m_buffer[(uint)readPointer + 1] - m_buffer[(uint)readPointer]) * (readPointer - (float)Math.Truncate(readPointer));
		    	}
		    }
		    
		    // The sum of all taps is halved, and the result is both the wet signal and the
		    // feedback source for the next sample.
		    m_lastOutput = averageDelayLine / 2.0f;
		    
		    // Local variable
		    float drywet = m_wetDryMix / 100.0f;	    
		    // For example, WetDryMix 50 mixes wet and highpassed dry in equal halves.
		    float output = (m_lastOutput * drywet) + (input * (1.0f - drywet));
		    
		    m_writeIndex++;
		    if (m_writeIndex == m_buffer.Length) 
		    {
		    	m_writeIndex = 0;
		    }
		    
		    return(Alto.MathUtils.Clamp(output, -0.99f, 0.99f));
		}
	}
}
