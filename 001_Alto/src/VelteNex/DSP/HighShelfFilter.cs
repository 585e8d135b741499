/*
 * Sets high-shelf biquad coefficients by the bilinear transform, with k = tan(π·fc/fs). The dB
 * gain becomes g = 10^(G/20) and is inverted when below 1, so g is at least 1, and the sign of G
 * picks the boost or cut formulas; for example, G = -10 gives g ≈ 3.16. At G = 0 the cut branch
 * makes numerator and denominator equal, so the filter passes input unchanged.
 */
using System;

namespace VelteNex.DSP
{
	public class HighShelfFilter : EQBiquad
	{
		public HighShelfFilter(float G, float fc, float Q, float fs)
		{
			double k = Math.Tan(Math.PI * fc / fs);
  			double g = Math.Pow(10, (G / 20.0));
  			double _1_on_Q = 1/Q;
  			
  			if(g < 1)
  			{
  				g = 1/g;
  			}
  			
  			double k2 = k * k;
  			if(G > 0)
  			{
  				double den = 1 + (_1_on_Q * k) + k2;

    			m_b0 = (g + ((_1_on_Q * Math.Sqrt(g)) * k) + k2) / den;
			    m_b1 = 2.0f * (k2 - g) / den;
			    m_b2 = (g - ((_1_on_Q * Math.Sqrt(g)) * k) + k2) / den; 
			    m_a1 = 2.0f * (k2 - 1) / den;
			    m_a2 = (1 - (_1_on_Q * k) + k2) / den;
  			} 
  			else 
  			{
			    double den1 = g + ((_1_on_Q * Math.Sqrt(g))* k) + k2;
			    double den2 = 1f + ((_1_on_Q/Math.Sqrt(g)) * k) + (k2/g);

			    m_b0 = (1 + (_1_on_Q * k) + k2) / den1;
			    m_b1 = 2.0f * (k2 - 1) / den1;
			    m_b2 = (1 - (_1_on_Q * k) + k2) / den1;
			    m_a1 = (2.0f * ((k2/g) - 1f)) / den2;
			    m_a2 = (1 - ((_1_on_Q/Math.Sqrt(g)) * k) + (k2/g)) / den2;
  			}  			
  			
  			m_a0 = 1;
		}
	}
}
