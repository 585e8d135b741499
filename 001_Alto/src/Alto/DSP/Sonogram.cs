using System;
using System.Collections.Generic;

namespace Alto.DSP
{
  /// <summary>
  /// Autocorrelation sonogram: each output row compares a frame with a second frame offset by the
  /// minimum lag, one value per lag in the range 0 to WinSize-1.
  /// </summary>
  class Sonogram
  {
    public int WinSize { get; set; }
    public int HopSize { get; set; }
    public float[] Data { get; set; }
    public float SampleRate { get; set; }
    public float TopFrequency { get; set; }


    // this is a matrix containing all the values of the output
    // first dimension is the windows
    // second dimension is the lag times (winsize)
    public float[][] Output { get; set; }

    /// <summary>
    /// calculated frequency scale for visualization purposes
    /// </summary>
    public float[] FrequencyScale { get; set; }

    /// <summary>
    /// Both frames must be WinSize long; result is sized by WinSize but indexed up to a.Length.
    /// </summary>
    float[] CrossCorrelation(float[] a, float[] b)
    {
      float[] result = new float[WinSize];

      for (int lag = 0; lag < a.Length; lag++)
      {
        result[lag] = 0;
        // Only overlapping samples are summed, so longer lags sum fewer products.
        for (int i = 0; i + lag < b.Length; i++)
        {
          result[lag] += a[i] * b[i + lag];
        }
        // Averaging over the overlap count (a.Length - lag) keeps long lags comparable; negative
        // sums and anything below -96 dB both clamp to -96.
        result[lag] = result[lag] < 0 ? -96 : Math.Max(-96, 10 * (float)Math.Log10(result[lag] / (a.Length - lag)));
      }
      return RescaleSonogram(result);
    }

    /// <summary>
    /// dB are from (-96,0) max, so give it from 0 to 1
    /// </summary>
    private float[] RescaleSonogram(float[] tmp)
    {
      for (int ii = 0; ii < tmp.Length; ii++)
      {
        // Maps -96 dB to 0 and 0 dB to 1, e.g. -48 dB becomes 0.5; values above 0 dB land above 1.
        tmp[ii] = (tmp[ii] / 96) + 1;
      }
      return tmp;
    }

    /// <summary>
    /// split the data into fixed-size frames that are centered on the output sample
    /// that we are performing the auto-correlation calc for
    /// </summary>
    /// <param name="initLag"></param>
    private IEnumerator<float[]> Split(int initLag)
    {
      // Frames are centred on offset, so WinSize/2 samples before it are read; positions before
      // the start of Data are filled with zeros.
      for (int offset = initLag; offset < Data.Length; offset += HopSize)
      {
        var y = new float[WinSize];
        for (int ii = 0; ii < WinSize; ii++)
        {
          if (offset + ii < WinSize / 2)
          {
            y[ii] = 0;
          }
          else if (offset - (WinSize / 2) + ii < Data.Length)
          {
            y[ii] = Data[offset - (WinSize / 2) + ii];
          }
          else
          {
            y[ii] = 0;
          }
        }

        yield return y;
      }
    }

    /// <summary>
    /// The minimum lag time
    /// calculated as sample rate divided by highest frequency of interest, rounded to the nearest integer and at least 2
    /// </summary>
    /// <returns></returns>
    private int GetMinimumLagTime()
    {
      // Example: 44100 Hz with a 1000 Hz top frequency gives 44.1 + 0.5, truncated to 44; never
      // less than 2.
      return Math.Max((int)((SampleRate / TopFrequency) + 0.5f), 2);
    }

    /// <summary>
    /// Calculate the frequency scale
    /// </summary>
    public float[] GetFrequencyScale()
    {
      var result = new float[WinSize];

      var n = GetMinimumLagTime();
      for (int ii = 0; ii < WinSize; ii++)
      {
        // Row ii of the output corresponds to lag n + ii, so frequency falls as the index grows,
        // e.g. 44100 / 44 is about 1002 Hz.
        result[ii] = SampleRate / (n + ii);
      }
      return result;
    }

    /// <summary>
    /// calculate the actual sonogram
    /// </summary>
    public void CalculateSonogram(IEnumerator<float[]> frame1, IEnumerator<float[]> frame2)
    {
      var tmp = new List<float[]>();
      // Stops at the shorter sequence; the second one starts later and so yields fewer frames.
      while (frame1.MoveNext() && frame2.MoveNext())
      {
        tmp.Add(CrossCorrelation(frame1.Current, frame2.Current));
      }
      Output = tmp.ToArray();
    }


    /// <summary>
    /// Extract the Sonogram
    /// </summary>
    public static Sonogram Extract(float[] data, float samplerate, uint winsize, uint hopsize, float topFrequency)
    {
      var tmp = new Sonogram { Data = data, SampleRate = samplerate, WinSize = (int)winsize, HopSize = (int)hopsize, TopFrequency = topFrequency };
      // The second frame sequence is shifted by the minimum lag, which is the lag FrequencyScale
      // assigns to column 0.
      tmp.CalculateSonogram(tmp.Split(0), tmp.Split(tmp.GetMinimumLagTime()));
      tmp.FrequencyScale = tmp.GetFrequencyScale();
      return tmp;
    }

  }
}
