/*
 * Produces a crackling noise shaped by a control value, using three noise generators and a fixed
 * chain of filters. Process takes the ratio of two lowpassed noises, highpasses and squares it,
 * and feeds the result to a bandpass whose centre follows control plus slowly varying noise. The
 * bandpass output is filtered again and scaled by control. Setting Density or Attenuation rebuilds
 * every filter through InitFilters, so all filter state starts over.
 */
namespace VelteNex.DSP
{
	public class GranularNoise
	{
		private float m_density = 50.0f;
		public float Density
		{
			get{return m_density;}
			set
			{
				m_density = value;
				InitFilters();
			}
		}
		
		private float m_attenuation = 0;
		public float Attenuation
		{
			get{return m_attenuation;}
			set
			{
				m_attenuation = value;
				InitFilters();
			}
		}

		#region Private data members

		private Noise m_noise1 = new Noise();
		private Noise m_noise2 = new Noise(456);
		private Noise m_noise3 = new Noise(62022);
		
		private Lowpass m_lowpass1;
		private Lowpass m_lowpass2;
		private Lowpass m_lowpass3;
		private Lowpass m_lowpass4;
		private Highpass m_highpass1;
		private Highpass m_highpass2;
		
		private Bandpass m_bandpass;
		
		#endregion
				
		public GranularNoise(float density, float attenuation)	
		{
			m_density = density;
			m_attenuation = attenuation;
	      	InitFilters();
		}
		
		public float Process(float control)
		{
			float noise1 = m_noise1.Tick();
			float noise2 = m_noise2.Tick();
	      	float noise3 = m_noise3.Tick();

	      	float balance1 = m_lowpass1.Tick(noise1);
	      	
	      	float mBalance = m_lowpass2.Tick(noise2);
	      	float bBalance = m_lowpass3.Tick(noise3);
	      	
	      	float whiteNoise = balance1 / mBalance;
	      	
	      	float fm = m_highpass1.Tick(whiteNoise);
	      	fm = fm * fm;
	      	// The squared value cannot be negative, so in effect only the 0.9 upper cap applies.
	      	if(fm < -0.9f){fm = -0.9f;}else{if(fm > 0.9f){fm = 0.9f;}}
	      	
	      	float fc = control * 1000.0f + bBalance * 50000.0f;
	      	// For example, control 2 and bBalance 0.01 give 2000 + 500 = 2500 Hz, which is kept
	      	// within 500 to 10000.
	      	if(fc < 500.0f){fc = 500.0f;}else{if(fc > 10000.0f){fc = 10000.0f;}}
	      	
	      	m_bandpass.SetFrequency(fc);
	      	float value1 = m_bandpass.Tick(fm);
	      	
	      	value1 = m_highpass2.Tick(value1);
	      	value1 = m_lowpass4.Tick(value1);
	      	
	      	return control * value1;	   
		}
		
		#region Private Methods
		
		private void InitFilters()
		{
			m_lowpass1 = new Lowpass(10.0f);
	      	// Density sets the cutoff of the divisor noise, so 50 gives 1009 Hz; attenuation 50
	      	// puts the final lowpass at 1550 Hz.
	      	m_lowpass2 = new Lowpass(9.0f + m_density * 20.0f);
	      	m_lowpass3 = new Lowpass(100.0f);
	      	m_lowpass4 = new Lowpass(3000.0f - 29.0f * m_attenuation);
	      	m_highpass1 = new Highpass(400.0f);
	      	m_highpass2 = new Highpass(800.0f);
	      	m_bandpass = new Bandpass(3333.0f, 0.1f);
		}
		
		#endregion
	}
}
