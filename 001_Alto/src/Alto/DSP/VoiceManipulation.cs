using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Alto.DSP
{
    // class for voice manipulation
    // this class can convert input voice data to intended P,A,D model voice data

    class VoiceManipulation
    {
        /// <summary>
        /// Input voice data
        /// </summary>
        public float[] Data
        {
            get { return m_sample; }
            set { m_sample = value; }
        }

        /// <summary>
        /// sample rate
        /// </summary>
        public float SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }

        // input language setting
        /// <summary>
        /// Enum class for language setting
        /// </summary>
        public enum Language
        {
            English, Japanese, French, German
        }

        /// <summary>
        /// P envelope of intended voice
        /// </summary>
        public List<PointF> Pleasure
        {
            get { return m_pleasure; }
            set { m_pleasure = value; }
        }

        /// <summary>
        /// A envelope of intended voice
        /// </summary>
        public List<PointF> Arousal
        {
            get { return m_arousal; }
            set { m_arousal = value; }
        }

        /// <summary>
        /// D envelope of intended voice
        /// </summary>
        public List<PointF> Dominance
        {
            get { return m_dominance; }
            set { m_dominance = value; }
        }

        private const int m_winSize = 512;
        private const int m_hopSize = 256;
        private static readonly float m_log2Base = (float)Math.Log(2);

        /// <summary>
        /// Autocorrelation class to calculate autocorrelation of input data for pitch analysis
        /// </summary>
        class Autocorrelation
        {
            public float[] Result { get; private set; }

            public void Analyze(float[] data)
            {
                Result = new float[data.Length];
                for (int t = 0; t < Result.Length; t++)
                {
                    Result[t] = 0;
                    for (int j = 0; j + t < data.Length; j++)
                    {
                        Result[t] += (data[t + j] * data[j]);
                    }
                    // Divides by the number of overlapping products, so each lag is an average
                    // rather than a sum. This keeps long lags from shrinking just because fewer
                    // samples overlap.
                    Result[t] /= (data.Length - t);
                }
            }

            public Autocorrelation(float[] data)
            {
                Analyze(data);
            }
        }

        private float m_sampleRate;
        private float[] m_sample;
        private List<float> m_pitch;
        private List<float> m_amplitude;

        /// <summary>
        /// Structure class of Sentence in input data
        /// </summary>
        struct Sentence
        {
            /// <summary>
            /// Index of sentence start
            /// </summary>
            public int Begin;

            /// <summary>
            /// index of sentence end
            /// </summary>
            public int End;

            /// <summary>
            /// chunks' count in sentence
            /// </summary>
            public int Length;

            /// <summary>
            /// Chunk array
            /// </summary>
            public Chunk[] Chunks;
        }

        /// <summary>
        /// structure for chunk
        /// </summary>
        struct Chunk
        {
            /// <summary>
            /// Index of chunk start
            /// </summary>
            public int Begin;

            /// <summary>
            /// Index of chunk end
            /// </summary>
            public int End;
        };

        private Sentence[] m_segments;
        private float[] m_sound;

        private float m_position;
        private float[] m_pitchshift;
        private float[] m_amplification;
        private float[] m_pitchshiftSmoothing;
        private float[] m_amplificationSmoothing;

        // threshold to calculate the autocorrelation
        private float m_threshold;

        // min and max pitch of model voice
        private float m_minPitch, m_maxPitch;

        // length of sentence
        private float m_sentenceLength;

        // length of chunk
        private float m_chunkLength;

        // pitch upper and lower bounds
        private float m_pitchUpper, m_pitchLower;

        // amplify bound
        private float m_amplifyUpper;

        // silence line
        private float m_silenceline;

        // P A D envelopes
        private List<PointF> m_pleasure;
        private List<PointF> m_arousal;
        private List<PointF> m_dominance;

        private int[] m_sentenceX;
        private float[] m_sentenceY;
        private float[] m_sentenceA;
        private int[] m_chunkX;
        private float[] m_chunkY;
        private float[] m_chunkA;

        // index for P A D
        private int m_pleasureIndex;
        private int m_arousalIndex;
        private int m_dominanceIndex;
        private int m_segmentIndex;

        /// <summary>
        /// linear interpolation
        /// </summary>
        /// <param name="a">minimum value</param>
        /// <param name="b">maximum value</param>
        /// <param name="c">ratio between min and max</param>
        /// <returns></returns>
        private float Linear(float a, float b, float c)
        {
            return a * (1 - c) + b * c;
        }

        /// <summary>
        /// resampling function by sync 
        /// </summary>
        /// <param name="x">resample data</param>
        /// <param name="pos">position of resample</param>
        /// <param name="left">left border of resampling</param>
        /// <param name="right">right border of resampling</param>
        /// <returns></returns>
        private float Resample(float[] x, float pos, int left, int right)
        {
            float y = 0f;
            int k = (int)pos;
            // An exact integer position returns the sample itself. This also avoids evaluating
            // sin(0)/0 at the centre tap.
            if (k == pos && k > -1 && k < x.Length)
            {
                y = x[k];
                return y;
            }

            // Windowed-free sinc interpolation over up to `left` samples at or before pos and
            // `right` samples after it. Taps outside the array contribute nothing.
            for (int i = 0; i < left; i++)
            {
                int j = (int)(pos - i);
                if (j > -1 && j < x.Length)
                {
                    float t = (pos - j) * (float)Math.PI;
                    t = (float)Math.Sin(t) / t;
                    y += t * x[j];
                }
            }
            for (int i = 0; i < right; i++)
            {
                int j = (int)Math.Ceiling(pos + i);
                if (j > -1 && j < x.Length)
                {
                    float t = (pos - j) * (float)Math.PI;
                    t = (float)Math.Sin(t) / t;
                    y += t * x[j];
                }
            }
            return y;
        }

        /// <summary>
        /// clamping for parameters
        /// </summary>
        /// <param name="x">target value</param>
        /// <param name="lo">minimum</param>
        /// <param name="hi">maximum</param>
        /// <returns></returns>
        private float Clamp(float x, float lo, float hi)
        {
            if (x < lo) return lo;
            if (x > hi) return hi;
            return x;
        }

        /// <summary>
        /// Wrap function for P A D when user make envelope
        /// </summary>
        /// <param name="x">target value</param>
        /// <param name="low">minimum</param>
        /// <param name="high">maximum</param>
        /// <returns></returns>
        static float Wrap(float x, float low = 0f, float high = 1f)
        {
            float y;
            if (x < low)
            {
                // Folds x back into [low, high] by whole periods of (high - low). For example,
                // with 0..1, x = 1.3 gives 0.3 and x = -0.2 gives 0.8. A zero-width range divides
                // by zero.
                y = high - low;
                y = x + (float)Math.Ceiling((low - x) / y) * y;
            }
            else if (x > high)
            {
                y = high - low;
                y = x - (float)Math.Ceiling((x - high) / y) * y;
            }
            else
                y = x;

            return y;
        }

        /// <summary>
        /// parameter set function for English
        /// </summary>
        private void SetEnglsih()
        {
            m_threshold = 0.000001f;
            m_minPitch = 40;
            m_maxPitch = 400;

            m_sentenceLength = 14;
            m_chunkLength = 6;

            m_pitchUpper = 6.6f;
            m_pitchLower = 6.6f;

            m_amplifyUpper = 0.1f;
            m_silenceline = 0.0001f;
        }

        /// <summary>
        /// parameter set function for Japansese
        /// </summary>
        private void SetJapanese()
        {
            m_threshold = 0.000001f;
            m_minPitch = 45;
            m_maxPitch = 400;

            m_sentenceLength = 14;
            m_chunkLength = 7;

            m_pitchUpper = 6.6f;
            m_pitchLower = 6.6f;

            m_amplifyUpper = 0.1f;
            m_silenceline = 0.0001f;
        }

        /// <summary>
        /// parameter set function for French
        /// </summary>
        private void SetFrench()
        {
            m_threshold = 0.000001f;
            m_minPitch = 44;
            m_maxPitch = 400;

            m_sentenceLength = 14;
            m_chunkLength = 7;

            m_pitchUpper = 6.6f;
            m_pitchLower = 6.6f;

            m_amplifyUpper = 0.1f;
            m_silenceline = 0.0001f;
        }

        /// <summary>
        /// parameter set function for German
        /// </summary>
        private void SetGerman()
        {
            m_threshold = 0.000001f;
            m_minPitch = 45;
            m_maxPitch = 400;

            m_sentenceLength = 14;
            m_chunkLength = 7;

            m_pitchUpper = 6.6f;
            m_pitchLower = 6.6f;

            m_amplifyUpper = 0.1f;
            m_silenceline = 0.0001f;
        }

        /// <summary>
        /// Smoothing by meanfilter
        /// </summary>
        /// <param name="x">input feature</param>
        /// <param name="y">smoothed feature</param>
        /// <param name="q">meanfilter length</param>
        private void Meanfilter(float[] x, float[] y, int q)
        {
            for (int i = 0; i < x.Length; i++)
            {
                y[i] = 0;
                int lo = i < q / 2 ? 0 : i - q / 2;
                // The upper bound is exclusive, so each window averages hi - lo values.
                int hi = i + q / 2 < x.Length ? i + q / 2 : x.Length - 1;
                for (int j = lo; j < hi; j++)
                {
                    y[i] += x[j];
                }
                y[i] /= (hi - lo);
            }
        }

        /// <summary>
        /// estimate fundamental frequency by autocorrelation
        /// </summary>
        /// <param name="acf">autocorrelation results of input data</param>
        /// <param name="threshold">threshold</param>
        /// <param name="minpitch">minimum pitch of model voice</param>
        /// <param name="maxpitch">maximum pitch of model voice</param>
        /// <returns></returns>
        private float findPitch(float[] acf, float threshold, float minpitch, float maxpitch)
        {
            float max = threshold;
            float pitch = 0;

            int k = 1;

            int maxSize = 0;
            int tempSize;

            // Lag i maps to pitch sampleRate / i. For example, at 44100 Hz a lag of 200 gives
            // 220.5 Hz. A lag wins only if it beats both the best peak count and the best peak
            // value so far, starting from the threshold. If nothing qualifies, the result stays 0.
            for (int i = 1; i + 1 < acf.Length; i++)
            {
                tempSize = i;
                int size = 0;
                float peakvalue = 0;
                k = 1;
                while (tempSize > 0)
                {
                    if (acf[tempSize] > acf[tempSize - 1] && acf[tempSize] > acf[tempSize + 1])
                    {
                        size++;
                        peakvalue = acf[tempSize];
                    }
                    // k restarts for each lag, so the divisor grows only within this lag's scan.
                    k++;
                    tempSize /= k;
                }

                if (size > maxSize && peakvalue > max)
                {
                    maxSize = size;
                    max = peakvalue;
                    pitch = m_sampleRate / i;
                }

            }
            return pitch;
        }

        /// <summary>
        /// find max value for amplitude
        /// </summary>
        /// <param name="buffer">buffer for amplitude</param>
        /// <returns></returns>
        private float findAmplitude(float[] buffer)
        {
            float max = 0;
            for (int i = 0; i < buffer.Length; i++)
            {
                max = Math.Max(Math.Abs(buffer[i]), max);
            }
            return max;
        }

        /// <summary>
        /// track pitch and amplitude
        /// </summary>
        private void Analysis()
        {
            // Frames are rounded up so that a partial last hop still gets a frame. For example,
            // 1000 samples give 4 frames.
            int frames = m_sample.Length / m_hopSize;
            if (m_hopSize * frames < m_sample.Length)
                frames++;

            m_pitch = new List<float>();
            m_amplitude = new List<float>();
            m_sound = new float[frames];

            m_amplification = new float[frames];
            m_pitchshift = new float[frames];
            m_amplificationSmoothing = new float[frames];
            m_pitchshiftSmoothing = new float[frames];
            for (int i = 0; i < frames; i++)
            {
                // Neutral defaults: a gain and speed of 1 leave frames untouched until a contour
                // is computed.
                m_amplification[i] = 1;
                m_pitchshift[i] = 1;
            }
            m_position = 0;

            List<Autocorrelation> acs = new List<Autocorrelation>();
            float[] buf = new float[m_winSize];
            for (int i = 0, j = 0; i < m_sample.Length && j < frames; i += m_hopSize, j++)
            {
                // Each frame window starts one hop before the hop start, so frame j covers samples
                // from j*256 - 256 up to j*256 + 256. Parts outside the input are zero-filled.
                // Windows of 512 with a hop of 256 overlap by half.
                for (int k = 0, t = i - m_hopSize; k < m_winSize && t < i - m_hopSize + m_winSize; k++, t++)
                {
                    if (t > -1 && t < m_sample.Length)
                        buf[k] = m_sample[t];
                    else
                        buf[k] = 0;
                }

                // find amplitude
                m_amplitude.Add(findAmplitude(buf));
                // calculate autocorrelation
                acs.Add(new Autocorrelation(buf));
                // calculate pitch 
                m_pitch.Add(findPitch(acs[j].Result, m_threshold, m_minPitch, m_maxPitch));

                // calculate fundamental frequency
                if (m_pitch[j] < m_minPitch)
                    m_pitch[j] = 0;
                else if (m_pitch[j] > m_maxPitch)
                {
                    // Octave folding: a pitch above the maximum is halved until it fits, for
                    // example 900 to 450 to 225. If halving drops it below the minimum, the frame
                    // is treated as unvoiced (0).
                    while (m_pitch[j] > m_maxPitch)
                        m_pitch[j] /= 2;

                    if (m_pitch[j] < m_minPitch)
                        m_pitch[j] = 0;
                }
            }

            float[] stmp = new float[m_winSize];
            for (int i = 0; i < frames; i++)
            {
                m_sound[i] = 0;
                for (int j = 0; j < m_winSize; j++)
                {
                    // stmp is allocated once and never cleared, so each frame's value is computed
                    // from the running sum of all absolute autocorrelations up to that frame.
                    stmp[j] += (float)Math.Abs(acs[i].Result[j]);
                }
                float sum = stmp.Sum();
                for (int j = 0; j < m_winSize; j++)
                {
                    if (stmp[j] > 0.0f)
                    {
                        float temp = stmp[j] / sum;
                        // This is an entropy in bits of the normalized distribution, divided by
                        // the window size. Zero bins are skipped because log(0) is undefined.
                        m_sound[i] += -(float)(Math.Log(temp) / m_log2Base) * temp;
                    }
                }
                m_sound[i] /= m_winSize;
                // m_sound becomes cumulative and never decreases. Sentences and chunks are then
                // cut at equal steps of this accumulated value rather than at equal frame counts.
                if (i > 0)
                    m_sound[i] += m_sound[i - 1];
            }

            // The number of sentences is the total rounded to the nearest multiple of
            // m_sentenceLength, with at least one. For example, a total of 42 with length 14 gives
            // 3 sentences that each span about 14 units.
            int jmax = (int)((m_sound[frames - 1] / m_sentenceLength) + 0.5f);
            if (jmax < 2)
                jmax = 1;

            m_segments = new Sentence[jmax];

            for (int j = 0; j < jmax; j++)
            {
                // Sentences are contiguous: each starts where the previous one ended.
                m_segments[j].Begin = (j == 0 ? 0 : m_segments[j - 1].End);

                float value = m_sound[frames - 1] / jmax * (j + 1);
                int k = m_segments[j].Begin;
                // Scans forward to the first frame whose cumulative value reaches this sentence's
                // share of the total. The scan stops at frames, so End can equal frames.
                while (k < frames && m_sound[k] < value)
                {
                    k++;
                }

                m_segments[j].End = k;

                float next = m_sound[Math.Min(m_segments[j].End, frames - 1)];
                float pre = m_sound[m_segments[j].Begin];

                // Chunk count uses the same rounding rule with m_chunkLength, with a minimum of 1.
                // For example, a sentence span of 14 with chunk length 7 gives 2 chunks.
                m_segments[j].Length = (int)((next - pre) / m_chunkLength + 0.5f);
                if (m_segments[j].Length < 2)
                    m_segments[j].Length = 1;

                m_segments[j].Chunks = new Chunk[m_segments[j].Length];

                for (int i = 0; i < m_segments[j].Length; i++)
                {
                    // Chunks tile the sentence contiguously, and each is cut at an equal share of
                    // the sentence's cumulative range.
                    m_segments[j].Chunks[i].Begin = (i == 0 ? m_segments[j].Begin : m_segments[j].Chunks[i - 1].End);

                    value = (next - pre) / m_segments[j].Length * (i + 1) + pre;
                    k = m_segments[j].Chunks[i].Begin;
                    while (k < m_segments[j].End && m_sound[k] < value)
                    {
                        k++;
                    }

                    m_segments[j].Chunks[i].End = k;
                }
            }
        }

        /// <summary>
        /// Generate sample
        /// </summary>
        /// <param name="x">output data</param>
        /// <returns></returns>
        private int Generate(out float x)
        {
            x = 0;
            float position = m_position;
            if (position < m_sample.Length)
            {
                // Frame position is fractional. The gain and speed are interpolated between frame
                // i and i+1. Past the last frame, both are held at the last value.
                float f = position / m_hopSize;

                int i = (int)f;
                float t = f - i;
                int j = i + 1;
                if (i >= m_amplificationSmoothing.Length || j >= m_amplificationSmoothing.Length)
                {
                    i = m_amplificationSmoothing.Length - 1;
                    j = m_amplificationSmoothing.Length - 1;
                    t = 0;
                }

                else if (i < 0 || j < 0)
                {
                    i = 0;
                    j = 0;
                    t = 0;
                }
                x = Resample(m_sample, position, 64, 64) * Linear(m_amplificationSmoothing[i], m_amplificationSmoothing[j], t);

                // clamp data to -1 ~ 1
                x = Clamp(x, -1.0f, 1.0f);

                // Advances the read position by the pitch-shift ratio. A ratio above 1 reads
                // faster and raises pitch, and also shortens the output. The output length
                // therefore depends on the shift.
                m_position += Linear(m_pitchshiftSmoothing[i], m_pitchshiftSmoothing[j], t);
            }
            // Returns the input samples remaining, rounded. Tick sets IsDone once this reaches 0.
            return Math.Max(0, (int)(m_sample.Length - position + 0.5f));
        }


        /// <summary>
        /// Randomize PAD curve to control the variation of each word
        /// </summary>
        /// <param name="env">Pleasure or Arousal or Dominance</param>
        /// <param name="variation">variation value</param>
        /// <returns></returns>
        private static List<PointF> Randomize(List<PointF> env, float variation)
        {
            Random rd = Globals.Random;
            List<PointF> ret = new List<PointF>();

            // The first and last points keep their X so the curve still spans the same range. Only
            // Y is perturbed and wrapped into 0..1. An empty list makes First() throw, so at least
            // one point is required.
            ret.Add(new PointF(env.First().X, Wrap(env.First().Y + ((float)rd.NextDouble() - 0.5f) * variation, 0, 1)));
            if (env.Count == 1)
                return ret;
            // Interior X values are wrapped between their neighbours' original X. This keeps them
            // inside the neighbouring interval, so the points stay ordered as long as the input
            // was ordered.
            for (int i = 1; i + 1 < env.Count; i++)
            {
                ret.Add(new PointF(
                    Wrap(env[i].X + ((float)rd.NextDouble() - 0.5f) * variation, env[i - 1].X, env[i + 1].X),
                    Wrap(env[i].Y + ((float)rd.NextDouble() - 0.5f) * variation, 0, 1)));

            }
            ret.Add(new PointF(env.Last().X, Wrap(env.Last().Y + ((float)rd.NextDouble() - 0.5f) * variation, 0, 1)));

            return ret;
        }

        /// <summary>
        /// Input model for setting language
        /// </summary>
        /// <param name="language">language</param>
        public void SetLanguage(Language language)
        {
            // Unknown enum values fall back to English settings.
            switch (language)
            {
                case Language.English:
                    SetEnglsih();
                    break;
                case Language.Japanese:
                    SetJapanese();
                    break;
                case Language.French:
                    SetFrench();
                    break;
                case Language.German:
                    SetGerman();
                    break;
                default:
                    SetEnglsih();
                    break;
            }
        }

        /// <summary>
        /// Initialize every member variable to set start point
        /// </summary>
        public void Initialize()
        {
            // Must follow SetLanguage and the setting of Data and SampleRate, because Analysis
            // reads the language thresholds and the input. The envelopes must be set before the
            // first Tick.
            m_pleasureIndex = 0;
            m_arousalIndex = 0;
            m_dominanceIndex = 0;
            m_segmentIndex = 0;

            m_position = 0;

            m_sentenceX = new int[3];
            m_sentenceY = new float[3];
            m_sentenceA = new float[3];

            m_chunkX = new int[3];
            m_chunkY = new float[3];
            m_chunkA = new float[3];

            IsDone = false;
            Analysis();
        }

        /// <summary>
        /// Index movement for PAD
        /// </summary>
        /// <param name="index">index for P, A, D</param>
        /// <param name="curve">target PAD</param>
        /// <returns></returns>
        private int MovePADIndex(int index, List<PointF> curve)
        {
            for (int i = index; i + 2 < curve.Count; i++)
            {
                // Envelope X is normalized to 0..1 and scaled by the input length here. The index
                // moves by at most one point per call.
                if (curve[i + 1].X * m_sample.Length <= m_position)
                {
                    index++;
                    return index;
                }
            }
            return index;
        }

        /// <summary>
        /// find PAD value
        /// if number of envelope is 1, just return PAD value of first index's.
        /// otherwise the value is interpolated linearly between the current point and the next one
        /// </summary>
        /// <param name="position">Position for generation</param>
        /// <param name="index">current index of PAD</param>
        /// <param name="env">Pleasure or Arousal or Dominance</param>
        /// <returns></returns>
        private float EnvelopeValue(float position, int index, List<PointF> env)
        {
            if (env.Count == 1)
                return env.First().Y;

            float xa = env[index].X;
            float xb = env[index + 1].X;

            // Equal X values would divide by zero, so the later point's value is used.
            if (xa == xb)
                return env[index + 1].Y;

            return Linear(env[index].Y, env[index + 1].Y, (position - xa) / (xb - xa));
        }

        /// <summary>
        /// Index movement for segments
        /// </summary>
        /// <param name="position">Position for generation</param>
        /// <param name="index">index of current segment</param>
        /// <param name="seg">Structure of sentence</param>
        /// <returns></returns>
        private int MoveSegmentIndex(float position, int index, Sentence[] seg)
        {
            for (int i = index; i + 1 < seg.Length; i++)
            {
                // Advances at most one sentence per call, and only once the frame position reaches
                // the current sentence's End.
                if (position >= m_segments[index].End)
                {
                    index++;
                    return index;
                }
            }
            return index;
        }

        /// <summary>
        /// pitch shift per sentence and chunk
        /// </summary>
        private void CalculatePitchShiftAmplitude()
        {
            // x is the frame index used to find the segment. p is the position normalized to 0..1,
            // the unit that envelope X values use.
            float x = m_position / m_hopSize;
            float p = m_position / m_sample.Length;
            int index = MoveSegmentIndex(x, m_segmentIndex, m_segments);
            // Contours are recomputed only at the start and whenever playback crosses into a new
            // sentence. Between those points, the smoothed arrays from the last computation are
            // reused.
            if (m_position != 0 && index == m_segmentIndex)
                return;

            m_segmentIndex = index;
            m_pleasureIndex = MovePADIndex(m_pleasureIndex, m_pleasure);
            float pleasure = EnvelopeValue(p, m_pleasureIndex, m_pleasure);

            m_arousalIndex = MovePADIndex(m_arousalIndex, m_arousal);
            float arousal = EnvelopeValue(p, m_arousalIndex, m_arousal);

            m_dominanceIndex = MovePADIndex(m_dominanceIndex, m_dominance);
            float dominance = EnvelopeValue(p, m_dominanceIndex, m_dominance);

            Sentence current = m_segments[m_segmentIndex];

            m_sentenceX[0] = (current.Begin);
            m_sentenceX[2] = (current.End);
            // The sentence peak sits at 25% to 75% of the sentence as dominance goes from 0 to 1.
            // For example, dominance 0.5 puts it at the midpoint.
            m_sentenceX[1] = m_sentenceX[0] + (int)((m_sentenceX[2] - m_sentenceX[0]) * (dominance * 0.5f + 0.25f) + 0.5f);
            // Start and end levels mirror each other around 1. For example, pleasure 1 gives 0.5
            // at the start and 2 at the end, so the contour rises. Pleasure 0 gives the reverse,
            // and pleasure 0.5 gives a flat 1.
            m_sentenceY[0] = (float)Math.Pow(2, (0.5f - pleasure) * 2);
            m_sentenceY[2] = (float)Math.Pow(2, (pleasure - 0.5f) * 2);
            m_sentenceY[1] = (m_sentenceY[0] + m_sentenceY[2]) * 0.5f;

            // High dominance pulls the midpoint toward 1. Low dominance pulls it toward 0.
            if (dominance > 0.5f)
                m_sentenceY[1] = Linear(m_sentenceY[1], 1, (dominance - 0.5f) * 2);
            else
                m_sentenceY[1] = Linear(0.0f, m_sentenceY[1], dominance * 2);

            m_sentenceA[0] = (float)Math.Pow(2, 0.5f - arousal);
            m_sentenceA[2] = (float)Math.Pow(2, arousal - 0.5f);
            m_sentenceA[1] = (m_sentenceA[0] + m_sentenceA[2]) * 0.5f;

            if (dominance > 0.5f)
                m_sentenceA[1] = Linear(m_sentenceA[1], 1, (dominance - 0.5f) * 2);
            else
                m_sentenceA[1] = Linear(0.0f, m_sentenceA[1], dominance * 2);

            for (int i = 0; i < current.Length; i++)
            {
                m_chunkX[0] = current.Chunks[i].Begin;
                m_chunkX[2] = current.Chunks[i].End;
                // The chunk peak position varies less than the sentence peak: 30% to 70% of the
                // chunk for dominance 0 to 1.
                m_chunkX[1] = m_chunkX[0] + (int)((m_chunkX[2] - m_chunkX[0]) * ((dominance - 0.5) * 0.4 + 0.5) + 0.5);

                m_chunkY[0] = (float)Math.Pow(2, (0.5 - pleasure) * 2);
                m_chunkY[2] = (float)Math.Pow(2, (pleasure - 0.5) * 2);
                m_chunkY[1] = (m_chunkY[0] + m_chunkY[2]) * 0.5f;

                if (dominance > 0.5f)
                    m_chunkY[1] = Linear(m_chunkY[1], 1, (dominance - 0.5f) * 2);
                else
                    m_chunkY[1] = Linear(0.0f, m_chunkY[1], dominance * 2);

                m_chunkA[0] = (float)Math.Pow(2, (0.5 - arousal) * 2);
                m_chunkA[2] = (float)Math.Pow(2, (arousal - 0.5) * 2);
                m_chunkA[1] = (m_chunkA[0] + m_chunkA[2]) * 0.5f;

                if (dominance > 0.5f)
                    m_chunkA[1] = Linear(m_chunkA[1], 1, (dominance - 0.5f) * 2);
                else
                    m_chunkA[1] = Linear(0.5f, m_chunkA[1], dominance * 2);

                for (int j = m_chunkX[0]; j < m_chunkX[2]; j++)
                {
                    int k = 1;
                    // Selects the rising half (k = 1) or the falling half (k = 2) of the
                    // three-point contour for frame j.
                    while (k < 3 && j >= m_chunkX[k])
                    {
                        k++;
                    }
                    int s = 1;
                    while (s < 3 && j >= m_sentenceX[s])
                    {
                        s++;
                    }

                    float cinterpolate = (float)(j - m_chunkX[k - 1]) / (float)(m_chunkX[k] - m_chunkX[k - 1]);

                    // The offset scales with distance from neutral pleasure. For example, pleasure
                    // 1 gives 6.6 * 0.5 * 2 = 6.6, and pleasure 0 gives -6.6.
                    float coffset = pleasure > 0.5f ? m_pitchUpper * (pleasure - 0.5f) : m_pitchLower * (pleasure - 0.5f);
                    coffset *= 2;

                    float sinterpolate = (float)(j - m_sentenceX[s - 1]) / (float)(m_sentenceX[s] - m_sentenceX[s - 1]);


                    // The shift is stored as a ratio to the detected pitch. For example, pitch 110
                    // with a contour sum of 2 and an offset of 6.6 gives (13.2 + 110) / 110, about
                    // 1.12. Unvoiced frames keep their previous ratio.
                    if (m_pitch[j] >= m_minPitch)
                        m_pitchshift[j] = ((Linear(m_chunkY[k - 1], m_chunkY[k], cinterpolate) + Linear(m_sentenceY[s - 1], m_sentenceY[s], sinterpolate)) * coffset + m_pitch[j]) / m_pitch[j];

                    m_pitchshift[j] = Clamp(m_pitchshift[j], 0.5185185f, 2.173913f);
                    // end pitchshift

                    var aoffset = (arousal > 0.5f ? m_amplifyUpper * (arousal - 0.5f) * 2 : 0);
                    if (m_amplitude[j] > 0.01)
                    {
                        m_amplification[j] = ((Linear(m_chunkA[k - 1], m_chunkA[k], cinterpolate) + Linear(m_sentenceA[s - 1], m_sentenceA[s], sinterpolate)) * aoffset + m_amplitude[j]) / m_amplitude[j];
                        m_amplification[j] = Clamp(m_amplification[j], 0.5f, 2);

                        // Caps the gain so the amplified frame peak does not exceed 1.
                        if (m_amplification[j] * m_amplitude[j] > 1)
                            m_amplification[j] = 1 / m_amplitude[j];
                    }
                    else
                        m_amplification[j] = 1;

                    // For silent, unvoiced frames, the ratio depends only on dominance, so
                    // playback speed through pauses follows dominance.
                    if (m_pitch[j] == 0 && m_amplitude[j] < m_silenceline)
                        m_pitchshift[j] = Linear(1, 1.5f, dominance - 0.5f);
                }
            }
            // Smoothing with a length of 7 averages from 3 frames before to 2 frames after each
            // frame, which softens steps between chunks. Generate reads only these smoothed
            // arrays.
            Meanfilter(m_pitchshift, m_pitchshiftSmoothing, 7);
            Meanfilter(m_amplification, m_amplificationSmoothing, 7);
        }

        /// <summary>
        /// tick the data
        /// </summary>
        /// <returns></returns>
        public float Tick()
        {
            // Must run before Generate so that the smoothed arrays match the current sentence.
            CalculatePitchShiftAmplitude();

            float x = 0;
            // Each Tick yields exactly one output sample.
            IsDone = (Generate(out x) <= 0);
            return x;
        }

        /// <summary>
        /// whether the processing is done or not
        /// </summary>
        public bool IsDone { get; set; }

        /// <summary>
        /// Main processing function for proposed voice manipulation system with P, A and D. 
        /// </summary>
        /// <param name="data">input voice data</param>
        /// <param name="sampleRate">sample rate of inputted data</param>
        /// <param name="pleasure">Pleasure of Word given by the user</param>
        /// <param name="arousal">Arousal of Word given by the user</param>
        /// <param name="dominance">Dominance of Word given by the user</param>
        /// <param name="variation">variation for PAD</param>
        /// <param name="language">language for setting the dataset</param>
        /// <returns></returns>
        public static float[] Process(float[] data, float sampleRate, List<PointF> pleasure, List<PointF> arousal, List<PointF> dominance, float variation, Language language)
        {
            VoiceManipulation vm = new VoiceManipulation
            {
                Pleasure = Randomize(pleasure, variation),
                Arousal = Randomize(arousal, variation),
                Dominance = Randomize(dominance, variation),

                Data = data,
                SampleRate = sampleRate
            };


            vm.SetLanguage(language);
            vm.Initialize();
            List<float> processed = new List<float>();
            while (!vm.IsDone)
                processed.Add(vm.Tick());
            return processed.ToArray();
        }
    }
}
