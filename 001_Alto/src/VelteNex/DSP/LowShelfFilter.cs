/*
 * Sets low-shelf biquad coefficients with k = tan(π·fc/fs) and g = 10^(G/20), inverted when below
 * 1. A boost puts g on the numerator's k² term; a cut puts it in the denominator, which then
 * normalises every coefficient. G = 0 takes the cut branch with g = 1, so numerator and
 * denominator match and the output equals the input.
 */
using System;

namespace VelteNex.DSP
{
	public class LowShelfFilter : EQBiquad
	{
		public LowShelfFilter(float G, float fc, float Q, float fs)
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

    			m_b0 = (1 + (Math.Sqrt(g) * _1_on_Q * k) + (g * k2)) / den;
			    m_b1 = 2.0f * ((g * k2)- 1) / den;
			    m_b2 = (1 - (Math.Sqrt(g) * _1_on_Q * k) + (g * k2)) / den; 
			    m_a1 = 2.0f * (k2 - 1) / den;
			    m_a2 = (1 - (_1_on_Q * k) + k2) / den;
  			} 
  			else 
  			{
			    double den1 = 1 + ((_1_on_Q * Math.Sqrt(g))* k) + (g * k2);

			    m_b0 = (1 + (_1_on_Q * k) + k2) / den1;
			    m_b1 = 2.0f * (k2 - 1) / den1;
			    m_b2 = (1 - (_1_on_Q * k) + k2) / den1;
			    m_a1 = (2.0f * ((g * k2) - 1f)) / den1;
			    m_a2 = (1 - ((_1_on_Q * Math.Sqrt(g)) * k) + (g * k2)) / den1;
  			}  			
  			
  			m_a0 = 1;
		}
	}
}
