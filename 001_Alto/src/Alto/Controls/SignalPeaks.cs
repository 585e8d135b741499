using System;

namespace Alto.Controls
{
	/// <summary>
	/// Represents the peaks of a Signal.
	/// </summary>
	[Serializable]
	public class SignalPeaks
	{
    #region Private fields

    /// <summary>
    /// Each element covers one horizontal step of samples: min is always &lt;= 0 and max is always
    /// &gt;= 0.
    /// </summary>
    private float[] m_min;       // Array of signal minima.
      private float[] m_max;       // Array of signal maxima.

    #endregion

    #region Public properties

    /// <summary>
    /// Return/set the array of signal minima.
    /// </summary>
    public float[] Min
    {
      get
      {
        return m_min;
      }
      set
      {
        m_min = value;
      }
    }

    /// <summary>
    /// Return/set the array of signal maxima.
    /// </summary>
    public float[] Max
    {
      get
      {
        return m_max;
      }
      set
      {
        m_max = value;
      }
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Default constructor.
    /// </summary>
		public SignalPeaks()
		{
		}

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="numPeaks">The number of peaks.</param>
    public SignalPeaks(uint numPeaks)
    {
      m_min = new float[numPeaks];
      m_max = new float[numPeaks];
    }
    
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="signal">The signal for which peaks must be extracted.</param>
    /// <param name="numPeaks">The number of peaks.</param>
    public SignalPeaks(Signal signal, uint numPeaks)
		{
      uint offsetStart = 0;
      uint offsetEnd = signal.Length;

      // When the input is rejected, zero-filled arrays of the requested size are used, which draw
      // as a flat line.
      if (!InitFromSignalRange(new Signal[1] { signal }, numPeaks, ref offsetStart, ref offsetEnd))
      {
        m_min = new float[numPeaks];
        m_max = new float[numPeaks];
      }
		}

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="signal">The signal for which peaks must be extracted.</param>
    /// <param name="numPeaks">The number of peaks.</param>
    /// <param name="offsetStart">The offset at which the peak computation starts.</param>
    /// <param name="offsetEnd">The offset at which the peak computation ends.</param>
    public SignalPeaks(Signal signal, uint numPeaks, ref uint offsetStart, ref uint offsetEnd)
    {
      if (!InitFromSignalRange(new Signal[1] { signal }, numPeaks, ref offsetStart, ref offsetEnd))
      {
        m_min = new float[numPeaks];
        m_max = new float[numPeaks];
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="signals">The signals for which peaks must be extracted.</param>
    /// <param name="numPeaks">The number of peaks.</param>
    /// <param name="offsetStart">The offset at which the peak computation starts.</param>
    /// <param name="offsetEnd">The offset at which the peak computation ends.</param>
    public SignalPeaks(Signal[] signals, uint numPeaks, ref uint offsetStart, ref uint offsetEnd)
    {
      if (!InitFromSignalRange(signals, numPeaks, ref offsetStart, ref offsetEnd))
      {
        m_min = new float[numPeaks];
        m_max = new float[numPeaks];
      }
    }
    #endregion

    #region Peak processing
    /// <summary>
    /// Compute peaks for given signal(s).
    /// </summary>
    /// <param name="signals">The Signals for which peaks must be computed.</param>
    /// <param name="numPeaks">The number of peaks.</param>
    /// <param name="offsetStart">The offset at which the peak computation starts.</param>
    /// <param name="offsetEnd">The offset at which the peak computation ends.</param>
    private bool InitFromSignalRange(Signal[] signals, uint numPeaks, ref uint offsetStart, ref uint offsetEnd)
    {
      // The range is checked against the first signal only; the loop below makes sure every signal
      // has the same length and sample rate.
      if (signals == null || signals.Length == 0 || numPeaks == 0 || offsetStart > signals[0].Length || offsetEnd > signals[0].Length || offsetStart > offsetEnd)
        return false;

      foreach (Signal s1 in signals)
      {
        if (s1 == null)
          return false;

        foreach (Signal s2 in signals)
        {
          if (s2 == null)
            return false;

          if (s1.SampleRate != s2.SampleRate)
            return false;

          if (s1.Length != s2.Length)
            return false;
        }
      }

      // A zero-length range is rejected unless it starts at 0; 0..0 means the whole signal.
      if (offsetStart > 0 && offsetStart == offsetEnd)
        return false;

      if (offsetStart == 0 && offsetEnd == 0)
        offsetEnd = signals[0].Length;

      uint pixels = numPeaks;
      uint step = 0;
      uint offset = 0;

      // With fewer samples than requested peaks, each peak holds exactly one sample and the arrays
      // shrink to the sample count.
      if (offsetEnd - offsetStart < pixels)
      {
        pixels = offsetEnd - offsetStart;
        m_min = new float[pixels];
        m_max = new float[pixels];

        step = 1;
        offset = offsetStart;
      }
      else
      {
        m_min = new float[pixels];
        m_max = new float[pixels];
        // The step is sized for the whole signal; for example 10000 samples over 400 peaks gives a
        // step of 25.
        step = (uint)Math.Ceiling((float)signals[0].Length / (float)pixels);

        if (offsetStart != 0 || offsetEnd != signals[0].Length)
        {
          // For a sub-range, the step is sized for the range and the start is snapped down to a
          // multiple of the step. With start=1030, end=3030, 400 peaks: step=5, start=1030,
          // end=3030.
          step = (uint)Math.Ceiling((float)(offsetEnd - offsetStart) / (float)numPeaks);
          
          offset = (offsetStart / step) * step;
          offsetStart = offset;
          offsetEnd = offsetStart + step * numPeaks;

          // Clamping the end does not shorten the arrays; columns past the data reuse the last
          // value read because of the check below.
          if (offsetEnd > signals[0].Length)
            offsetEnd = signals[0].Length;
        }
      }

      for (uint i = 0; i < pixels; i++)
      {
        float min = float.MaxValue;
        float max = float.MinValue;

        float y = 0;

        for (uint j = 0; j < step; j++)
        {
          foreach (Signal signal in signals)
          {
            // Past the data, y keeps the previous sample (or 0 at first), which stops reads
            // outside the array for the last partial step.
            if (offset < signal.Data.Length)
            {
              y = signal.Data[offset];
            }

            if (y > max)
              max = y;
            if (y < min)
              min = y;
          }

          offset++;
        }

        // Each peak is forced to include zero so every column spans the centre line.
        if (min > 0)
          min = 0;
        if (max < 0)
          max = 0;

        m_min[i] = min;
        m_max[i] = max;
      }

      return true;
    }
    #endregion      
  }
}
