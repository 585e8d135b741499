/*
 * Keeps a track of points sorted by offset, each point holding an offset, a frequency, a magnitude
 * and a width. AddPoint puts each new point in its sorted place, so StartOffset, EndOffset and
 * GetClosestFrame can read the two ends or scan forward. The three smoothing methods replace one
 * field of every point in place with a trailing moving average. Points are mutable class
 * instances, so a point already taken through GetPoint shows later smoothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelteNex.DSP
{
    public class FrequencyTrack
    {
        public enum MagnitudeScale
        {
            Linear,
            Logarithmic
        }

        public int Length
        {
            get { return m_points.Count; }
        }

        /// <summary>
        /// Stored for callers; none of this class's computations read it.
        /// </summary>
        MagnitudeScale m_magnitudeScale;

        public MagnitudeScale Scale
        {
            get { return m_magnitudeScale; }
            set { m_magnitudeScale = value; }
        }

        /// <summary>
        /// Reads the first point because AddPoint keeps the list sorted by offset; an empty track
        /// reports 0.
        /// </summary>
        public float StartOffset
        {
            get
            {
                if (m_points.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return m_points[0].Offset;
                }
            }
        }

        public float EndOffset
        {
            get
            {
                if (m_points.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return m_points[m_points.Count - 1].Offset;
                }
            }
        }

        /// <summary>
        /// Plain arithmetic mean of all point frequencies; an empty track returns 0 instead of
        /// dividing by zero.
        /// </summary>
        public float AverageFreq
        {
            get
            {
                if (m_points.Count == 0)
                {
                    return 0;
                }

                float freq = 0;

                foreach (FrequencyTrackPoint p in m_points)
                {
                    freq += p.Frequency;
                }

                freq /= m_points.Count;

                return freq;
            }
        }

        /// <summary>
        /// Sorted by Offset ascending; in this class only AddPoint adds to it.
        /// </summary>
        List<FrequencyTrackPoint> m_points = new List<FrequencyTrackPoint>();

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to Length - 1.
        /// </summary>
        public FrequencyTrackPoint GetPoint(int index)
        {
            if (index < 0 || index >= m_points.Count)
            {
                return null;
            }

            return m_points[index];
        }

        /// <summary>
        /// The unsigned offset is widened to float for storage.
        /// </summary>
        public void AddPoint(UInt32 offset, float frequency, float magnitude, float width)
        {
            AddPoint(new FrequencyTrackPoint(offset, frequency, magnitude, width));
        }

        public void AddPoint(FrequencyTrackPoint frequencyTrackPoint)
        {
            int index = 0;

            // An offset at or after the last point is appended directly, which covers a track
            // built in time order.
            if (m_points.Count == 0 || (m_points.Count > 0 && m_points[m_points.Count - 1].Offset <= frequencyTrackPoint.Offset))
            {
                m_points.Add(frequencyTrackPoint);
                return;
            }

            if (m_points[0].Offset > frequencyTrackPoint.Offset)
            {
                index = 0;
            }
            else
            {
                // Finds the first point whose offset is strictly greater than the new one, so the
                // new point goes after points with an equal offset: offsets 0, 10, 10, 20 and a
                // new 10 give index 3.
                for (int i = 1; i < m_points.Count; i++)
                {
                    if (frequencyTrackPoint.Offset >= m_points[i - 1].Offset && frequencyTrackPoint.Offset < m_points[i].Offset)
                    {
                        index = i;
                        break;
                    }
                }
            }

            m_points.Insert(index, frequencyTrackPoint);
        }

        /// <summary>
        /// An out-of-range index is ignored without error.
        /// </summary>
        public void RemovePoint(int index)
        {
            if (index < 0 || index >= m_points.Count)
            {
                return;
            }

            m_points.RemoveAt(index);
        }

        /// <summary>
        /// The point class does not override Equals, so the match is by reference; a point that is
        /// not in the list changes nothing.
        /// </summary>
        public void RemovePoint(FrequencyTrackPoint frequencyTrackPoint)
        {
            m_points.Remove(frequencyTrackPoint);
        }

        /// <summary>
        /// Returns the index of the first point whose offset is at or past the given offset,
        /// clamped to the first and last points, or -1 for an empty track; offsets 0, 10, 20 and a
        /// query of 11 give 2.
        /// </summary>
        public int GetClosestFrame(float offset)
        {
            if (m_points.Count == 0)
            {
                return -1;
            }

            if (offset <= m_points[0].Offset)
            {
                return 0;
            }

            if (offset >= m_points[m_points.Count - 1].Offset)
            {
                return m_points.Count - 1;
            }

            for (int i = 1; i < Length; i++)
            {
                if (offset <= m_points[i].Offset)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Trailing moving average over a window of n. The window list keeps raw frequencies, so
        /// each average uses values before smoothing even though earlier points are already
        /// overwritten. The first n points average over as many values as exist so far. With n = 3,
        /// frequencies 100, 200, 300, 400 become 100, 150, 200, 300.
        /// </summary>
        public void SmoothFrequencies(int n)
        {
            // A track of n or fewer points is left unchanged; n must be positive, since n of zero
            // on a non-empty track makes the first step read an empty window list and throw.
            if (m_points.Count <= n) return;

            List<float> nLastFreqs = new List<float>(n);
            float nLastFreq = 0;

            for (int i = 0; i < m_points.Count; i++)
            {
                if (i < n)
                {
                    nLastFreqs.Add(m_points[i].Frequency);
                    nLastFreq += m_points[i].Frequency;
                    m_points[i].Frequency = nLastFreq / (i + 1);
                }
                else
                {
                    // Drops the oldest raw value from the running sum and shifts the window left
                    // by one, which frees the last slot for the current raw value.
                    nLastFreq -= nLastFreqs[0];

                    for (int j = 0; j < n - 1; j++)
                    {
                        nLastFreqs[j] = nLastFreqs[j + 1];
                    }

                    nLastFreqs[n - 1] = m_points[i].Frequency;

                    nLastFreq += m_points[i].Frequency;
                    m_points[i].Frequency = nLastFreq / n;
                }
            }
        }

        /// <summary>
        /// Same trailing moving average and start-up rule as SmoothFrequencies, applied to
        /// magnitudes.
        /// </summary>
        public void SmoothMagnitudes(int n)
        {
            if (m_points.Count <= n) return;

            List<float> nLastMagnitudes = new List<float>(n);
            float nLastMagnitude = 0;

            for (int i = 0; i < m_points.Count; i++)
            {
                if (i < n)
                {
                    nLastMagnitudes.Add(m_points[i].Magnitude);
                    nLastMagnitude += m_points[i].Magnitude;
                    m_points[i].Magnitude = nLastMagnitude / (i + 1);
                }
                else
                {
                    nLastMagnitude -= nLastMagnitudes[0];

                    for (int j = 0; j < n - 1; j++)
                    {
                        nLastMagnitudes[j] = nLastMagnitudes[j + 1];
                    }

                    nLastMagnitudes[n - 1] = m_points[i].Magnitude;

                    nLastMagnitude += m_points[i].Magnitude;
                    m_points[i].Magnitude = nLastMagnitude / n;
                }
            }
        }

        /// <summary>
        /// Same trailing moving average and start-up rule, applied to widths.
        /// </summary>
        public void SmoothWidths(int n)
        {
            if (m_points.Count <= n) return;

            List<float> nLastWidths = new List<float>(n);
            float nLastWidth = 0;

            for (int i = 0; i < m_points.Count; i++)
            {
                if (i < n)
                {
                    nLastWidths.Add(m_points[i].Width);
                    nLastWidth += m_points[i].Width;
                    m_points[i].Width = nLastWidth / (i + 1);
                }
                else
                {
                    nLastWidth -= nLastWidths[0];

                    for (int j = 0; j < n - 1; j++)
                    {
                        nLastWidths[j] = nLastWidths[j + 1];
                    }

                    nLastWidths[n - 1] = m_points[i].Width;

                    nLastWidth += m_points[i].Width;
                    m_points[i].Width = nLastWidth / n;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("Length = {0}; Start = {1}; End = {2}", Length, StartOffset, EndOffset);
        }

        /// <summary>
        /// Mutable point; the smoothing methods overwrite its fields in place, and the
        /// parameterless constructor zeroes all four.
        /// </summary>
        public class FrequencyTrackPoint
        {
            float m_offset;
            float m_magnitude;
            float m_frequency;
            float m_width;

            public FrequencyTrackPoint()
            {
                this.m_offset = 0;
                this.m_magnitude = 0;
                this.m_frequency = 0;
                this.m_width = 0;
            }

            public FrequencyTrackPoint(float offset, float frequency, float magnitude, float width)
            {
                this.m_offset = offset;
                this.m_magnitude = magnitude;
                this.m_frequency = frequency;
                this.m_width = width;
            }

            public float Offset
            {
                get { return m_offset; }
                set { m_offset = value; }
            }

            public float Magnitude
            {
                get { return m_magnitude; }
                set { m_magnitude = value; }
            }

            public float Frequency
            {
                get { return m_frequency; }
                set { m_frequency = value; }
            }

            public float Width
            {
                get { return m_width; }
                set { m_width = value; }
            }

            public override string ToString()
            {
                return string.Format("Freq: {0}; Mag: {1}; Width {2}; Offset {3}", this.Frequency, this.Magnitude, this.Width, this.Offset);
            }
        }
    }
}
