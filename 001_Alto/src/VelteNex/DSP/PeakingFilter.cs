/*
 * Sets peaking biquad coefficients with k = tan(π·fc/fs) and g = 10^(G/20), inverted when below 1.
 * A boost scales the numerator's k/Q term by g and a cut scales the denominator's; a1 equals b1 in
 * both cases. G = 0 gives g = 1 and equal numerator and denominator, so the output equals the
 * input.
 */
using System;

namespace VelteNex.DSP
{
	public class PeakingFilter : EQBiquad
	{
		public PeakingFilter(float G, float fc, float Q, float fs)
		{
			double k = Math.Tan(Math.PI * fc / fs);
  			double g = Math.Pow(10, (G / 20.0));
  			if(g < 1)
  			{
  				g = 1/g;
  			}
  			
  			double k2 = k * k;
  			if(G > 0)
  			{
  				double den = 1 + ((1/Q) * k) + k2;
			
    			m_b0 = (1 + ((g/Q) * k) + k2) / den;
			    m_b1 = (2.0f * (k2 - 1)) / den;
			    m_b2 = (1 - ((g/Q) * k) + k2) / den;
			    m_a1 = m_b1;
			    m_a2 = (1 - ((1/Q) * k) + k2) / den;
  			}
  			else
  			{
  				double den = 1 + ((g/Q) * k) + k2;
 
  				m_b0 = (1 + ((1/Q) * k) + k2) / den;
 				m_b1 = (2.0f * (k2 - 1)) / den;
				m_b2 = (1 - ((1/Q) * k) + k2) / den;
			    m_a1 = m_b1;
			    m_a2 = (1 - ((g/Q) * k) + k2) / den;
  			}
  			
  			m_a0 = 1;
		}
	}
}
