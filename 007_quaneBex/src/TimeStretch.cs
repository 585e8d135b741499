namespace quaneBex
{
	using System;
	
	public sealed class TimeStretch
	{
		private const float TWO_PIf = 6.2831855f;

		internal static void Zeros(out float[] tmp, uint n)
		{
			tmp = new float[(int)n];
			int num = 0;
			while ((long)num < (long)((ulong)n))
			{
				tmp[num] = 0f;
				num++;
			}
		}

		/// <summary>
		/// Both bounds are exclusive. Callers pass -1 and Length to test for a valid index.
		/// </summary>
		internal static bool IsRange(int a, int lo, int hi)
		{
			return a > lo && a < hi;
		}

		internal static void Sum(float[] a, int length, float[] _b, out float[] b, int startIndex)
		{
			b = _b;
			int num = 0;
			while (num < length)
			{
				if (TimeStretch.IsRange(startIndex, -1, b.Length))
				{
					b[startIndex] += a[num];
				}
				num++;
				startIndex++;
			}
		}

		internal static void Copy(float[] source, int index, float[] _destination, out float[] destination, int length)
		{
			destination = _destination;
			int i = 0;
			int num = index;
			while (i < length)
			{
				destination[i] = ((TimeStretch.IsRange(num, -1, source.Length))
					? source[num]
					: 0f);
				i++;
				num++;
			}
		}

		internal static void Hanning(float[] _data, out float[] data, int winSize)
		{
			data = _data;
			// The shape is taken from the full array length, while only the first winSize entries
			// are written.
			float num = 6.2831855f / (float)(data.Length - 1);
			for (int i = 0; i < winSize; i++)
			{
				data[i] = 0.5f - 0.5f * (float)Math.Cos((double)((float)i * num));
			}
		}

		internal static void Ceil(float pos, out int ceil)
		{
			ceil = (int)pos;
			// Whole values stay as they are; anything else rounds up. Only valid for non-negative
			// pos, because the cast truncates toward zero.
			if ((float)ceil != pos)
			{
				ceil = ceil + 1;
			}
		}

		internal static float Sinc(float rad)
		{
			return (float)Math.Sin((double)rad) / rad;
		}

		internal struct Complex
		{
			public Complex(float real, float img)
			{
				this.real = real;
				this.img = img;
			}

			public float Mag()
			{
				float num = this.real * this.real + this.img * this.img;
				if (num == 0f)
				{
					return 0f;
				}
				return (float)Math.Sqrt((double)num);
			}

			public float Angle()
			{
				return (float)Math.Atan2((double)this.img, (double)this.real);
			}

			public static TimeStretch.Complex operator /(TimeStretch.Complex a, TimeStretch.Complex b)
			{
				float num = b.Mag();
				if (num == 0f)
				{
					return new TimeStretch.Complex(0f, 0f);
				}
				return new TimeStretch.Complex((a.real * b.real + a.img * b.img) / (num * num), (a.img * b.real - a.real * b.img) / (num * num));
			}

			public static TimeStretch.Complex operator *(TimeStretch.Complex a, TimeStretch.Complex b)
			{
				return new TimeStretch.Complex(a.real * b.real - a.img * b.img, a.real * b.img + a.img * b.real);
			}

			public float real;

			public float img;
		}

		internal static void Multiply(float[] a, float[] _b, out float[] b)
		{
			b = _b;
			for (int i = 0; i < a.Length; i++)
			{
				b[i] *= a[i];
			}
		}

		internal static float AddMul(float a, float b, float c)
		{
			return (a + b) * c;
		}

		internal static float abs(float v)
		{
			if (v < 0f)
			{
				return -v;
			}
			return v;
		}

		internal static float distance(float[] source, int index, float[] frame, int length)
		{
			float num = 0f;
			for (int i = 0; i < length; i++)
			{
				// Source samples outside the array count as zero, so only the frame's magnitude
				// adds to the distance.
				if (index > -1 && index < source.Length)
				{
					num += TimeStretch.abs(source[index] - frame[i]);
				}
				else
				{
					num += TimeStretch.abs(frame[i]);
				}
				index++;
			}
			return num;
		}

		internal static int minDistance(float[] source, int index, int range, float[] target, int length)
		{
			int num = index + range;
			int result = index;
			// Starts at float.MaxValue so the first candidate always replaces it. With range <= 0,
			// index is returned unchanged.
			float num2 = 3.40282347E+38f;
			while (index < num)
			{
				float num3 = TimeStretch.distance(source, index, target, length);
				if (num3 < num2)
				{
					num2 = num3;
					result = index;
				}
				index++;
			}
			return result;
		}

		internal static int minDistance(float[] source, int index, int range, float[] target, int length, out float d)
		{
			int num = index + range;
			int result = index;
			float num2 = 3.40282347E+38f;
			while (index < num)
			{
				float num3 = TimeStretch.distance(source, index, target, length);
				if (num3 < num2)
				{
					num2 = num3;
					result = index;
				}
				index++;
			}
			d = num2;
			return result;
		}

		internal static float SincInterp(float[] x, float pos, uint size)
		{
			int num = (int)pos;
			// Whole positions inside x return the sample exactly; this also avoids Sinc(0), which
			// is 0/0.
			if ((float)num == pos && TimeStretch.IsRange(num, -1, x.Length))
			{
				return x[num];
			}
			float num2 = 0f;
			for (int i = 0; (long)i < (long)((ulong)size); i++)
			{
				// Each pass adds one tap below and one tap above pos. Taps that fall outside x are
				// dropped rather than zero-padded.
				num = (int)(pos - (float)i);
				if (TimeStretch.IsRange(num, -1, x.Length))
				{
					num2 += TimeStretch.Sinc(TimeStretch.AddMul(pos, (float)(-(float)num), 3.14159274f)) * x[num];
				}
				int num3;
				TimeStretch.Ceil(pos + (float)i, out num3);
				if (TimeStretch.IsRange(num3, -1, x.Length))
				{
					num2 += TimeStretch.Sinc(TimeStretch.AddMul(pos, (float)(-(float)num3), 3.14159274f)) * x[num3];
				}
			}
			return num2;
		}

		internal static void Resample(float[] source, int index, float[] _destination, out float[] destination, int length, float scale)
		{
			destination = _destination;
			float num = (float)index;
			int i = 0;
			while (i < length)
			{
				destination[i] = TimeStretch.SincInterp(source, num, 128u);
				i++;
				num += scale;
			}
		}

		internal static void Resample(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength)
		{
			target = _target;
			// Maps the first and last target samples onto the first and last source samples.
			// Example: source 100 and target 199 give a step of 0.5.
			float num = 1f / ((float)targetLength - 1f) * ((float)sourceLength - 1f);
			for (int i = 0; (long)i < (long)((ulong)targetLength); i++)
			{
				target[i] = TimeStretch.SincInterp(source, (float)i * num, 128u);
			}
		}

		internal static void PVocoder(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float num = (float)sourceLength / (float)targetLength;
			// Window of 8.8 ms and hop of 3.2 ms. At 44100 Hz these are 388 and 141 samples.
			int num2 = (int)((float)samplerate * 0.0088f + 0.5f);
			int num3 = (int)(0.0032f * (float)samplerate + 0.5f);
			// Analysis hop equals the synthesis hop scaled by sourceLength/targetLength, which is
			// what changes the duration.
			float num4 = (float)num3 * num;
			int num5 = num2 / 2;
			float num6 = 0f;
			float[] array = new float[num2];
			TimeStretch.Complex[] x = new TimeStretch.Complex[num2];
			float[] array2 = new float[num2];
			TimeStretch.Hanning(array2, out array2, num2);
			int num7 = 0;
			while ((long)num7 < (long)((ulong)targetLength))
			{
				// Reads a window centred on the source position. Copy zero-fills any part outside
				// the source.
				TimeStretch.Copy(source, (int)(num6 - (float)num5 - 0.5f), array, out array, num2);
				TimeStretch.Multiply(array2, array, out array);
				TimeStretch.Dft(array, x, out x, num2);
				TimeStretch.Idft(x, array, out array, num2);
				// Sum skips indices outside target, so frames that overhang either end are
				// clipped.
				TimeStretch.Sum(array, num2, target, out target, num7 - num5);
				num7 += num3;
				num6 += num4;
			}
		}

		internal static void RSA(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float num = (float)sourceLength / (float)targetLength;
			int num2 = (int)((float)samplerate * 0.0088f + 0.5f);
			float[] array = new float[num2];
			TimeStretch.Complex[] x = new TimeStretch.Complex[num2];
			// Output frame length is the analysis window scaled by the length ratio. Example: 388
			// * 0.5 gives 194.
			float[] array2 = new float[(int)((float)num2 * num + 0.5f)];
			float[] array3 = new float[array2.Length];
			TimeStretch.Hanning(array3, out array3, array2.Length);
			// Frames are spaced at 38.5/93 of their length, so neighbouring Hanning windows
			// overlap.
			int num3 = (int)((float)array2.Length * 38.5f / 93f + 0.5f);
			float num4 = 0f;
			int num5 = 0;
			while ((long)num5 < (long)((ulong)targetLength))
			{
				num4 = (float)num5 * num;
				// Resamples the analysis window with step 1/num, starting at the source position
				// that maps to this output sample.
				TimeStretch.Resample(source, (int)(num4 - 0.5f), array, out array, num2, 1f / num);
				TimeStretch.Dft(array, x, out x, num2);
				TimeStretch.Synthesis(x, array2, out array2, array2.Length);
				TimeStretch.Multiply(array3, array2, out array2);
				TimeStretch.Sum(array2, array2.Length, target, out target, num5 - array2.Length / 2);
				num5 += num3;
			}
		}

		internal static void Sinusoidal(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float num = (float)sourceLength / (float)targetLength;
			int num2 = (int)((float)samplerate * 0.0088f + 0.5f);
			float[] array = new float[num2];
			TimeStretch.Complex[] x = new TimeStretch.Complex[num2];
			// Output frame length is the window divided by the ratio, so the frame grows when
			// stretching.
			float[] array2 = new float[(int)((float)num2 / num + 0.5f)];
			float[] array3 = new float[array2.Length];
			TimeStretch.Hanning(array3, out array3, array2.Length);
			// Frames are spaced at 29/88 of their length.
			int num3 = (int)((float)array2.Length * 29f / 88f + 0.5f);
			float num4 = 0f;
			int num5 = 0;
			while ((long)num5 < (long)((ulong)targetLength))
			{
				// Same mapping as num5 * num, computed from the two lengths.
				num4 = (float)num5 / (float)targetLength * (float)sourceLength;
				TimeStretch.Copy(source, (int)(num4 - 0.5f), array, out array, num2);
				TimeStretch.Dft(array, x, out x, num2);
				TimeStretch.Synthesis(x, array2, out array2, array2.Length);
				TimeStretch.Multiply(array3, array2, out array2);
				TimeStretch.Sum(array2, array2.Length, target, out target, num5 - array2.Length / 2);
				num5 += num3;
			}
		}

		internal static void SOLA(float[] source, uint sourceLength, float[] _target, out float[] target, uint targetLength, uint samplerate)
		{
			target = _target;
			int num = (int)((float)samplerate * 0.006f + 0.5f);
			// Rounds the hop so that targetLength splits into a whole number of hops. Example: at
			// 44100 Hz the hop is 265; for targetLength 1000 that is 1000/3 = 333. targetLength
			// must be at least the unrounded hop, otherwise the inner integer division is by zero
			// and throws.
			num = (int)((long)((ulong)targetLength) / (long)((ulong)((long)((ulong)targetLength) / (long)num)));
			int num2 = num * 2;
			int num3 = 0;
			int num4 = 0;
			float[] array = new float[num2];
			TimeStretch.Hanning(array, out array, num2);
			float[] array2 = new float[num];
			float[] array3 = new float[num2];
			while ((long)num3 < (long)((ulong)targetLength))
			{
				if (num3 == 0)
				{
					// The first frame starts one hop before zero. Its leading half is dropped by
					// Sum, and Copy supplies zeros for the negative source indices.
					TimeStretch.Copy(source, num3 - num, array3, out array3, num2);
					TimeStretch.Multiply(array, array3, out array3);
					TimeStretch.Sum(array3, num2, target, out target, num3 - num);
				}
				else
				{
					// Takes the last hop of output already written, so the next source frame can
					// be matched to it.
					TimeStretch.Copy(target, num3 - num, array2, out array2, num);
					// Searches 2*num candidate offsets starting one hop before the proportional
					// source position. The first best match wins on ties.
					int index = TimeStretch.minDistance(source, num4 - num, num2, array2, num);
					TimeStretch.Copy(source, index, array3, out array3, num2);
					TimeStretch.Multiply(array, array3, out array3);
					TimeStretch.Sum(array3, num2, target, out target, num3 - num);
				}
				num3 += num;
				// Source position proportional to output position, rounded to the nearest sample.
				num4 = (int)((float)num3 / (float)targetLength * (float)sourceLength + 0.5f);
			}
		}

		internal static void fast_add(float b, float c, float _a, out float a)
		{
			a = _a + b * c;
		}

		internal static void Dft(float[] x, TimeStretch.Complex[] _data, out TimeStretch.Complex[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i].img = 0f;
				data[i].real = 0f;
			}
			float num = 6.2831855f / (float)n;
			for (int j = 0; j < n; j++)
			{
				data[j].real = 0f;
				data[j].img = 0f;
				float num2 = (float)j * num;
				for (int k = 0; k < n; k++)
				{
					data[j].real = data[j].real + x[k] * (float)Math.Cos((double)((float)k * num2));
					// Uses +sin for the imaginary part. Idft uses the same sign and divides by n,
					// so the two functions are inverses of each other.
					data[j].img = data[j].img + x[k] * (float)Math.Sin((double)((float)k * num2));
				}
			}
		}

		internal static void Idft(TimeStretch.Complex[] X, float[] _data, out float[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i] = 0f;
			}
			float num = 6.2831855f / (float)n;
			for (int j = 0; j < n; j++)
			{
				float num2 = (float)j * num;
				for (int k = 0; k < n; k++)
				{
					float num3 = (float)k * num2;
					data[k] = data[k] + (X[j].real * (float)Math.Cos((double)num3) + X[j].img * (float)Math.Sin((double)num3)) / (float)n;
				}
			}
		}

		internal static void CarToPol(TimeStretch.Complex[] _x, out TimeStretch.Complex[] x)
		{
			x = _x;
			for (int i = 0; i < x.Length; i++)
			{
				float real = x[i].Mag();
				float img = x[i].Angle();
				x[i].real = real;
				x[i].img = img;
			}
		}

		internal static void PolToCar(TimeStretch.Complex[] _x, out TimeStretch.Complex[] x)
		{
			x = _x;
			for (int i = 0; i < x.Length; i++)
			{
				float real = x[i].real;
				float img = x[i].img;
				x[i].real = real * (float)Math.Cos((double)img);
				x[i].img = real * (float)Math.Sin((double)img);
			}
		}

		internal static void Synthesis(TimeStretch.Complex[] X, float[] _data, out float[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i] = 0f;
			}
			// Bin frequencies come from X.Length, while n output samples are generated. Per-sample
			// frequencies are kept whatever the output length.
			float num = 6.2831855f / (float)X.Length;
			for (int j = 0; j < X.Length; j++)
			{
				float num2 = (float)j * num;
				for (int k = 0; k < n; k++)
				{
					float num3 = (float)k * num2;
					data[k] = data[k] + (X[j].real * (float)Math.Cos((double)num3) + X[j].img * (float)Math.Sin((double)num3)) / (float)n;
				}
			}
		}

		public static void Process(float[] source, TimeStretch.Method method, out float[] target, uint sourceLength, uint targetLength, uint samplerate)
		{
			TimeStretch.Zeros(out target, targetLength);
			switch (method)
			{
			// An unknown method leaves the zero-filled target.
			default:
				return;
			case TimeStretch.Method.Automatic:
				TimeStretch.Automatic(target, out target, source, sourceLength, targetLength, samplerate);
				return;
			case TimeStretch.Method.Resample:
				TimeStretch.Resample(target, out target, source, sourceLength, targetLength);
				return;
			case TimeStretch.Method.PVocoder:
				TimeStretch.PVocoder(target, out target, source, sourceLength, targetLength, samplerate);
				return;
			case TimeStretch.Method.RSA:
				TimeStretch.RSA(target, out target, source, sourceLength, targetLength, samplerate);
				return;
			case TimeStretch.Method.Sinusoidal:
				TimeStretch.Sinusoidal(target, out target, source, sourceLength, targetLength, samplerate);
				return;
			case TimeStretch.Method.SOLA:
				TimeStretch.SOLA(source, sourceLength, target, out target, targetLength, samplerate);
				return;
			}
		}

		internal static void Automatic(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			// Casting the wrapped unsigned difference to long gives a signed result, so a target
			// longer than the source yields a negative duration. Example: 1000 - 1100 samples at
			// 44100 Hz gives about -0.00227 s, which selects Resample.
			float num = (float)((long)((ulong)sourceLength - (ulong)targetLength)) / (float)samplerate;
			if (num < 0.005f && num > -0.005f)
			{
				TimeStretch.Resample(_target, out target, source, sourceLength, targetLength);
				return;
			}
			if (num < 0.01f && num > -0.01f)
			{
				TimeStretch.RSA(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			if (num < 0.021f && num > -0.021f)
			{
				TimeStretch.Sinusoidal(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			if (num < 0.105f && num > -0.105f)
			{
				TimeStretch.SOLA(source, sourceLength, _target, out target, targetLength, samplerate);
				return;
			}
			// Reached only when the target is longer than the source by at least 0.105 s.
			if (num < 0f)
			{
				TimeStretch.PVocoder(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			// Otherwise the source is longer by at least 0.105 s. SOLA first writes 0.1 s of
			// output (4410 samples at 44100 Hz). That block is copied into a new buffer, which
			// becomes the source for the phase vocoder pass.
			int num2 = (int)(0.1f * (float)samplerate + 0.5f);
			TimeStretch.SOLA(source, sourceLength, new float[num2], out target, (uint)num2, samplerate);
			source = new float[num2];
			TimeStretch.Copy(target, 0, source, out source, num2);
			TimeStretch.PVocoder(_target, out target, source, sourceLength, targetLength, samplerate);
		}

		public enum Method
		{
			Automatic,
			Resample,
			PVocoder,
			RSA,
			Sinusoidal,
			SOLA
		}
	}
}
