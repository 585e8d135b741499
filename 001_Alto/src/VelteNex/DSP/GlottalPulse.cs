/*
 * Generates a periodic pulse from a phase that runs from 0 to 1 once per period, advancing by
 * frequency / VelteNex.SampleRate on each Tick. Poly and Sine rise until time1, fall until time2
 * and then stay at zero. Sawtooth falls linearly from 1 to 0 over the first half of the period.
 */
using System;

namespace VelteNex.DSP
{
	public class GlottalPulse
	{
		public enum GlottisType
		{
			Poly = 0,
			Sine = 1,
			Sawtooth = 2
        };
        
        private GlottisType type;
		private float time1;
		private float time2;
		private float index;
		private float freq;
		private float inc;
		
        public GlottalPulse()
		{
			index = 0;
  			SetFrequency(110);
  			SetShape(0.3f, 0.5f);
  			SetType(GlottisType.Poly);
		}
		
		public void SetType(GlottisType t)
		{
  			type = t;
		}
		
		public void SetFrequency(float frequency)
		{
			freq = frequency;
			// For example, 110 Hz at 44100 Hz advances the phase by about 0.0025 per sample.
			inc = freq / VelteNex.SampleRate;
		}
		
		/// <summary>
		/// Poly and Sine need 0 &lt; t1 &lt; t2; otherwise their ramps divide by zero.
		/// </summary>
		public void SetShape(float t1, float t2)
		{
			time1 = t1;
  			time2 = t2;
		}

		public float Tick()
		{
  			float output = 0;

  			if(type == GlottisType.Poly)
  			{
    				if(index <= time1)
    				{
					float v = index/time1;
					float v2 = (float)(v*v);
					float v3 = (float)(v2*v);
      					// Smoothstep from 0 at phase 0 up to 1 at time1.
      					output = 3*v2 - 2*v3; 
      				}
    				else if(index <= time2)
    				{	
					float v = (index - time1)/(time2 - time1);
					float v2 = (float)(v*v);
      					output = 1 - v2;
    				}
    				else
    				{
      					output = 0;
    				}
  			}

  			if(type == GlottisType.Sine)
  			{
    				if(index <= time1)
    				{
      					output = 0.5f - 0.5f*(float)Math.Cos(Math.PI*index/time1);
    				}
    				else if(index <= time2)
    				{
      					output = 0.5f + 0.5f*(float)Math.Cos(Math.PI*(index - time1)/(time2-time1));
    				}
    				else
    				{
      					output = 0;
    				}
  			}

  			if(type == GlottisType.Sawtooth)
  			{
    				output = 1 - index*2;
    				if(output < 0)
    				{
      					output = 0;
    				}
  			}

  			index = (float)(index + inc);
  			if(index > 1)
  			{
    				index -=1;
  			}

  			return output;
		}
	}
}
