using System;

namespace Alto.DSP
{
  /// <summary>
  /// Short-time magnitude spectra of a signal: one Spectrum per frame of fftSize windowed
  /// samples, the frames windowSlide samples apart. The last frames are zero-padded.
  /// </summary>
  public class Spectrogram
  {
    private Spectrum[] m_frames;
    private float m_sampleRate;
    private uint m_windowSlide;

    public Spectrogram(float[] data, int fftSize, uint windowSlide, Window.WindowType windowType, float sampleRate)
    {
      m_sampleRate = sampleRate;
      m_windowSlide = windowSlide;

      int numFrames = (int)Math.Ceiling((float)data.Length / (float)windowSlide);
      m_frames = new Spectrum[numFrames];
      for (int i = 0; i < numFrames; i++)
      {
        uint offset = (uint)i * windowSlide;
        float[] frame = new float[fftSize];
        for (int j = 0; j < fftSize && offset + j < data.Length; j++)
        {
          frame[j] = data[offset + j];
        }
        Window.ApplyWindow(frame, windowType);

        // Spectrum pads the frame to a power of two and keeps the bins from DC to Nyquist.
        m_frames[i] = new Spectrum(frame);
        m_frames[i].SampleRate = sampleRate;
        m_frames[i].Offset = offset;
      }
    }

    public Spectrum[] Frames
    {
      get { return m_frames; }
    }

    public float SampleRate
    {
      get { return m_sampleRate; }
    }

    public uint WindowSlide
    {
      get { return m_windowSlide; }
    }
  }
}
