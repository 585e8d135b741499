/*
 * Holds a list of noise bands as a parameter value and handles randomizing, XML saving and
 * loading, and copying. Each NoiseBand writes and reads its own XML inside a Bands element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using VelteNex.DSP;

namespace VelteNex.Data
{
    public class NoiseBandsParameter : Parameter
    {
        public List<NoiseBand> Bands { get { return (List<NoiseBand>)m_value; } set { m_value = value; } }

        private int MAX_RANDOM_BANDS = 8;

        public NoiseBandsParameter(string name, string description, List<NoiseBand> bands, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;
            m_value = bands;
            m_defValue = new List<NoiseBand>();
        }

        public override void Random(ref Random random)
        {
            List<NoiseBand> bands = new List<NoiseBand>();

            // Next(7) returns 0 to 6, so between 1 and 7 bands are made, each with values drawn
            // uniformly from 0 to 1.
            uint count = (uint)random.Next(MAX_RANDOM_BANDS - 1) + 1;
            for (uint i = 0; i < count; ++i)
            {
                float freq = (float)random.NextDouble();
                float q = (float)random.NextDouble();
                float amp = (float)random.NextDouble();
                NoiseBand band = new NoiseBand(freq, amp, q);
                bands.Add(band);
            }

            m_value = bands;
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("NoiseBandsParameter");
            writer.WriteAttributeString("Name", Name);

            writer.WriteStartElement("Bands");
            foreach (NoiseBand band in Bands)
            {
                band.Write(ref writer);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            // The current list is cleared and refilled in place, so anything holding a reference
            // to it sees the loaded bands.
            Bands.Clear();

            foreach (XmlNode oneBandNode in node.SelectSingleNode("Bands").ChildNodes)
            {
                NoiseBand tmp = new NoiseBand(0, 0, 0);
                tmp.Read(oneBandNode);
                Bands.Add(tmp);
            }
        }

        public override object[] GetConstructorParameterArray()
        {
            // Supplies an empty band list rather than a copy; the bands are carried over
            // separately by SetDataFromParameter.
            return new List<object> { m_name, m_description, new List<NoiseBand>(), m_flags }.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            // General data is copied for any parameter; the band list is replaced only when the
            // source is a NoiseBandsParameter.
            SetGeneralParameterDataFromParameter(parameter);

            NoiseBandsParameter typedParameter = parameter as NoiseBandsParameter;
            if (typedParameter != null)
            {
                Bands.Clear();
                foreach (NoiseBand band in typedParameter.Bands)
                {
                    // Each band is recreated, so the two parameters do not share NoiseBand
                    // objects.
                    Bands.Add(new NoiseBand(band.Frequency, band.Bandwidth, band.Amplitude));
                }
            }
        }
    }
}
