using System;

namespace VelteNex.DSP
{
	/// <summary>
	/// Plucked string: a noise-filled delay loop with a one-zero damping filter and an allpass for
	/// fractional tuning.
	/// </summary>
	public class KarplusStrong
	{
	   	private uint p; //loop period , p = Fs / f1
	   	private float dur;
	   	private float rho;
	   	private float SS;
	   	private float C;
	   	private float fe;
	   	private float f1;
	   	private float f2;
	   	private float delay; //delay
	   	private float Q;
	   	private float Gf;
	   	private float G;
	   	private float loop;
	   	private float[] d;
	   	private float lastf1, lastf2;
	   	private double a, a2, b, c, D;
	   	private double S11, S22;
	   	private double cosf1;
	   	
	   	private float lastsample;
		
		
		// For tick function
	   	private uint m_index;
	   	private uint m_periodIndex;
	   	private bool m_bDone;
	   	
	   	private Noise m_noise = new Noise(456);
	   	
		public KarplusStrong(float amp, float duration, float pitch, float decay)
		{
	   		dur = duration;
		    // The amp argument is overwritten, so excitation peak is always 1 in magnitude (sign
		    // flipped).
		    amp = -1;
		    f1 = pitch;
		    Q = decay;
		    fe = VelteNex.SampleRate;
		    
		    /* Karplus-Strong synthesis engine design begins here. */
		    loop = fe / f1; // Loop length factor
		    p = (uint)loop; // Integer part of loop factor
		    rho = 1.0f;
		    SS = 0.5f; // The stretch factor
		    C = 0.9999f;
		    // Loop gain per period so the note falls by Q dB over the duration: Gf = 10^(-Q/(20 f1
		    // dur)).
		    Gf = (float)Math.Pow(10, -Q / (20.0 * f1 * dur));
		    G = (float)Math.Cos(Math.PI * f1/fe);
		    
		    // If the one-zero filter at SS 0.5 already damps enough, rho lowers the gain;
		    // otherwise SS is solved from a quadratic to stretch the decay.
		    if (Gf <= G)
		    {
		      // Regular decay calculations
		      rho = Gf / G;
		    } 
		    else 
		    {
		      // Time stretch factor (SS) correction for warping due to allpass filter
		      cosf1 = (float)Math.Cos(2 * Math.PI * f1 / fe);
		      
		      a = 2 - 2*cosf1;
		      b = 2*cosf1 - 2;
		      c = 1 - Gf*Gf;
		      D = Math.Sqrt(b*b - 4*a*c);
		      a2 = 2 * a;
		      S11 = ( - b + D) / a2;
		      S22 = ( - b - D) / a2;
		      
		      if((S11 > 0) && (S11 <= 0.5))
		      {
		      	SS = (float)S11;
		      }
		      else
		      {
		      	SS = (float)S22;
		      }
		    }
		    
		    delay = p + SS; //length of delay
		    // The integer length is cut by one when SS pushes the delay past the true loop, so the
		    // allpass fraction D stays non-negative.
		    if(delay > loop)
		    {
		      p = p - 1;
		      delay = p + SS;
		    }
		    
		    // fractional delay loop
		    D = loop - delay;
		    // First-order allpass coefficient for fractional delay D: D of 0.5 gives C of 1/3.
		    C = (float)((1-D) / (1+D));
		    
		    // Parameters outside these ranges would make the loop unstable or mistuned, so
		    // construction fails.
		    if ((SS <= 0) || (SS > 0.5) || (rho < 0.0) || (rho > 1) || (Math.Abs(C) > 1.0))
		    {
		      throw new Exception("Error calculating Karplus-Strong parameters.");
		    }
	        
		    // p must be at least 1; pitches above the sample rate give an empty buffer and a
		    // divide by zero below.
		    d = new float[p];
		    float mean = 0.0f;
	        for(uint i = 0; i < p; i++)
	        {
	          d[i] = m_noise.Tick();
	          mean = mean + d[i];
	        }
	        // compute and remove mean from generated vector
	        mean = mean/p;
	        
	        for(uint i = 0; i < p; i++){d[i] = d[i] - mean;} 
	        
	        // normalize excitation to unity
	        float varmax = 0;
	        for(uint i = 0; i < p; i++){if(varmax < Math.Abs(d[i])){varmax = Math.Abs(d[i]);}} 
			varmax = amp/varmax;
	        
	        for(uint i=0; i<p; i++){d[i] = d[i]*varmax;}
		    
		    // Duration converts from seconds to samples here.
		    dur = dur*fe;
		    S11 = 1.0-SS; //allpass filter
		    lastf1 = 0.0f; //previous placement in vector/ output
		    lastf2 = 0.0f; //another previous placement
		    m_index = 0; //index to write to
		    m_periodIndex = 0; //index in vector d
		    m_bDone = false;
		}
		
		public bool IsFinished()
		{
			return(m_bDone);
		}
		
		public float Tick()
		{
		      // Once finished, output is always 0.
		      if(m_bDone){return(0f);}
		
		      /* Do the damn thing. */
		      float output = d[m_periodIndex];
		      // allpass filter
		      float output0 = d[m_periodIndex];
				
		        // one-zero loop filter
		        f1 = (float)(rho * ((1.0f - SS) * output0 + SS * lastsample));
		          
		        lastsample = output0;
		          
		        // allpass filter
		        f2 = C * f1 + lastf1 - C * lastf2;
		          
		        d[m_periodIndex] = f2;
		        
		        lastf1 = f1;
		        lastf2 = f2;
		          
		        // update for next run, kind of ugly but fast
		        m_periodIndex++;
				
		        if(m_periodIndex == p)
		        {
					m_periodIndex = 0;
		        }
								
		      m_index++;
		      
		      
		      if(m_index >= dur)
		      {
		      	m_bDone = true;
		      }

		  	  return(output);
		}
	}
}
