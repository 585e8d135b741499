/*
 * Describes one noise band by frequency, bandwidth and amplitude. Instances sort by amplitude,
 * largest first, and can be written to and read back from XML.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    public class NoiseBand : IComparable
    {
        float m_amplitude;
        float m_frequency;
        float m_bandwidth;

        public float Amplitude { get { return m_amplitude; } set { m_amplitude = value; } }
        public float Frequency { get { return m_frequency; } set { m_frequency = value; } }
        public float Bandwidth { get { return m_bandwidth; } set { m_bandwidth = value; } }

        public NoiseBand(float frequency, float bandwidth, float amplitude)
        {
            m_frequency = frequency;
            m_bandwidth = bandwidth;
            m_amplitude = amplitude;
        }

        public string ToString()
        {
            return "Frequency = " + m_frequency + " - " + "Bandwidth = " + m_bandwidth + " - " + "Amplitude = " + m_amplitude;
        }

        /// <summary>
        /// Returns the sign of the other's amplitude minus this one's, so larger amplitudes sort
        /// first; e.g. this 0.2 against other 0.5 gives +1. A non-NoiseBand argument throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            NoiseBand n = (NoiseBand)obj;
            return Math.Sign(n.m_amplitude - m_amplitude);
        }

        /// <summary>
        /// Only the enclosing NoiseBand element goes through writer; the three child values go
        /// through XmlUtils.WriteElement.
        /// </summary>
        public void Write(ref System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("NoiseBand");

            XmlUtils.WriteElement("Amplitude", Amplitude.ToString());
            XmlUtils.WriteElement("Frequency", Frequency.ToString());
            XmlUtils.WriteElement("Bandwidth", Bandwidth.ToString());

            writer.WriteEndElement();
        }

        public void Read(System.Xml.XmlNode node)
        {
            // Each child is read from its "value" parameter. float.Parse and the ToString calls in
            // Write both use the current culture.
            Amplitude = float.Parse(XmlUtils.GetParameter(node, "Amplitude", "value"));
            Frequency = float.Parse(XmlUtils.GetParameter(node, "Frequency", "value"));
            Bandwidth = float.Parse(XmlUtils.GetParameter(node, "Bandwidth", "value"));
        }
    }
}
