/*
 * Builds window functions as new float arrays of a requested length, with one static method per
 * shape. CreateWindow maps a WindowType and an optional single parameter to the matching method.
 * ApplyWindow builds a window as long as a signal and multiplies it into the signal in place. Most
 * shapes divide by length - 1 or by the half-length, so lengths of at least 2 are expected, and no
 * state is shared between calls.
 */
using System;

namespace Alto.DSP
{
    public class Window
    {
        public enum WindowType
        {
          Bartlett = 0,
          Blackman,
          BlackmanHarris,
          BlackmanNuttall,
          CosineTapered,
          FlatTop,
          Gaussian,
          HalfSine,
          HalfSineCubed,
          Hamming,
          Hanning,
          Kaiser,
          Lanczos,
          Nuttall,
          Parzen,
          Rectangular,
          Trapezoid,
          Triangular,
          Tukey,
          Welch
        }

        /// <summary>
        /// The private constructor means the class is used only through its static methods.
        /// </summary>
        private Window() { }

    /// <summary>
    /// Rises linearly from 0 and falls back to 0 in steps of 2 / (length - 1). For example, length
    /// 5 gives tmp 0.5 and the values 0, 0.5, 1, 0.5, 0.
    /// </summary>
    static public float[] Bartlett(uint length) {
      float[] wn = new float[length];
      uint half = (uint)(length / 2u);
      float tmp = 2.0f / (length - 1);
      for (uint n = 0; n < half; n++) {
        wn[n] = tmp * n;
      }
      for (uint n = half; n < length; n++) {
        wn[n] = 2.0f - tmp * n;
      }
      return wn;
    }
    
    static public float[] Blackman(uint length) {
      float[] wn = new float[length];
      double tmp = 2 * Math.PI / (length - 1u);
      for (uint n = 0; n < length; n++) {
        double tmp2 = tmp * n;
        // tmp2 + tmp2 is the doubled angle for the second cosine term.
        wn[n] = 0.42f - 0.5f * (float)Math.Cos(tmp2) + 0.08f * (float)Math.Cos(tmp2 + tmp2);
      }
      return wn;
    }
    /// <summary>
    /// BlackmanHarris, BlackmanNuttall, Nuttall and FlatTop share one form: an alternating-sign sum
    /// of cosines of x = 2 pi n / (length - 1), differing only in their constants.
    /// </summary>
    static public float[] BlackmanHarris(uint length) {
      float[] wn = new float[length];
      uint l = (uint)(length - 1);
      for (uint n = 0; n < length; n++) {
        float x = (float)(2 * Math.PI * n / l);
        wn[n] = (float)(0.35875 - 0.48829 * Math.Cos(x) + 0.14128 * Math.Cos(2 * x) - 0.01168 * Math.Cos(3.0 * x));
      }
      return wn;
    }
    static public float[] BlackmanNuttall(uint length) {
      float[] wn = new float[length];
      uint l = (uint)(length - 1);
      for (uint n = 0; n < length; n++) {
        float x = (float)(2 * Math.PI * n / l);
        wn[n] = (float)(0.3635819 - 0.4891775 * Math.Cos(x) + 0.1365995 * Math.Cos(2 * x) - 0.0106411 * Math.Cos(3.0 * x));
      }
      return wn;
    }
    static public float[] CosineTapered(uint length, float alpha) {
      float[] wn = new float[length];
      // M is the integer half-length and a is the number of tapered samples at each end. The
      // raised-cosine taper is computed for the left end and mirrored onto the right. For example,
      // length 9 with alpha 0.5 gives M = 4, a = 2 and the values 0, 0.5, 1, 1, 1, 1, 1, 0.5, 0.
      // With alpha 0, a is 0 and every sample is 1.
      uint M = (uint)((length - 1) / 2);
      uint a = (uint)(alpha * length / 2);
      for (uint n = 0; n < a; n++) {
        float x = (n - alpha * M) / (alpha * M);
        wn[n] = 1.0f / 2 * (1 + (float)Math.Cos(Math.PI * x));
        wn[length - n - 1] = wn[n];
      }
      for (uint n = a; n < length - a; n++) {
        wn[n] = 1.0f;
      }
      return wn;
    }
    static public float[] FlatTop(uint length) {
      float[] wn = new float[length];
      uint l = (uint)(length - 1);
      for (uint n = 0; n < length; n++) {
        float x = (float)(2 * Math.PI * n / l);
        // These constants are not scaled to a peak of 1: at x = pi the terms add to 1 + 1.93 +
        // 1.29 + 0.388 + 0.032 = 4.64.
        wn[n] = (float)(1.0 - 1.93 * Math.Cos(x)
             + 1.29 * Math.Cos(2 * x)
             - 0.388 * Math.Cos(3.0 * x)
             + 0.032 * Math.Cos(4.0 * x));
      }
      return wn;
    }
    static public float[] Gaussian(uint length, float alpha) {
      float[] wn = new float[length];
      uint M = (uint)((length - 1) / 2);
      for (uint n = 0; n < length; n++) {
        // (int)n - M is evaluated as a signed long, so x is -1 at the first sample and 1 at sample
        // 2M. With alpha 0.5 the ends are exp(-0.5), about 0.607.
        float x = (float)(((int)n - M) / (float)M);
        wn[n] = (float)Math.Exp(-alpha * x * x);
      }
      return wn;
    }
    static public float[] HalfSine(uint length) {
      float[] wn = new float[length];
      double tmp = Math.PI / (length - 1u);
      for (uint n = 0; n < length; n++) {
        wn[n] = (float)Math.Sin(n * tmp);
      }
      return wn;
    }
    static public float[] HalfSineCubed(uint length) {
      float[] wn = new float[length];
      double tmp = Math.PI / (length - 1u);
      for (uint n = 0; n < length; n++) {
        wn[n] = (float)Math.Sin(n * tmp);
        // Multiplying the sine by its own square gives sin cubed.
        wn[n] *= wn[n] * wn[n];
      }
      return wn;
    }
    static public float[] Hamming(uint length) {
      float[] wn = new float[length];
      double tmp = 2 * Math.PI / (length - 1u);
      for (uint n = 0; n < length; n++) {
        wn[n] = 0.54f - 0.46f * (float)Math.Cos(n * tmp);
      }
      return wn;
    }
    static public float[] Hanning(uint length) {
      float[] wn = new float[length];
      double tmp = 2.0 * Math.PI / (length - 1.0);
      for (uint n = 0; n < length; n++) {
        wn[n] = 0.5f * (1 - (float)Math.Cos(n * tmp));
      }
      return wn;
    }
    static public float[] Kaiser(uint length, float alpha) {
      float[] wn = new float[length];
      // The first loop sums the series I0(alpha) = sum over k of ((alpha / 2)^k / k!)^2. Here u
      // holds the current term's square root and px holds k. The loop stops once consecutive
      // partial sums differ by no more than stop.
      float i0alpha = 0;
      float px = 0;
      float t = 1;
      float u = 1;
      float x = 1;
      float stop = 1e-14f;
      float p = alpha / 2;
      while ((x < -stop) || (x > stop)) {
        px += 1;
        u *= p / px;
        t += u * u;
        x = i0alpha - t;
        i0alpha = t;
      }
      // Each sample evaluates the same series at alpha * sqrt(1 - xx^2), with xx running from -1
      // to 1, and divides the result by I0(alpha). So the centre is 1 and both ends are 1 /
      // I0(alpha); for example, alpha 0.5 gives I0 of about 1.0635 and ends of about 0.940.
      float M = (length - 1) / 2.0f;
      for (uint n = 0; n < length; n++) {
        float xx = (n - M) / M;
        p = alpha * (float)Math.Sqrt(1.0 - xx * xx);
        // The series variables are reset so that each sample's sum starts again from the k = 0
        // term.
        i0alpha = px = 0;
        float tn = u = x = 1;
        p /= 2;
        while ((x < -stop) || (x > stop)) {
          px += 1;
          u *= p / px;
          tn += u * u;
          x = i0alpha - tn;
          i0alpha = tn;
        }
        wn[n] = tn / t;
      }
      return wn;
    }
    static public float[] Lanczos(uint length) {
      float[] wn = new float[length];
      float n2 = (length - 1.0f) / 2.0f;
      float n = -n2;
      for (uint i = 0; i < length; i++) {
        // x runs from -pi to pi, so the ends are sin(pi) / pi, close to 0. The x == 0 branch gives
        // the centre sample of an odd length its limit of 1 instead of 0 / 0.
        float x = (float)(Math.PI * n / n2);
        if (x != 0) {
          wn[i] = (float)Math.Sin(x) / x;
        } else {
          wn[i] = 1;
        }
        n += 1.0f;
      }
      return wn;
    }
    static public float[] Nuttall(uint length) {
      float[] wn = new float[length];
      uint l = length - 1;
      for (uint n = 0; n < length; n++) {
        float x = (float)(2 * Math.PI * n / l);
        wn[n] = (float)(0.355768 - 0.487396 * Math.Cos(x) + 0.144232 * Math.Cos(2 * x) - 0.012604 * Math.Cos(3.0 * x));
      }
      return wn;
    }
    static public float[] Parzen(uint length) {
      float[] wn = new float[length];
      float half = length / 2.0f;
      float centre = (length - 1) / 2.0f;
      for (uint n = 0; n < length; n++) {
        // k is the distance from the centre, and r is that distance as a fraction of half the
        // length. Samples within centre / 2 of the middle use the cubic 1 - 6r^2(1 - r); the rest
        // use 2(1 - r)^3. For example, length 5 gives 0.016, 0.424, 1, 0.424, 0.016.
        float k = Math.Abs((float)n - centre);
        float r = k / half;
        if (k <= centre / 2.0f) {
          wn[n] = 1.0f - 6.0f * r * r * (1.0f - r);
        } else {
          wn[n] = 2.0f * (float)Math.Pow(1.0f - r, 3);
        }
      }
      return wn;
    }
    static public float[] Rectangular(uint length) {
      float[] wn = new float[length];
      for (uint n = 0; n < length; n++) {
        wn[n] = 1;
      }
      return wn;
    }
    static public float[] Trapezoid(uint length) {
      float[] wn = new float[length];
      // Ramps up over the first a samples, holds 1 until b, then ramps down. For example, length 9
      // gives a = 2, b = 6, tmp = 0.5 and the values 0, 0.5, 1, 1, 1, 1, 1, 0.5, 0.
      uint a = (uint)(length / 4);
      uint b = (uint)(length * 3 / 4);
      float tmp = 4.0f / (length - 1);
      for (uint n = 0; n < a; n++) {
        wn[n] = tmp * n;
      }
      for (uint n = a; n < b; n++) {
        wn[n] = 1.0f;
      }
      for (uint n = b; n < length; n++) {
        wn[n] = 4.0f - tmp * n; ;
      }
      return wn;
    }
    static public float[] Triangular(uint length) {
      float[] wn = new float[length];
      uint l = length - 1;
      uint d = length + 1;
      for (uint n = 0; n < length; n++) {
        // Dividing by length + 1 keeps the ends above zero, unlike Bartlett: length 5 gives 0.333,
        // 0.667, 1, 0.667, 0.333.
        wn[n] = 1 - (float)(Math.Abs(2 * (int)n - (int)l) / (float)d);
      }
      return wn;
    }
    static public float[] Tukey(uint length, float alpha) {
      return CosineTapered(length, alpha);
    }
    static public float[] Welch(uint length) {
      float[] wn = new float[length];
      uint l = length - 1;
      for (uint n = 0; n < length; n++) {
        // x maps the sample index onto -1 to 1, so 1 - x^2 is 0 at both ends and 1 midway.
        float x = (float)((2.0f * n - l) / (float)l);
        wn[n] = 1 - x * x;
      }
      return wn;
    }

    /// <summary>
    /// With no parameters every type is handled, and the four shapes that take one get 0.5. With
    /// exactly one parameter only those four shapes match. Any other combination, such as a
    /// parameter for Hamming or two parameters, falls through to null.
    /// </summary>
    static public float[] CreateWindow(WindowType type, uint length, params float[] parameters) {
      if (parameters.Length == 0) {
        switch (type) {
          case WindowType.Bartlett:
            return Bartlett(length);
          case WindowType.Blackman:
            return Blackman(length);
          case WindowType.BlackmanHarris:
            return BlackmanHarris(length);
          case WindowType.BlackmanNuttall:
            return BlackmanNuttall(length);
          case WindowType.FlatTop:
            return FlatTop(length);
          case WindowType.HalfSine:
            return HalfSine(length);
          case WindowType.HalfSineCubed:
            return HalfSineCubed(length);
          case WindowType.Hamming:
            return Hamming(length);
          case WindowType.Hanning:
            return Hanning(length);
          case WindowType.Lanczos:
            return Lanczos(length);
          case WindowType.Nuttall:
            return Nuttall(length);
          case WindowType.Parzen:
            return Parzen(length);
          case WindowType.Rectangular:
            return Rectangular(length);
          case WindowType.Trapezoid:
            return Trapezoid(length);
          case WindowType.Triangular:
            return Triangular(length);
          case WindowType.Welch:
            return Welch(length);

          // These functions require parameters, but we will use defaults
          case WindowType.CosineTapered:
            return CosineTapered(length, 0.5f);
          case WindowType.Gaussian:
            return Gaussian(length, 0.5f);
          case WindowType.Kaiser:
            return Kaiser(length, 0.5f);
          case WindowType.Tukey:
            return Tukey(length, 0.5f);
        }
      } else if (parameters.Length == 1) {
        switch (type) {
          case WindowType.CosineTapered:
            return CosineTapered(length, parameters[0]);
          case WindowType.Gaussian:
            return Gaussian(length, parameters[0]);
          case WindowType.Kaiser:
            return Kaiser(length, parameters[0]);
          case WindowType.Tukey:
            return Tukey(length, parameters[0]);
        }
      }
      return null;
    }

    /// <summary>
    /// The window has the signal's length and is multiplied in element by element, changing the
    /// caller's array.
    /// </summary>
    static public void ApplyWindow(float[] signal, WindowType type, params float[] parameters) {
      float[] win = CreateWindow(type, (uint)signal.Length, parameters);
      for (uint n = 0; n < signal.Length; n++) {
        signal[n] *= win[n];
      }
    }

  }
}
