/*
 * Describes a spectrum as a list of air deflector settings (amplitude, gustiness, center frequency
 * and Q), plus an optional float spectrum and a source file path. The constructor starts the list
 * with one deflector. Randomize replaces the list with one to eight random deflectors within the
 * class limits. Write and Read store the deflectors as attributes, the path, and the spectrum as
 * base64 of the floats' raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace VelteNex.Data
{
    public class SpectralModel
    {
        /// <summary>
        /// Randomize draws each deflector value uniformly between the matching Min and Max
        /// constants, and never makes more than MaxDeflectors stages.
        /// </summary>
        public const int MaxDeflectors          = 8;
        public const float DeflectorMinQ        = 0.1f;
        public const float DeflectorMaxQ        = 50.0f;
        public const float DeflectorMinFreq     = 10.0f;
        public const float DeflectorMaxFreq     = 1000.0f;
        public const float DeflectorMinAmp      = 0.1f;
        public const float DeflectorMaxAmp      = 1.0f;
        public const float DeflectorMinGustiness = 0.0f;
        public const float DeflectorMaxGustiness = 0.3f;

        [Obsolete]
        public enum SpectrumMode
        {
            BandpassFilters,
            FromAnalysis
        };
        [Obsolete]        
        public SpectrumMode Mode { get { return m_spectrumMode; } set { m_spectrumMode = value; } }
        public string SpectrumSourceFile { get { return m_spectrumSourceFile; } set { m_spectrumSourceFile = value; } }
        public float[] Spectrum { get { return m_spectrum; } set { m_spectrum = value; } }
        public List<DSP.AirDeflectorParams> AirDeflectorParams { get { return m_airDeflectorParams; } set { m_airDeflectorParams = value; } }

        [Obsolete]
        private SpectrumMode m_spectrumMode;
        private string m_spectrumSourceFile = "";
        private float[] m_spectrum;
        private List<DSP.AirDeflectorParams> m_airDeflectorParams;

        public SpectralModel()
        {
            m_airDeflectorParams = new List<DSP.AirDeflectorParams>();
            // Default deflector: amplitude 1.0, gustiness 0.14, center 200, Q 30, in the argument
            // order Randomize also uses.
            m_airDeflectorParams.Add(new DSP.AirDeflectorParams(1.0f, 0.14f, 200.0f, 30.0f));
        }

        public void Randomize()
        {
            Random rnd          = new Random();
            // Next(8) returns 0 to 7, so stages runs from 1 to 8.
            int stages          = rnd.Next(MaxDeflectors) + 1;
            m_airDeflectorParams.Clear();

            for (int i = 0; i < stages; ++i)
            {
                   
                // Each value is min + r * (max - min) with r in [0, 1); for example, r = 0.5 gives
                // an amp of 0.55 and a centerfreq of 505.
                float amp   = DeflectorMinAmp + (float) rnd.NextDouble() * (DeflectorMaxAmp - DeflectorMinAmp);
                float gustiness = DeflectorMinGustiness + (float)rnd.NextDouble() * (DeflectorMaxGustiness - DeflectorMinGustiness);
                float centerfreq = DeflectorMinFreq + (float)rnd.NextDouble() * (DeflectorMaxFreq - DeflectorMinFreq);
                float q = DeflectorMinQ + (float)rnd.NextDouble() * (DeflectorMaxQ - DeflectorMinQ);
                DSP.AirDeflectorParams param = new DSP.AirDeflectorParams(amp, gustiness, centerfreq, q);
                m_airDeflectorParams.Add(param);
            }
        }

        public void Read(ref XmlDocument xmlDoc)
        {
            // //SpectralModel takes the first such element anywhere in the document.
            XmlNode specModelNode   = xmlDoc.SelectSingleNode("//SpectralModel");

            // Read Deflectors
            {
                m_airDeflectorParams.Clear();
                // XPath paths that begin with // search from the document root rather than from
                // the node they are called on, so this reads every AirDeflector in the document,
                // in document order.
                XmlNodeList nl = specModelNode.SelectSingleNode("//AirDeflectors").SelectNodes("//AirDeflector");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        // Attributes are parsed with the invariant culture, matching how Write
                        // formats them; a missing attribute throws a NullReferenceException.
                        float amp       = Convert.ToSingle(node.Attributes["Amp"].Value, CultureInfo.InvariantCulture);
                        float gustiness = Convert.ToSingle(node.Attributes["Gustiness"].Value, CultureInfo.InvariantCulture);
                        // freq
                        float freq      = Convert.ToSingle(node.Attributes["CenterFreq"].Value, CultureInfo.InvariantCulture);
                        float q         = Convert.ToSingle(node.Attributes["Q"].Value, CultureInfo.InvariantCulture);
                        m_airDeflectorParams.Add(new DSP.AirDeflectorParams(amp, gustiness, freq, q));
                    }
                }
            }

            m_spectrumSourceFile    = Alto.XmlUtils.GetParameter(specModelNode, "SourceFile", "Path");

            // Spectral signal
            {
                // Base64 decodes to the bytes Write produced, four per float, so a 2048-byte
                // payload yields 512 floats. An empty element yields an empty array rather than
                // null.
                byte[] spectralByteData = System.Convert.FromBase64String(specModelNode.SelectSingleNode("//SpectralSignal").InnerText);
                m_spectrum              = new float[spectralByteData.Length/4];
                // BlockCopy copies the raw bytes back into the float array in the machine's byte
                // order.
                Buffer.BlockCopy(spectralByteData, 0, m_spectrum, 0, spectralByteData.Length);
            }
        }
        public void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("SpectralModel");

            // AirDeflector
            {
                writer.WriteStartElement("AirDeflectors");
                List<DSP.AirDeflectorParams> adpList = m_airDeflectorParams;
                foreach (DSP.AirDeflectorParams param in adpList)
                {
                    writer.WriteStartElement("AirDeflector");
                    writer.WriteAttributeString("Amp", param.Amp.ToString(CultureInfo.InvariantCulture));
                    // The Gustiness attribute is written from GustinessOffset, and Read passes it
                    // back as the constructor's second argument.
                    writer.WriteAttributeString("Gustiness", param.GustinessOffset.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("CenterFreq", param.CenterFreq.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("Q", param.Q.ToString(CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            Alto.XmlUtils.WriteElement("SourceFile", "Path", m_spectrumSourceFile);

            // Spectral signal
            {
                writer.WriteStartElement("SpectralSignal");
                // A null spectrum leaves SpectralSignal empty, which Read turns into an empty
                // array.
                if (m_spectrum != null)
                {
                    // Each float takes four bytes, so 512 floats become 2048 bytes before base64
                    // encoding.
                    byte[] spectralByteData = new byte[m_spectrum.Length * 4];
                    Buffer.BlockCopy(m_spectrum, 0, spectralByteData, 0, spectralByteData.Length);
                    writer.WriteBase64(spectralByteData, 0, spectralByteData.Length);
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
    }
}
