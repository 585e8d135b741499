/*
 * Holds the coefficients and the two-sample input and output history of one biquad filter;
 * subclasses only set the coefficients. Process computes y = b0·x + b1·x1 + b2·x2 - a1·y1 - a2·y2
 * with the a terms already normalised, so m_a0 is never read.
 */
namespace VelteNex.DSP
{
	public abstract class EQBiquad
	{
		protected double m_a0;
  		protected double m_a1;
  		protected double m_a2;
		protected double m_b0;
  		protected double m_b1;
  		protected double m_b2;
		
  		private double m_x1;
  		private double m_x2;
		private double m_y1;
		private double m_y2;
		
		public float Process(float input)
		{
			double output = (m_b0 * input) + (m_b1 * m_x1)+ (m_b2 * m_x2) - (m_a1 * m_y1) - (m_a2 * m_y2);
            m_x2 = m_x1;
            m_x1 = input;
            m_y2 = m_y1;
            m_y1 = output;
            
            return (float)output;
		}
		
		public float[] Process(float[] input)
		{
			// The history is cleared first, so each array is filtered as a fresh signal.
			this.Reset();
			float[] output = new float[input.Length];
			for(int i = 0; i < input.Length; i++)
			{
				output[i] = this.Process(input[i]);
			}
			
			return output;
		}
		
		public void Reset()
		{
			m_x1 = 0;
  			m_x2 = 0;
			m_y1 = 0;
			m_y2 = 0;
		}
	}
}
