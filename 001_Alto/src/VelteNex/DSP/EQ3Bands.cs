using System;

namespace VelteNex.DSP
{
	/// <summary>
	/// Three-band splitter: two four-pole one-pole-cascade lowpasses give the low and high bands,
	/// the mid band is what remains of the input delayed by three samples.
	/// </summary>
	public class EQ3Bands
	{
		private static double vsa = (1.0 / 4294967295.0); // Very small amount (Denormal Fix)

		// Filter #1 (Low band)
			
		private double lf; // Frequency
		private double f1p0;  // Poles ...
		private double f1p1;
		private double f1p2;
		private double f1p3;
			
		// Filter #2 (High band)

		private double hf; // Frequency
		private double f2p0; // Poles ...
		private double f2p1;
		private double f2p2;
		private double f2p3;
			
		// Sample history buffer
			
		private double sdm1; // Sample data minus 1
		private double sdm2; // 2
		private double sdm3; // 3
			
		// Gain Controllers
		
		private double lg;  // low 
		private double mg;  // mid
		private double hg;  // high
 
		public void Init(float lowfreq, float highfreq)
		{
			// Clear the history buffers

			f1p0 = f1p1 = f1p2 = f1p3 = 0;
			f2p0 = f2p1 = f2p2 = f2p3 = 0;
			sdm1 = sdm2 = sdm3 = 0;
				
			// Set default gains

			lg = mg = hg = 1;

			// Calculate filter cutoff frequencies
				
			lf = 2.0 * Math.Sin(Math.PI * ((double)lowfreq / VelteNex.SampleRate));
			// Coefficient 2*sin(pi*f/fs); at 44100 Hz a 880 Hz cutoff gives about 0.125.
			hf = 2.0 * Math.Sin(Math.PI * ((double)highfreq / VelteNex.SampleRate));
		}
		
		public void SetGains(float lowGain, float midGain, float highGain)
		{
			lg = lowGain;
			mg = midGain;
			hg = highGain;
		}
		
		public float Tick(float input)
		{
			// Losspass filter

			f1p0 += (lf * (input - f1p0)) + vsa;
			f1p1 += (lf * (f1p0 - f1p1));
			f1p2 += (lf * (f1p1 - f1p2));
			f1p3 += (lf * (f1p2 - f1p3));
			
			double l = f1p3;
	
			// Highpass filter

			f2p0 += (hf * (input - f2p0)) + vsa;
			f2p1 += (hf * (f2p0 - f2p1));
			f2p2 += (hf * (f2p1 - f2p2));
			f2p3 += (hf * (f2p2 - f2p3));
			
			// The high band is the three-sample-delayed input minus the second lowpass, so low,
			// mid and high add back to that delayed input when all gains are 1.
			double h = sdm3 - f2p3;
	
			// Calculate midrange (signal - (low + high))
	
			double m = sdm3 - (h + l);
			
			// Scale, Combine and store

			l *= lg;
			m *= mg;
			h *= hg;
			
			// Shuffle history buffer 

			sdm3 = sdm2; 
			sdm2 = sdm1; 
			sdm1 = input;
			
			return (float)(l + m + h);
		}
	}
}
