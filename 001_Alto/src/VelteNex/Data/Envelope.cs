/*
 * Produces a modulation signal from a user-drawn envelope, sampled once every 64 samples.
 * Initialize rebuilds the envelope model and empties the cache only when the drawn points change.
 * Process renders one value per 64-sample step for a requested length and caches the result by
 * step count.
 */
using System.Collections.Generic;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    public class Envelope : Modulator
    {
        private EnvelopeModel m_envelope;
        
        public Envelope()
        {
            m_name = "Envelope";
            m_parameters.Add("Envelope", new EnvelopeParameter("Envelope", "Envelope", EnvelopeParameter.EnvelopeType.FreeDrawing, Parameter.NoFlags));

            m_signalCache = new Dictionary<uint, float[]>();
            m_envelope = new EnvelopeModel();
        }

        public override bool Initialize()
        {
            List<PointF> points;
            if (ParametersAreChanged(out points))
            {
                m_signalCache = new Dictionary<uint, float[]>();
                m_envelope = new EnvelopeModel();
                m_envelope.Points = points.ToArray();
                m_envelope.Mode = EnvelopeModel.EnvelopeMode.MultiSegment;
                m_envelope.Duration = 1;
            }
            return true;
        }

        public override float[] Process(uint length)
        {
            // Step count is length divided by 64, rounded up: a length of 130 gives 2.03, so 3
            // values taken at samples 0, 64 and 128; lengths with the same step count share one
            // cache entry.
            double div = length / 64.0;
            uint div64 = (uint)div;
            if (div64 < div)
            {
                ++div64;
            }

            // A length of 0 or 1 yields a single value of 1, without touching the envelope or the
            // cache.
            if (length <= 1)
            {
                return new float[] { 1 };
            }
            else if(m_signalCache.ContainsKey(div64))
            {
                return m_signalCache[div64];
            }

            // The envelope is stretched over the block's duration in milliseconds, length times
            // 1000 divided by the sample rate.
            m_envelope.Initialize(m_envelope.Points, (float)length * 1000 / VelteNex.SampleRate);
            float[] outputBuffer = new float[(int)div64];
            uint tmplength = div64 - 1;

            for (uint i = 0; i < tmplength; ++i)
            {
                outputBuffer[i] = m_envelope.Tick();

                for (uint j = 0; j < 63; ++j)
                {
                    m_envelope.Tick();
                }
            }

            outputBuffer[tmplength] = m_envelope.Tick();

            m_signalCache.Add(div64, outputBuffer);

            return outputBuffer;
        }

        public override bool Terminate()
        {
            return true;
        }

        private bool ParametersAreChanged(out List<PointF> points)
        {
            points = (List<PointF>)m_parameters["Envelope"].Value;

            if(m_envelope.Points.Length != points.Count)
            {
                return true;
            }

            for(int i=0; i<m_envelope.Points.Length; ++i)
            {
                if (m_envelope.Points[i] != points[i])
                {
                    return true;
                }
            }

            // points is null whenever false is returned, so Initialize only uses it after a
            // detected change.
            points = null;
            return false;
        }
    }
}
