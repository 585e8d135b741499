/*
 * Adds a tuned resonance to a signal. For each noise band, a bandpass filter feeds a one-second
 * ring-buffer delay loop that subtracts its scaled delayed sample. The bands' delayed samples are
 * summed by amplitude, divided by a normalization factor, passed through three chained allpass
 * filters and mixed with the dry input. Initialize builds the bands and must run before Tick, Mute
 * or ProcessFirstChannel, which all read m_bands. Pitch and Spread move the cutoffs through
 * UpdateFilters once bands exist, while Feedback and DryWetMix are read on every sample.
 */
using System;



namespace VelteNex.DSP
{
 /// <summary>
 /// ノイズバンドの共鳴体
 /// </summary>
  internal class Resonator
 {
  #region Public Properties
        /// <summary>
        /// Returns the samples needed for the longest loop to fall by 60 dB:
        /// maxDelay·ln(0.001)/ln(0.99 + 0.0099·feedback). With feedback 0 that is about 687 passes,
        /// so 68,730 samples for a maximum delay of 100; feedback 1 gives about 69,074 passes.
        /// </summary>
        public int TailSize()
  {
            
            return (int)Math.Round(m_maxDelay * Math.Log(0.001f/*-60dBFS 振幅1000分の1以下*/) / Math.Log(m_feedback*0.0099f + 0.99f));
  }

        #endregion

        #region Private Fields and Methods
        /// <summary>
        /// Per-band state: the filter, the ring buffer with its write position Index, the source
        /// Frequency and Bandwidth kept for recomputing, and the derived Cutoff and Delay in
        /// samples.
        /// </summary>
        class Band
  {
   public Band()
   {
    Index = 0;
   }
   public Bandpass Bandpass { get; set; }
   public float[] Buffer { get; set; }
   public float Frequency { get; set; }
   public float Cutoff { get; set; }
   public float Amplitude { get; set; }
   public float Bandwidth { get; set; }
   public int Index { get; set; }
   public int Delay { get; set; }
  }

  //ダイアログで変更可能な設定
  float m_feedback, m_pitch, m_spread, m_dryWetMix;

  /// <summary>
  /// Ten times the sum of the raw band amplitudes taken before the dB mapping; the wet sum is
  /// divided by it.
  /// </summary>
  float m_normalize;

  //リサンプリング用
  float[] m_apbuf1, m_apbuf2, m_apbuf3;


  /// <summary>
  /// Longest band delay in samples, read by TailSize.
  /// </summary>
  int m_maxDelay;
  Resonator.Band[] m_bands;
  AllpassFilter m_allpass1, m_allpass2, m_allpass3;

        private float LimitRange(float f)
        {
            // This is only an upper bound: values above half the sample rate are cut to it, and
            // smaller or negative values pass unchanged.
            return (f <= VelteNex.SampleRate * 0.5f) ? f : (VelteNex.SampleRate * 0.5f);
        }
        #endregion

        #region Public Methods
        public void Initialize(NoiseBand[] noisebands)
  {
            m_bands = new Resonator.Band[noisebands.Length];

            m_normalize = 0.0f;

            m_maxDelay = 0;
            for (int i = 0; i < noisebands.Length; ++i)
            {
                Resonator.Band band = new Resonator.Band();

                // Interpolates between -96 and 0 dB by the band's Amplitude, then converts the
                // result to a linear gain.
                band.Amplitude = Converter.DBToLinear(Interpolation.Linear(-96.0f, 0.0f, noisebands[i].Amplitude));
                band.Frequency = noisebands[i].Frequency;
                //m_pitch = 中心周波数,周波数帯を移動させる
                band.Cutoff = LimitRange(noisebands[i].Frequency * m_spread + m_pitch);
                band.Bandwidth = noisebands[i].Bandwidth;

                // The resonance is 1/(0.001 + bandwidth·(0.999 − 0.099·cutoff/Nyquist)). Bandwidth
                // 1 gives about 1.0 near 0 Hz and 1.11 at Nyquist, and bandwidth 0 gives 1000.
                band.Bandpass = new Bandpass(band.Cutoff, 1.0f / (0.001f + noisebands[i].Bandwidth * (0.999f - 0.099f * band.Cutoff * 2 / VelteNex.SampleRate)));

                //リングバッファでバッファを持つ(1秒分)
                band.Buffer = new float[(int)Math.Floor(VelteNex.SampleRate * 1.0f)];

                //Delay
                band.Delay = (int)Math.Round(0.5f / band.Cutoff * VelteNex.SampleRate);

                m_bands[i] = band;

                m_normalize += noisebands[i].Amplitude;

                // Delay, set just above, is half a period of the cutoff: 1000 Hz at a rate of
                // 48000 gives 24 samples.
                if (m_bands[i].Delay > m_maxDelay)
                {
                    m_maxDelay = m_bands[i].Delay;
                }
            }

            m_normalize *= 10.0f;

            //Resampling(共鳴音が一部ヨレるので、応急処置的なことをしています。
            //10,11,12 msのバッファ
            m_apbuf1 = new float[(int)Math.Round((double)(VelteNex.SampleRate * 0.01))];
            // Buffers of about 10, 11 and 12 ms (480, 528 and 576 samples at 48000); each allpass
            // gets its own buffer and 0.5 feedback, and starts muted.
            m_apbuf2 = new float[(int)Math.Round((double)(VelteNex.SampleRate * 0.011))];
            m_apbuf3 = new float[(int)Math.Round((double)(VelteNex.SampleRate * 0.012))];
            m_allpass1 = new AllpassFilter();
            m_allpass1.SetBuffer(m_apbuf1, m_apbuf1.Length);
            m_allpass1.Feedback = 0.5f;
            m_allpass1.Mute();

            m_allpass2 = new AllpassFilter();
            m_allpass2.SetBuffer(m_apbuf2, m_apbuf2.Length);
            m_allpass2.Feedback = 0.5f;
            m_allpass2.Mute();

            m_allpass3 = new AllpassFilter();
            m_allpass3.SetBuffer(m_apbuf3, m_apbuf3.Length);
            m_allpass3.Feedback = 0.5f;
            m_allpass3.Mute();
        }
        public void Mute()
        {
            // Clears only the delay buffers and the allpass state; bandpass state and each band's
            // write Index are left as they are.
            for (int i = 0; i < m_bands.Length; ++i)
            {
                var band = m_bands[i];
                var buf = band.Buffer;
                for(int j=0; j<buf.Length;++j)
                {
                    buf[j] = 0.0f;
                }
            }
            m_allpass1.Mute();
            m_allpass2.Mute();
            m_allpass3.Mute();
        }

        public float Tick(float x)
        {
            float y = 0.0f;
            // With no bands the input passes through unchanged, because mixing x with itself
            // returns x.
            if (m_bands.Length == 0)
            {
                y = x;
            }
            else
            {
                for (int i = 0; i < m_bands.Length; ++i)
                {
                    //共鳴音を再生するバッファ数が途中で変更された時にバッファオーバーが起きる(Delayの値によっては)
                    float fbCoef = m_feedback * 0.0099f + 0.99f;
                    // Feedback 0.5 gives 0.99495. Below 1e-6 the coefficient is 0, so the loops
                    // add nothing to the wet sum.
                    if (m_feedback < 1e-06f)
                    {
                        fbCoef = 0.0f;
                    }
                    //バンドパスを通した音を作る
                    //バッファ遅れさせてバッファに持つ
                    var bandLowpassOut = m_bands[i].Bandpass.Tick(x);
                    /*! 内部バッファを回す */
                    int readIndex = m_bands[i].Index - m_bands[i].Delay;
                    // The delayed sample is read before the new one is written, so a Delay of 0
                    // reads the sample written one full buffer ago. The loop also keeps the index
                    // valid when Delay exceeds the buffer, taking the delay modulo its length.
                    while (readIndex < 0)
                    {
                        readIndex += m_bands[i].Buffer.Length;
                    }
                    /*! 出力に加算 */
                    y += m_bands[i].Buffer[readIndex] * m_bands[i].Amplitude * fbCoef;
                    /*! バッファに書きこむ */
                    m_bands[i].Buffer[m_bands[i].Index] = bandLowpassOut - m_bands[i].Buffer[readIndex] * fbCoef;

                    // Increment内部バッファ index
                    m_bands[i].Index += 1;
                    // Wraps the write position after one second of samples.
                    if (m_bands[i].Index == m_bands[i].Buffer.Length)
                    {
                        m_bands[i].Index = 0;
                    }

                }
                //経緯に計算していただいております
                y /= m_normalize;

                //ハイカットする
                y = m_allpass1.Tick(m_allpass2.Tick(m_allpass3.Tick(y)));
            }
            // DryWetMix is the interpolation weight from dry x toward wet y.
            return Interpolation.Linear(x, y, m_dryWetMix);
        }

        /// <summary>
        /// Processes an interleaved buffer in place, touching only samples 0, channel, 2·channel
        /// and so on. Each control array holds one value per a2kRate processed samples and is
        /// interpolated linearly between neighbours. All four arrays are indexed within basePitch's
        /// length, so the others must be at least that long.
        /// </summary>
        public void ProcessFirstChannel(float[] audioBuffer, int inputLength, int channel, float[] basePitch, float[] spread, float[] feedback, float[] wetdrymix, int a2kRate)
        {
            if (m_bands.Length == 0)
            {
                return;
            }

            //Buffer全体を音声信号レート(samplingRate)から制御信号レート(a2kRate)にしながら更新する処理
            {
                int frame = 0;
                int bufferIndex = 0;
                // With a single control value the next index is 0, so the parameters stay
                // constant.
                int nextBufferIndex = Math.Min(1, basePitch.Length - 1);
                for (int i = 0; i < inputLength; i += channel)
                {
                    // With a2kRate 64 and frame 16, the weight between the current and next
                    // control values is 0.25.
                    float scale = frame / (float)a2kRate;
                    // Setting Pitch or Spread rebuilds every band filter whenever the value
                    // changes, which can happen on every sample.
                    Pitch = Interpolation.Linear(basePitch[bufferIndex], basePitch[nextBufferIndex], scale);
                    Spread = Interpolation.Linear(spread[bufferIndex], spread[nextBufferIndex], scale);
                    Feedback = Interpolation.Linear(feedback[bufferIndex], feedback[nextBufferIndex], scale);
                    DryWetMix = Interpolation.Linear(wetdrymix[bufferIndex], wetdrymix[nextBufferIndex], scale);

                    float x = audioBuffer[i];
                    float y = 0.0f;
                    for (int j = 0; j < m_bands.Length; ++j)
                    {
                        //共鳴音を再生するバッファ数が途中で変更された時にバッファオーバーが起きる(Delayの値によっては)

                        float fbCoef = m_feedback * 0.0099f + 0.99f;
                        if (m_feedback < 1e-06f)
                        {
                            fbCoef = 0.0f;
                        }
                        //バンドパスを通した音を作る
                        //バッファ遅れさせてバッファに持つ
                        var bandLowpassOut = m_bands[j].Bandpass.Tick(x);
                        /*! 内部バッファを回す */
                        int readIndex = m_bands[j].Index - m_bands[j].Delay;
                        while (readIndex < 0)
                        {
                            readIndex += m_bands[j].Buffer.Length;
                        }

                        /*! 出力に加算 */
                        y += m_bands[j].Buffer[readIndex] * m_bands[j].Amplitude * fbCoef;
                        /*! バッファに書きこむ */
                        m_bands[j].Buffer[m_bands[j].Index] = bandLowpassOut - m_bands[j].Buffer[readIndex] * fbCoef;

                        // Increment内部バッファ index
                        m_bands[j].Index += 1;
                        if (m_bands[j].Index == m_bands[j].Buffer.Length)
                        {
                            m_bands[j].Index = 0;
                        }
                    }

                    //経緯に計算していただいております
                    y /= m_normalize;

                    //ハイカットする
                    y = m_allpass1.Tick(m_allpass2.Tick(m_allpass3.Tick(y)));

                    audioBuffer[i] = Interpolation.Linear(x, y, m_dryWetMix);
                    //次の呼び出しでちゃんとの値になるとは思うけど、バッファオーバーするかもしれないので、念の為、条件分岐をつけてる。
                    frame++;
                    if (frame == a2kRate)
                    {
                        frame = 0;
                        // Both indices stop at the last element. With three values and a2kRate 64,
                        // frames 0–63 glide from value 0 to value 1, frames 64–127 from 1 to 2,
                        // and later frames hold value 2.
                        if (bufferIndex + 1 < basePitch.Length)
                        {
                            bufferIndex++;
                        }
                        if (nextBufferIndex + 1 < basePitch.Length)
                        {
                            nextBufferIndex++;
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Recomputes cutoff, filter settings, delay and maximum delay from the stored Frequency
        /// and Bandwidth. Ring buffers and write positions are kept, so a changed Delay just reads
        /// a different past sample.
        /// </summary>
        private void UpdateFilters()
  {
            int maxdelay = 0;
            for (int i = 0; i < m_bands.Length; ++i)
            {
                //m_pitch = 中心周波数,周波数帯を移動させる
                m_bands[i].Cutoff = LimitRange(m_bands[i].Frequency * m_spread + m_pitch);
                m_bands[i].Bandpass.SetFrequency(m_bands[i].Cutoff);
                m_bands[i].Bandpass.SetResonance(1.0f / (0.001f + m_bands[i].Bandwidth * (0.999f - 0.099f * m_bands[i].Cutoff * 2 / VelteNex.SampleRate)));


                //Delay
                m_bands[i].Delay = (int)Math.Round(0.5f * VelteNex.SampleRate / m_bands[i].Cutoff);

                maxdelay = Math.Max(maxdelay, m_bands[i].Delay);
            }
            m_maxDelay = maxdelay;
        }

  
  public float DryWetMix
  {
   get
   {
    return m_dryWetMix;
   }
   set
   {
    m_dryWetMix = value;
   }
  }

  public float Spread
  {
   get
   {
    return m_spread;
   }
   set
   {
    if (value != m_spread)
    { 
     m_spread = value;
    
     // Before Initialize there are no bands; the value is stored and Initialize uses it.
     if(m_bands != null)
     {
      UpdateFilters();
     }
    }
   }
  }
  public float Pitch
  {
   get
   {
    return m_pitch;
   }
   set
   {
    if (value != m_pitch)
    {
     m_pitch = value;
     
     if(m_bands != null)
     {
      UpdateFilters();
     }
    }
   }
  }
  public float Feedback
  {
   get
   {
    return m_feedback;
   }
   set
   {
    m_feedback = value;
   }
  }
  #endregion

 };
}
