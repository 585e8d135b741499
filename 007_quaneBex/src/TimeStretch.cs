/*
 * Changes the length of a mono float sample buffer from sourceLength to targetLength samples,
 * using whichever method Process is given. Most methods walk the output in fixed hops. Each step
 * builds a frame from the source by copying it, sinc resampling it or searching for the
 * best-matching offset, optionally passes it through a naive O(n²) DFT and an inverse or
 * resynthesis, and overlap-adds it into the target. Helpers change the array passed in and hand
 * the same array back through an out parameter, so callers pass and receive one buffer. Process
 * zero-fills the target first, and the overlap-add accumulation depends on that.
 */
namespace quaneBex
{
	using System;
	
	public sealed class TimeStretch
	{
		/// <summary>
		/// 2π as a float, used as the base angle for the window and the transforms.
		/// </summary>
		private const float TWO_PIf = 6.2831855f;

		internal static void Zeros(out float[] tmp, uint n)
		{
			tmp = new float[(int)n];
			int i = 0;
			while (i < n)
			{
				tmp[i] = 0f;
				i++;
			}
		}

		/// <summary>
		/// Both bounds are exclusive; callers pass lo = -1 and hi = Length, so it reads as a
		/// valid-index test: IsRange(0,-1,5) is true and IsRange(5,-1,5) is false.
		/// </summary>
		internal static bool IsRange(int a, int lo, int hi)
		{
			return a > lo && a < hi;
		}

		/// <summary>
		/// This is the overlap-add step: it adds a[0..length) into b starting at startIndex,
		/// skipping positions outside b. Frames that start at a negative index or run past the end
		/// are clipped instead of throwing.
		/// </summary>
		internal static void Sum(float[] a, int length, float[] _b, out float[] b, int startIndex)
		{
			b = _b;
			int i = 0;
			while (i < length)
			{
				if (TimeStretch.IsRange(startIndex, -1, b.Length))
				{
					b[startIndex] += a[i];
				}
				i++;
				startIndex++;
			}
		}

		/// <summary>
		/// Reads length samples starting at index and writes zero wherever the source index falls
		/// outside the source, so frames near either edge come out zero-padded. The destination
		/// must hold at least length entries.
		/// </summary>
		internal static void Copy(float[] source, int index, float[] _destination, out float[] destination, int length)
		{
			destination = _destination;
			int i = 0;
			int sourceIndex = index;
			while (i < length)
			{
				destination[i] = ((TimeStretch.IsRange(sourceIndex, -1, source.Length))
					? source[sourceIndex]
					: 0f);
				i++;
				sourceIndex++;
			}
		}

		/// <summary>
		/// Hann window 0.5 − 0.5·cos(2πi/(Length−1)) over the first winSize entries. For example,
		/// with Length 5 the step is π/2, giving 0, 0.5, 1, 0.5, 0.
		/// </summary>
		internal static void Hanning(float[] _data, out float[] data, int winSize)
		{
			data = _data;
			float step = TimeStretch.TWO_PIf / (data.Length - 1);
			for (int i = 0; i < winSize; i++)
			{
				data[i] = 0.5f - 0.5f * (float)Math.Cos(i * step);
			}
		}

		/// <summary>
		/// For non-negative pos this is the ceiling: 2.3 truncates to 2 and becomes 3, while 4.0
		/// stays 4.
		/// </summary>
		internal static void Ceil(float pos, out int ceil)
		{
			ceil = (int)pos;
			if (ceil != pos)
			{
				ceil = ceil + 1;
			}
		}

		/// <summary>
		/// Unnormalised sinc of an angle in radians. SincInterp passes π times a sample distance
		/// and returns early at integer positions, so it never passes a zero distance.
		/// </summary>
		internal static float Sinc(float rad)
		{
			return (float)Math.Sin(rad) / rad;
		}

		/// <summary>
		/// Rectangular complex value; CarToPol reuses the real and img fields to hold magnitude and
		/// angle.
		/// </summary>
		internal struct Complex
		{
			public Complex(float real, float img)
			{
				this.real = real;
				this.img = img;
			}

			public float Mag()
			{
				float squared = this.real * this.real + this.img * this.img;
				if (squared == 0f)
				{
					return 0f;
				}
				return (float)Math.Sqrt(squared);
			}

			public float Angle()
			{
				return (float)Math.Atan2(this.img, this.real);
			}

			/// <summary>
			/// Divides by multiplying by the conjugate and dividing by |b|², and returns 0+0i for a
			/// zero divisor. For example, (1+1i)/(1+1i) gives |b|² = 2, real = (1+1)/2 = 1 and img
			/// = (1−1)/2 = 0.
			/// </summary>
			public static TimeStretch.Complex operator /(TimeStretch.Complex a, TimeStretch.Complex b)
			{
				float divisorMag = b.Mag();
				if (divisorMag == 0f)
				{
					return new TimeStretch.Complex(0f, 0f);
				}
				return new TimeStretch.Complex((a.real * b.real + a.img * b.img) / (divisorMag * divisorMag), (a.img * b.real - a.real * b.img) / (divisorMag * divisorMag));
			}

			public static TimeStretch.Complex operator *(TimeStretch.Complex a, TimeStretch.Complex b)
			{
				return new TimeStretch.Complex(a.real * b.real - a.img * b.img, a.real * b.img + a.img * b.real);
			}

			public float real;

			public float img;
		}

		/// <summary>
		/// Multiplies b by a in place, element by element over a.Length, so b must be at least as
		/// long as a.
		/// </summary>
		internal static void Multiply(float[] a, float[] _b, out float[] b)
		{
			b = _b;
			for (int i = 0; i < a.Length; i++)
			{
				b[i] *= a[i];
			}
		}

		/// <summary>
		/// SincInterp calls this as (pos − index)·π to turn a sample distance into a sinc argument.
		/// </summary>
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

		/// <summary>
		/// Sum of absolute differences between frame and the source run starting at index. Source
		/// positions out of range count as zero, so they add |frame[i]|.
		/// </summary>
		internal static float distance(float[] source, int index, float[] frame, int length)
		{
			float total = 0f;
			for (int i = 0; i < length; i++)
			{
				if (index > -1 && index < source.Length)
				{
					total += TimeStretch.abs(source[index] - frame[i]);
				}
				else
				{
					total += TimeStretch.abs(frame[i]);
				}
				index++;
			}
			return total;
		}

		/// <summary>
		/// Tries start offsets index..index+range−1 and returns the first one with the smallest
		/// distance, so ties keep the earlier offset. With range ≤ 0 it returns index unchanged.
		/// </summary>
		internal static int minDistance(float[] source, int index, int range, float[] target, int length)
		{
			int end = index + range;
			int result = index;
			float bestDistance = float.MaxValue;
			while (index < end)
			{
				float candidate = TimeStretch.distance(source, index, target, length);
				if (candidate < bestDistance)
				{
					bestDistance = candidate;
					result = index;
				}
				index++;
			}
			return result;
		}

		/// <summary>
		/// Same search, but also reports the best distance through d, which stays float.MaxValue
		/// when no offset is tried.
		/// </summary>
		internal static int minDistance(float[] source, int index, int range, float[] target, int length, out float d)
		{
			int end = index + range;
			int result = index;
			float bestDistance = float.MaxValue;
			while (index < end)
			{
				float candidate = TimeStretch.distance(source, index, target, length);
				if (candidate < bestDistance)
				{
					bestDistance = candidate;
					result = index;
				}
				index++;
			}
			d = bestDistance;
			return result;
		}

		/// <summary>
		/// Truncated, unwindowed sinc interpolation with size taps on each side. An in-range
		/// integer pos returns its sample directly. Otherwise each i adds the samples at
		/// trunc(pos−i) and ceil(pos+i), weighted by sinc of their distance. For example, at pos
		/// 2.25, i = 0 uses indices 2 and 3 and i = 1 uses 1 and 4. Indices outside x add nothing.
		/// </summary>
		internal static float SincInterp(float[] x, float pos, uint size)
		{
			int lowerIndex = (int)pos;
			if (lowerIndex == pos && TimeStretch.IsRange(lowerIndex, -1, x.Length))
			{
				return x[lowerIndex];
			}
			float sum = 0f;
			for (int i = 0; i < size; i++)
			{
				lowerIndex = (int)(pos - i);
				if (TimeStretch.IsRange(lowerIndex, -1, x.Length))
				{
					sum += TimeStretch.Sinc(TimeStretch.AddMul(pos, -(float)lowerIndex, 3.14159274f)) * x[lowerIndex];
				}
				int upperIndex;
				TimeStretch.Ceil(pos + i, out upperIndex);
				if (TimeStretch.IsRange(upperIndex, -1, x.Length))
				{
					sum += TimeStretch.Sinc(TimeStretch.AddMul(pos, -(float)upperIndex, 3.14159274f)) * x[upperIndex];
				}
			}
			return sum;
		}

		/// <summary>
		/// destination[i] is the source value interpolated at index + i·scale, with 128 taps.
		/// </summary>
		internal static void Resample(float[] source, int index, float[] _destination, out float[] destination, int length, float scale)
		{
			destination = _destination;
			float position = index;
			int i = 0;
			while (i < length)
			{
				destination[i] = TimeStretch.SincInterp(source, position, 128u);
				i++;
				position += scale;
			}
		}

		/// <summary>
		/// The step (sourceLength−1)/(targetLength−1) maps the first and last target samples onto
		/// the first and last source samples. For 5 samples resampled to 3 the step is 2, so the
		/// positions read are 0, 2 and 4.
		/// </summary>
		internal static void Resample(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength)
		{
			target = _target;
			float step = 1f / ((float)targetLength - 1f) * ((float)sourceLength - 1f);
			for (int i = 0; i < targetLength; i++)
			{
				target[i] = TimeStretch.SincInterp(source, i * step, 128u);
			}
		}

		/// <summary>
		/// Uses a window of about 8.8 ms and an output hop of about 3.2 ms; at 44100 Hz these round
		/// to 388 and 141 samples. The source position advances by hop·ratio per frame, so the same
		/// content is spread over more or fewer output samples. Dft followed by Idft reproduces the
		/// windowed frame up to rounding before it is overlap-added.
		/// </summary>
		internal static void PVocoder(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float ratio = (float)sourceLength / (float)targetLength;
			int windowLength = (int)(samplerate * 0.0088f + 0.5f);
			int hop = (int)(0.0032f * samplerate + 0.5f);
			float analysisHop = hop * ratio;
			int halfWindow = windowLength / 2;
			float sourcePos = 0f;
			float[] frame = new float[windowLength];
			TimeStretch.Complex[] spectrum = new TimeStretch.Complex[windowLength];
			float[] window = new float[windowLength];
			TimeStretch.Hanning(window, out window, windowLength);
			int targetPos = 0;
			while (targetPos < targetLength)
			{
				// Centres the analysis frame on sourcePos; the −0.5 is added before int
				// truncation.
				TimeStretch.Copy(source, (int)(sourcePos - halfWindow - 0.5f), frame, out frame, windowLength);
				TimeStretch.Multiply(window, frame, out frame);
				TimeStretch.Dft(frame, spectrum, out spectrum, windowLength);
				TimeStretch.Idft(spectrum, frame, out frame, windowLength);
				TimeStretch.Sum(frame, windowLength, target, out target, targetPos - halfWindow);
				targetPos += hop;
				sourcePos += analysisHop;
			}
		}

		/// <summary>
		/// Each frame resamples windowLength source samples at step 1/ratio and takes their DFT.
		/// Synthesis then evaluates that spectrum at windowLength·ratio output points, which are
		/// Hann-windowed and overlap-added with a hop of 38.5/93 of the output frame.
		/// </summary>
		internal static void RSA(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float ratio = (float)sourceLength / (float)targetLength;
			int windowLength = (int)(samplerate * 0.0088f + 0.5f);
			float[] frame = new float[windowLength];
			TimeStretch.Complex[] spectrum = new TimeStretch.Complex[windowLength];
			float[] outFrame = new float[(int)(windowLength * ratio + 0.5f)];
			float[] window = new float[outFrame.Length];
			TimeStretch.Hanning(window, out window, outFrame.Length);
			int hop = (int)(outFrame.Length * 38.5f / 93f + 0.5f);
			float sourcePos = 0f;
			int targetPos = 0;
			while (targetPos < targetLength)
			{
				// Recomputed from targetPos on every frame rather than accumulated, so rounding in
				// hop cannot drift the source position.
				sourcePos = targetPos * ratio;
				// Resamples the analysis window with step 1/ratio, starting at the source position
				// that maps to this output sample.
				TimeStretch.Resample(source, (int)(sourcePos - 0.5f), frame, out frame, windowLength, 1f / ratio);
				TimeStretch.Dft(frame, spectrum, out spectrum, windowLength);
				TimeStretch.Synthesis(spectrum, outFrame, out outFrame, outFrame.Length);
				TimeStretch.Multiply(window, outFrame, out outFrame);
				TimeStretch.Sum(outFrame, outFrame.Length, target, out target, targetPos - outFrame.Length / 2);
				targetPos += hop;
			}
		}

		/// <summary>
		/// Like RSA, but it copies the source frame directly instead of resampling. The output
		/// frame is windowLength/ratio long and the hop is 29/88 of it.
		/// </summary>
		internal static void Sinusoidal(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			target = _target;
			float ratio = (float)sourceLength / (float)targetLength;
			int windowLength = (int)(samplerate * 0.0088f + 0.5f);
			float[] frame = new float[windowLength];
			TimeStretch.Complex[] spectrum = new TimeStretch.Complex[windowLength];
			float[] outFrame = new float[(int)(windowLength / ratio + 0.5f)];
			float[] window = new float[outFrame.Length];
			TimeStretch.Hanning(window, out window, outFrame.Length);
			int hop = (int)(outFrame.Length * 29f / 88f + 0.5f);
			float sourcePos = 0f;
			int targetPos = 0;
			while (targetPos < targetLength)
			{
				// Same mapping as targetPos * ratio, computed from the two lengths.
				sourcePos = (float)targetPos / (float)targetLength * (float)sourceLength;
				TimeStretch.Copy(source, (int)(sourcePos - 0.5f), frame, out frame, windowLength);
				TimeStretch.Dft(frame, spectrum, out spectrum, windowLength);
				TimeStretch.Synthesis(spectrum, outFrame, out outFrame, outFrame.Length);
				TimeStretch.Multiply(window, outFrame, out outFrame);
				TimeStretch.Sum(outFrame, outFrame.Length, target, out target, targetPos - outFrame.Length / 2);
				targetPos += hop;
			}
		}

		/// <summary>
		/// WSOLA-style overlap-add of 2·hop Hann-windowed source frames at half-frame overlap. Each
		/// frame after the first is placed at the source offset whose first hop samples best match,
		/// by L1 distance, what is already in the target just before targetPos.
		/// </summary>
		internal static void SOLA(float[] source, uint sourceLength, float[] _target, out float[] target, uint targetLength, uint samplerate)
		{
			target = _target;
			int hop = (int)(samplerate * 0.006f + 0.5f);
			// Integer division shrinks hop slightly so it divides targetLength more evenly. For
			// example, with hop 265 and targetLength 1000, 1000/265 = 3 and 1000/3 = 333.
			hop = (int)(targetLength / (targetLength / hop));
			int frameLength = hop * 2;
			int targetPos = 0;
			int sourcePos = 0;
			float[] window = new float[frameLength];
			TimeStretch.Hanning(window, out window, frameLength);
			float[] tail = new float[hop];
			float[] frame = new float[frameLength];
			while (targetPos < targetLength)
			{
				if (targetPos == 0)
				{
					// The first frame starts one hop before zero; Copy zero-pads it and Sum clips
					// the part before the target start.
					TimeStretch.Copy(source, targetPos - hop, frame, out frame, frameLength);
					TimeStretch.Multiply(window, frame, out frame);
					TimeStretch.Sum(frame, frameLength, target, out target, targetPos - hop);
				}
				else
				{
					// Takes the hop samples just before targetPos, which hold only the previous
					// frame's second half so far, as the template to match.
					TimeStretch.Copy(target, targetPos - hop, tail, out tail, hop);
					// Searches 2*hop candidate offsets starting one hop before the proportional
					// source position. The first best match wins on ties.
					int index = TimeStretch.minDistance(source, sourcePos - hop, frameLength, tail, hop);
					TimeStretch.Copy(source, index, frame, out frame, frameLength);
					TimeStretch.Multiply(window, frame, out frame);
					TimeStretch.Sum(frame, frameLength, target, out target, targetPos - hop);
				}
				targetPos += hop;
				// Rounded proportional mapping from the output position to the source position.
				sourcePos = (int)((float)targetPos / (float)targetLength * (float)sourceLength + 0.5f);
			}
		}

		/// <summary>
		/// Multiply-accumulate: a = _a + b·c.
		/// </summary>
		internal static void fast_add(float b, float c, float _a, out float a)
		{
			a = _a + b * c;
		}

		/// <summary>
		/// Naive O(n²) DFT over the first n samples. The imaginary part uses +sin, so img
		/// accumulates Σx·sin, and Idft and Synthesis use the matching sign.
		/// </summary>
		internal static void Dft(float[] x, TimeStretch.Complex[] _data, out TimeStretch.Complex[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i].img = 0f;
				data[i].real = 0f;
			}
			float step = TimeStretch.TWO_PIf / n;
			for (int j = 0; j < n; j++)
			{
				data[j].real = 0f;
				data[j].img = 0f;
				float binStep = j * step;
				for (int k = 0; k < n; k++)
				{
					data[j].real = data[j].real + x[k] * (float)Math.Cos(k * binStep);
					data[j].img = data[j].img + x[k] * (float)Math.Sin(k * binStep);
				}
			}
		}

		/// <summary>
		/// For real input this inverts Dft: x[k] = (1/n)·Σ(Re·cos + Im·sin), so Dft then Idft
		/// returns the frame up to float rounding.
		/// </summary>
		internal static void Idft(TimeStretch.Complex[] X, float[] _data, out float[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i] = 0f;
			}
			float step = TimeStretch.TWO_PIf / n;
			for (int j = 0; j < n; j++)
			{
				float binStep = j * step;
				for (int k = 0; k < n; k++)
				{
					float angle = k * binStep;
					data[k] = data[k] + (X[j].real * (float)Math.Cos(angle) + X[j].img * (float)Math.Sin(angle)) / n;
				}
			}
		}

		/// <summary>
		/// Converts in place: real becomes the magnitude and img becomes the atan2 angle in
		/// radians. PolToCar applies the reverse conversion.
		/// </summary>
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

		/// <summary>
		/// Works like Idft but may produce a different number of points than there are bins. Basis
		/// frequencies come from X.Length while the scaling uses n, and with n equal to X.Length it
		/// matches Idft.
		/// </summary>
		internal static void Synthesis(TimeStretch.Complex[] X, float[] _data, out float[] data, int n)
		{
			data = _data;
			for (int i = 0; i < n; i++)
			{
				data[i] = 0f;
			}
			float step = TimeStretch.TWO_PIf / X.Length;
			for (int j = 0; j < X.Length; j++)
			{
				float binStep = j * step;
				for (int k = 0; k < n; k++)
				{
					float angle = k * binStep;
					data[k] = data[k] + (X[j].real * (float)Math.Cos(angle) + X[j].img * (float)Math.Sin(angle)) / n;
				}
			}
		}

		/// <summary>
		/// Allocates a zeroed target of targetLength and dispatches on method. A value outside the
		/// enum returns that zero buffer; SOLA takes its arguments in a different order.
		/// </summary>
		public static void Process(float[] source, TimeStretch.Method method, out float[] target, uint sourceLength, uint targetLength, uint samplerate)
		{
			TimeStretch.Zeros(out target, targetLength);
			switch (method)
			{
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

		/// <summary>
		/// Chooses a method by the length difference in seconds. Below 5 ms it uses Resample, below
		/// 10 ms RSA, below 21 ms Sinusoidal and below 105 ms SOLA. Larger differences use PVocoder
		/// when the target is longer, otherwise SOLA down to 0.1 s followed by PVocoder.
		/// </summary>
		internal static void Automatic(float[] _target, out float[] target, float[] source, uint sourceLength, uint targetLength, uint samplerate)
		{
			// The ulong subtraction wraps and the cast to long restores the sign; for example, 100
			// − 150 becomes 2^64 − 50 and then −50. At 44100 Hz, a source of 44100 and a target of
			// 44500 give about −0.00907 s, which selects RSA.
			float difference = (float)((long)((ulong)sourceLength - (ulong)targetLength)) / (float)samplerate;
			if (difference < 0.005f && difference > -0.005f)
			{
				TimeStretch.Resample(_target, out target, source, sourceLength, targetLength);
				return;
			}
			if (difference < 0.01f && difference > -0.01f)
			{
				TimeStretch.RSA(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			if (difference < 0.021f && difference > -0.021f)
			{
				TimeStretch.Sinusoidal(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			if (difference < 0.105f && difference > -0.105f)
			{
				TimeStretch.SOLA(source, sourceLength, _target, out target, targetLength, samplerate);
				return;
			}
			if (difference < 0f)
			{
				TimeStretch.PVocoder(_target, out target, source, sourceLength, targetLength, samplerate);
				return;
			}
			// First pass: SOLA into a fresh 100 ms buffer, whose contents are then copied into a
			// new source array for PVocoder.
			int firstPassLength = (int)(0.1f * samplerate + 0.5f);
			TimeStretch.SOLA(source, sourceLength, new float[firstPassLength], out target, (uint)firstPassLength, samplerate);
			source = new float[firstPassLength];
			TimeStretch.Copy(target, 0, source, out source, firstPassLength);
			TimeStretch.PVocoder(_target, out target, source, sourceLength, targetLength, samplerate);
		}

		/// <summary>
		/// Selector for Process; Automatic picks one of the other methods.
		/// </summary>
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
