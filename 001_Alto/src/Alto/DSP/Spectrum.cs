/*
 * Holds per-bin magnitudes and phases with a sample rate, and converts them in place between
 * linear and dB scale and from magnitude to power, recording the current scale and type in flags.
 * Frequency lookups map hertz to bins on the assumption that the arrays span 0 up to half the
 * sample rate. A static path cuts an audio file into 1024-sample frames hopped by 512, takes each
 * frame's magnitude spectrum, sums bins into bands from Band.InitializeERBBands, and then averages
 * those band vectors over all frames. Comparison is handed to a supplied ISpectralDistance.
 */
using System;
using System.Collections.Generic;
using Alto.Metrics;

namespace Alto.DSP
{
  public class Spectrum
  {
    public enum SpectrumType
    {
      Magnitude,
      Power
    }

    public enum SpectrumScale
    {
      Linear,
      Logarithmic
    }

    public struct SpectralPeak
    {
      public float magnitude;
      public float frequency;
      public float phase;
      public float binPos;
      public float binWidth;
      public override string ToString() {
        return "(" + frequency.ToString ("N3") + "," + magnitude.ToString ("N3") + ")";
      }
    }


    private float[] m_magnitudes;
    private float[] m_phases;
    private float m_sampleRate;
    private uint m_offset;
    private SpectrumType m_type;
    private SpectrumScale m_scale;

    public Spectrum() : this(0) { }
    public Spectrum(int size)
    {
      m_magnitudes = new float[size];
      m_phases = new float[size];
    }

    /// <summary>
    /// Stores the given arrays themselves, so later in-place conversions also change the caller's
    /// arrays.
    /// </summary>
    public Spectrum(float[] magnitudes, float[] phases)
    {
      m_magnitudes = magnitudes;
      m_phases = phases;
    }

    /// <summary>
    /// Only magnitudes and phases are kept from the transform, so SampleRate stays 0 until it is
    /// set, and the bin lookups below depend on it.
    /// </summary>
    public Spectrum(float[] data)
    {
      MathUtils.ZeroPad(ref data, (int)MathUtils.NextPowerOf2(data.Length));
      var spectrum = Fourier.MagnitudeSpectrum(data);
      m_magnitudes = spectrum.Magnitudes;
      m_phases = spectrum.m_phases;
    }

    public uint Size
    {
      get { return (uint)m_magnitudes.Length; }
      // Reallocates only when the length changes; the new arrays are all zero and the old contents
      // are lost.
      set
      {
        if (value != m_magnitudes.Length)
        {
          m_magnitudes = new float[value];
          m_phases = new float[value];
        }
      }
    }

    public float SampleRate
    {
      get { return m_sampleRate; }
      set { m_sampleRate = value; }
    }

    public float[] Magnitudes
    {
      get { return m_magnitudes; }
    }

    public float[] Phases
    {
      get { return m_phases; }
    }

    public SpectrumType Type
    {
      get { return m_type; }
    }

    public SpectrumScale Scale
    {
      get { return m_scale; }
    }

    public uint Offset
    {
      get { return m_offset; }
      set { m_offset = value; }
    }

    public void ToLogScale()
    {
      // Max starts at 0, so all-zero or all-negative input leaves it at 0 and every bin becomes
      // -96. Otherwise bins are divided by the peak, so the peak maps to LinearToDB(1).
      float max = 0.0f;

      // find maximum val
      for (uint i = 0; i < m_magnitudes.Length; i++)
      {
        if (m_magnitudes[i] > max)
        {
          max = m_magnitudes[i];
        }
      }

      for (uint i = 0; i < m_magnitudes.Length; i++)
      {
        if (max != 0)
        {
          m_magnitudes[i] = Converter.LinearToDB(m_magnitudes[i] / max);
        }
        else
        {
          m_magnitudes[i] = -96.0f;
        }
      }
      m_scale = SpectrumScale.Logarithmic;
    }

    public void ToLinearScale()
    {
      for (uint i = 0; i < m_magnitudes.Length; i++)
      {
        // This does not undo ToLogScale's division by the peak, so a round trip leaves magnitudes
        // relative to the old peak.
        m_magnitudes[i] = Converter.DBToLinear(m_magnitudes[i]);
      }

      m_scale = SpectrumScale.Linear;
    }

    public void ToPowerSpectrum()
    {
      for (uint i = 0; i < m_magnitudes.Length; i++)
      {
        // Squares in place without checking Type, so calling this twice squares the values again.
        m_magnitudes[i] *= m_magnitudes[i];
      }
      m_type = SpectrumType.Power;
    }

    public float GetBinFrequencyRange()
    {
      // Treats the bins as Length-1 equal steps from 0 to half the sample rate; at 44100 Hz with
      // 513 bins that is 22050/512, about 43.07 Hz.
      return (m_sampleRate / 2.0f) / (m_magnitudes.Length - 1);
    }

    public int GetFrequencyBin(float frequency)
    {
      // The result is truncated: with 44100 Hz and 513 bins, 1000 Hz gives 1000*512/22050 = 23.2,
      // so bin 23.
      return (int)(frequency * (m_magnitudes.Length - 1) / (m_sampleRate / 2.0f));
    }

    public float GetBinCenterFrequency(int bin)
    {
      // Adds half a bin width to the bin's start; bin 23 at 43.07 Hz width gives about 990.5 +
      // 21.5 = 1012.1 Hz.
      return (bin * GetBinFrequencyRange()) + (GetBinFrequencyRange() / 2.0f);
    }

    public float GetMagnitude(float frequency)
    {
      var freqBin = GetFrequencyBin(frequency);
      return m_magnitudes[freqBin];
    }

    public float GetPhase(float frequency)
    {
      var freqBin = GetFrequencyBin(frequency);
      return m_phases[freqBin];
    }

    public bool IsNormalized()
    {
      if (m_magnitudes == null || m_magnitudes.Length == 0)
      {
        return false;
      }

      // Linear values must lie in [0, 1] and log values in [-96, 0]; a single value outside the
      // range fails the check.
      if (m_scale == SpectrumScale.Linear)
      {
        for (int i = 0; i < m_magnitudes.Length; i++)
        {
          if (m_magnitudes[i] < 0.0f || m_magnitudes[i] > 1.0f)
          {
            return false;
          }
        }
      }
      else
      {
        for (int i = 0; i < m_magnitudes.Length; i++)
        {
          if (m_magnitudes[i] < -96.0f || m_magnitudes[i] > 0.0f)
          {
            return false;
          }
        }
      }
      return true;
    }

    public void Normalize()
    {
      bool converted = false;
      // A log spectrum is converted to linear first so the peak division acts on amplitudes, then
      // converted back afterwards.
      if (m_scale == SpectrumScale.Logarithmic)
      {
        converted = true;
        ToLinearScale();
      }

      float max = float.MinValue;
      for (int i = 0; i < m_magnitudes.Length; i++)
      {
        if (m_magnitudes[i] > max)
        {
          max = m_magnitudes[i];
        }
      }

      if (max == 0)
      {
        return;
      }

      for (int i = 0; i < m_magnitudes.Length; i++)
      {
        m_magnitudes[i] /= max;
      }

      if (converted)
      {
        ToLogScale();
      }
    }

    /// <summary>
    /// Calculate the average energy of each perceptual band over all frames
    /// </summary>
    /// <param name="audioFile"></param>
    /// <param name="numBands"></param>
    /// <returns></returns>
    public static float[] CalculateSpectralBands(AudioFile audioFile, uint numBands)
    {
      var metrics = new List<float[]>();
      uint fftSize = 1024;
      // Half-size hops give overlapping frames; numFrames is ceil(frames/512), so 44100 frames
      // give 87 frames.
      uint hopSize = fftSize / 2;
      float sr = audioFile.SampleRate;

      // perceptual bands
      var bands = new Band();
      bands.InitializeERBBands(0, sr / 2.0f, numBands);

      for (int i = 0; i < bands.Bands.Length; i++)
      {
        // Counts are cleared because the bin-mapping loop below tallies them, and they later
        // divide the band sums.
        bands.Bands[i].NumFFTBins = 0;
      }

      // quickly find the band for each FFT bin
      int[] fft2Band = new int[(fftSize / 2) + 1];
      int whichBand = 0;
      for (int i = 0; i < fft2Band.Length; i++)
      {
        // Bin i lies at i*sr/1024 Hz and goes to the first band, counting on from the previous
        // bin's band, whose center frequency is not below that.
        while ((i * sr / fftSize) > bands.Bands[whichBand].CenterFreq)
        {
          ++whichBand;
        }
        fft2Band[i] = whichBand;
        bands.Bands[whichBand].NumFFTBins++;
      }


      uint offset = 0;
      uint length = fftSize;
      uint numFrames = (uint)Math.Ceiling((float)audioFile.Frames / (float)hopSize);
      for (uint i = 0; i < numFrames; i++)
      {
        // framing/hopping
        offset = hopSize * i;

        // zero-pad and fill the time-domain input buffer
        float[] data = new float[length];
        for (uint j = 0; j < fftSize; j++)
        {
          // Takes only the first channel of each interleaved frame; positions past the end of the
          // file read as zero.
          if (offset + j < audioFile.Frames)
            data[j] = audioFile.Data[(j + offset) * audioFile.Channels];
          else
            data[j] = 0;
        }

        // magnitude only spectrum
        var magSpectrum = Fourier.MagnitudeSpectrum(data);

        // average into perceptual bands
        float[] featureVector = new float[Band.NumBands];
        for (int j = 0; j < magSpectrum.Magnitudes.Length; j++)
        {
          // fftSize / 2 is unsigned integer division, 512, which scales every magnitude before it
          // is added into its band.
          magSpectrum.Magnitudes[j] /= fftSize / 2;
          featureVector[fft2Band[j]] += magSpectrum.Magnitudes[j];
        }

        // divide total band energy by num samples and put in FV
        for (int j = 0; j < featureVector.Length; j++)
        {
          // Turns each band sum into a mean over the number of bins mapped to that band.
          featureVector[j] /= bands.Bands[j].NumFFTBins;
        }
        metrics.Add(featureVector);
      }

      return CalculateAverageFrames(ref metrics);
    }

    public static float[] CalculateAverageFrames(ref List<float[]> spectralBands)
    {
      // Each entry ends up as the mean of that band over all frames; with an empty list the
      // division is 0/0 and gives NaN.
      float[] covariances = new float[Band.NumBands]; // fix to N bands

      for (int i = 0; i < Band.NumBands; i++)
      {
        // calculate average
        float averageValue = 0;
        for (int j = 0; j < spectralBands.Count; j++)
        {
          averageValue += spectralBands[j][i];
        }
        averageValue /= spectralBands.Count;

        covariances[i] = averageValue;
      }
      return covariances;
    }

    public float Compare(ref Spectrum otherSpectrum, ISpectralDistance spectralDistance)
    {
      // The result depends entirely on the distance object passed in, which receives this spectrum
      // first.
      return spectralDistance.Calculate(this, otherSpectrum);
    }
  }
}
