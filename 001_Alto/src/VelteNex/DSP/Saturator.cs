using System;
using Alto;

namespace VelteNex.DSP
{
	public class Saturator
	{
		/// <summary>
		/// Sets the saturation factor.
		/// </summary>
		/// <value>
		/// The saturation factor.
		/// </value>
		public Single SaturationFactor
		{
			set
			{
				// Uses the type set by Init, so Init must be called before this setter for the Pow
				// mapping to apply.
				if (this.m_type == Type.Pow)
				{
					// For Pow the factor becomes an exponent in (0, 1]: a setting of 0 gives
					// exponent 1 (no change), a setting of 0.9 gives 1 / 10 = 0.1.
					this.m_saturationFactor = 1f / (1f + 10 * value);
				}
				else
				{
					this.m_saturationFactor = value;
				}
			}
		}

		Single m_saturationFactor;
		Type m_type;

		/// <summary>
		/// Initializes the saturator with a saturation type and a factor.
		/// </summary>
		/// <param name="type">The saturation type.</param>
		/// <param name="saturation">The saturation factor.</param>
		public void Init(Type type, Single saturation)
		{
			m_type = type;

			if (m_type == Type.Pow)
			{
				m_saturationFactor = (1f / (1f + 10 * saturation));
			}
			else
			{
				m_saturationFactor = saturation;
			}
		}

		/// <summary>
		/// Processes a sample.
		/// </summary>
		/// <param name="input">The sample to be processed.</param>
		/// <returns>Processed sample.</returns>
		public Single Tick(Single input)
		{
			Single output = 0;
			if (m_type == Type.Pow)
			{
				if (input > 0)
				{
					output = (Single)Math.Pow(input, m_saturationFactor);
				}
				else
				{
					// Applies the power to the magnitude and restores the sign, keeping the curve
					// odd and avoiding Pow of a negative base.
					output = -(Single)Math.Pow(-input, m_saturationFactor);
				}
			}
			else if (this.m_type == Type.Pow2)
			{
				float T = this.m_saturationFactor;
				float x = Math.Abs(input);

				if (x <= T)
				{
					output = x;
				}

				if (x > T)
				{
					// Above the threshold T the curve bends smoothly toward (T + 1) / 2; with T =
					// 0.5 and x = 1 this gives 0.5 + 0.5 / 2 = 0.75.
					output = T + (x - T) / (1 + (float)Math.Pow((x - T) / (1 - T), 2));
				}

				if (x > 1)
				{
					output = (T + 1) / 2;
				}

				//normalize
				float max = 1f / ((T + 1) / 2);
				// Scales so that the ceiling (T + 1) / 2 maps to 1; Math.Sign also makes a zero
				// input give zero.
				output *= Math.Sign(input) * max;
			}
			else if (this.m_type == Type.TanH)
			{
				output = (float)Math.Tanh(input * (1f + m_saturationFactor * 10f));
			}

			else if (this.m_type == Type.ATan)
			{
				MathUtils.KahanSum sum = new MathUtils.KahanSum();
				// Odd series x - x^3/3 + x^5/5 - x^7/7, only close to atan for small scaled
				// inputs.
				float coeff = 0.5f + m_saturationFactor * 1.05f;
				float fx = input * coeff;
				float sq = fx * fx;
				sum.Sum = fx;
				fx *= sq;
				for (int i = 0; i < m_atan.Length; i++)
				{
					sum.Add(fx * m_atan[i]);
					fx *= sq;
				}
				output = sum.Sum;
			}

			else if (this.m_type == Type.Cos)
			{
				float coeff = m_saturationFactor * 10f;
				coeff = coeff + 1.0f;
				coeff *= (float)(Math.PI / 2.0);
				output = MathUtils.FastSin(input * coeff);
			}

			else if (this.m_type == Type.Cubic)
			{
				float coeff = 1f + 9f * m_saturationFactor;
				float fx = input;
				fx *= coeff;
				// Past +-1 the cubic is held at its turning value of +-2/3, so the output stays
				// continuous.
				if (fx < -1)
				{
					output = -2f / 3f;
				}
				else if (fx > 1)
				{
					output = 2f / 3f;
				}
				else
				{
					float fx2 = fx * fx;
					float fx3 = fx2 * fx;
					output = fx - fx3 / 3.0f;
				}
			}
			else if (this.m_type == Type.PreAmp)
			{
				MathUtils.KahanSum sum = new MathUtils.KahanSum();
				// Adds a tiny random offset of at most +-0.0005 before the polynomial.
				float noise = ((float)Globals.Random.NextDouble() * 0.001f) - 0.0005f;
				float coeff = (input + noise) * (1f + this.m_saturationFactor * 9f);
				float acum = coeff;
				sum.Sum = m_preAmp[0];
				for (int i = 1; i < m_preAmp.Length; i++)
				{
					sum.Add(acum * m_preAmp[i]);
					acum *= coeff;
				}
				output = sum.Sum;
			}


			// Every curve is clamped to [-1, 1] at the end.
			output = MathUtils.Clamp(output, -1f, 1f);
			return output;
		}

		private static readonly float[] m_preAmp = { 0.034828067f, 0.28505063f, -0.046517856f, 0.72663915f };
		private static readonly float[] m_atan = { -1f / 3f, 1f / 5f, -1f / 7f };

		/// <summary>
		/// The saturation function type
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Val^Pow where Val is the input and Pow = 1/(1+a*f) where a is an arbitrary constant and f is a saturation factor.
			/// </summary>
			Pow,
			/// <summary>
			/// Refer to http://www.voxengo.com/product/saturation/
			/// </summary>
			Pow2,
			/// <summary>
			/// <see cref="http://en.wikipedia.org/wiki/Hyperbolic_function"/>
			/// </summary>
			TanH,
			Cubic,
			Cos,
			ATan,
			PreAmp,
		}
	}
}
