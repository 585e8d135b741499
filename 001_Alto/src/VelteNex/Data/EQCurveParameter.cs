/*
 * Stores an equalizer instance as a parameter value and handles randomizing, saving, loading and
 * copying its filter bands. The AbstractEQ lives in the base class value field, and the gain
 * properties read and write straight through to it. Write emits one XML element per filter with
 * invariant-culture numbers that Read parses back. GetConstructorParameterArray and
 * SetDataFromParameter build new EQ5Bands objects with copied filters, so the copy does not share
 * the source's filter list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using VelteNex.DSP;

namespace VelteNex.Data
{
    public class EQCurveParameter : Parameter
    {
        public AbstractEQ EqInstance { get { return (AbstractEQ)m_value; } set { m_value = value; } }
        public float InputGain { get { return ((AbstractEQ)m_value).InputGain; } set { ((AbstractEQ)m_value).InputGain = value; } }
        public float OutputGain { get { return ((AbstractEQ)m_value).OutputGain; } set { ((AbstractEQ)m_value).OutputGain = value; } }

        public EQCurveParameter(string name, string description, AbstractEQ eqInstance, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;
            m_value = eqInstance;
        }

        /// <summary>
        /// Keeps the current number of filters and randomizes each in turn; random.Next(5) picks
        /// one of the first five filter type values, and each branch maps uniform draws between 0
        /// and 1 through the parameter scales.
        /// </summary>
        public override void Random(ref Random random)
        {
            int count = EqInstance.Filters.Count;
            for (int i = 0; i < count; i++)
            {
                MultiTypesEQFilter.FilterType type = (MultiTypesEQFilter.FilterType)random.Next(5);
                float gain = 0;
                float freq = 0;
                float q = 0;
                switch (type)
                {
                    case MultiTypesEQFilter.FilterType.Bell:
                        gain = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.LogDB, -24, 12);
                        freq = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1000Center, 20, 20000);
                        q = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1Center, 0.1f, 10);
                        break;

                    // Highpass and high shelf draw from the lowest quarter of the normalized
                    // frequency range, lowpass and low shelf from the highest quarter, before
                    // mapping onto 20 to 20000; the two pass types keep a gain of 0.
                    case MultiTypesEQFilter.FilterType.Highpass:
                        freq = Alto.AudioUtils.InnerValueToDisplayValue(0.25f * (float)random.NextDouble(), NumberParameter.Scale.Exp1000Center, 20, 20000);
                        q = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1Center, 0.1f, 10);
                        break;

                    case MultiTypesEQFilter.FilterType.Lowpass:
                        freq = Alto.AudioUtils.InnerValueToDisplayValue(0.25f * (float)random.NextDouble() + 0.75f, NumberParameter.Scale.Exp1000Center, 20, 20000);
                        q = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1Center, 0.1f, 10);
                        break;

                    case MultiTypesEQFilter.FilterType.HighShelf:
                        gain = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.LogDB, -24, 12);
                        freq = Alto.AudioUtils.InnerValueToDisplayValue(0.25f * (float)random.NextDouble(), NumberParameter.Scale.Exp1000Center, 20, 20000);
                        q = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1Center, 0.1f, 10);
                        break;

                    case MultiTypesEQFilter.FilterType.LowShelf:
                        gain = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.LogDB, -24, 12);
                        freq = Alto.AudioUtils.InnerValueToDisplayValue(0.25f * (float)random.NextDouble() + 0.75f, NumberParameter.Scale.Exp1000Center, 20, 20000);
                        q = Alto.AudioUtils.InnerValueToDisplayValue((float)random.NextDouble(), NumberParameter.Scale.Exp1Center, 0.1f, 10);
                        break;
                }

                // Gain, frequency and Q are applied before the type, both addressed by the loop
                // index.
                EqInstance.UpdateFilter(i, gain, freq, q);
                EqInstance.UpdateType(i, type);
            }
        }

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("EQCurveParameter");

            writer.WriteAttributeString("Name", Name);

            // Invariant culture keeps the decimal point as '.' whatever the system locale,
            // matching the culture Read uses to parse.
            writer.WriteAttributeString("InputGain", InputGain.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("OutputGain", OutputGain.ToString(CultureInfo.InvariantCulture));

            int count = EqInstance.Filters.Count;
            writer.WriteAttributeString("NumberOfFilter", count.ToString(CultureInfo.InvariantCulture));

            for (int i = 0; i < count; ++i)
            {
                // Child elements are named Filter0, Filter1 and so on; Read finds them by
                // rebuilding these names from NumberOfFilter.
                writer.WriteStartElement("Filter" + i.ToString());

                writer.WriteAttributeString("Gain", EqInstance.GetGain(i).ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Frequency", EqInstance.GetFrequency(i).ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Q", EqInstance.GetQ(i).ToString(CultureInfo.InvariantCulture));
                // The type is written by enum name and Enable as True or False, the forms
                // Enum.Parse and Convert.ToBoolean accept in Read.
                writer.WriteAttributeString("FilterType", EqInstance.GetFilterType(i).ToString());
                writer.WriteAttributeString("Enable", EqInstance.IsEnableFilter(i).ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            // Reading into a parameter without an instance creates a five-band equalizer first;
            // the Name attribute is not read here.
            if (EqInstance == null)
            {
                EqInstance = new DSP.EQ5Bands();
            }

            InputGain = Convert.ToSingle(node.Attributes["InputGain"].Value, CultureInfo.InvariantCulture);
            OutputGain = Convert.ToSingle(node.Attributes["OutputGain"].Value, CultureInfo.InvariantCulture);

            int count = Convert.ToInt32(node.Attributes["NumberOfFilter"].Value, CultureInfo.InvariantCulture);
            // The existing filter list is replaced, not updated, so the count in the XML decides
            // how many bands there are.
            EqInstance.Filters = new List<MultiTypesEQFilter>();
            EqInstance.Filters.Capacity = count;
            for (int i = 0; i < count; i++)
            {
                XmlNode node2 = node["Filter" + i.ToString()];
                float gain = 0.0f;
                // Default frequency when the attribute is absent: filters are spread evenly over
                // the FrequencyWide scale, so with 5 filters the third gets normalized position
                // 2/4 = 0.5 between 20 and 20000.
                float freq = Alto.AudioUtils.InnerValueToDisplayValue((float)i / (count-1), NumberParameter.Scale.FrequencyWide, 20, 20000);
                float q = 1.0f;
                MultiTypesEQFilter.FilterType type = MultiTypesEQFilter.FilterType.Bell;
                bool enable = true;

                // Only attributes present on the element override the defaults above (gain 0, Q 1,
                // Bell, enabled), so elements missing some attributes still load.
                foreach(XmlAttribute attribute in node2.Attributes)
                {
                    if(attribute.Name == "Gain")
                    {
                        gain = Convert.ToSingle(node2.Attributes["Gain"].Value, CultureInfo.InvariantCulture);
                    }
                    else if(attribute.Name == "Frequency")
                    {
                        freq = Convert.ToSingle(node2.Attributes["Frequency"].Value, CultureInfo.InvariantCulture);
                    }
                    else if(attribute.Name == "Q")
                    {
                        q = Convert.ToSingle(node2.Attributes["Q"].Value, CultureInfo.InvariantCulture);
                    }
                    else if(attribute.Name == "FilterType")
                    {
                        type = (MultiTypesEQFilter.FilterType)Enum.Parse(typeof(MultiTypesEQFilter.FilterType), node2.Attributes["FilterType"].Value);
                    }
                    else if(attribute.Name == "Enable")
                    {
                        enable = Convert.ToBoolean(node2.Attributes["Enable"].Value);
                    }
                }

                // Enable is applied after construction, so the final state follows the XML rather
                // than the constructor's last argument.
                MultiTypesEQFilter filter = new MultiTypesEQFilter(gain, freq, q, type, true);
                filter.Enable = enable;

                EqInstance.Filters.Add(filter);
            }
        }

        public override object[] GetConstructorParameterArray()
        {
            // Order matches the constructor's arguments: name, description, equalizer, flags; the
            // equalizer slot is filled below.
            List<object> obj = new List<object> { m_name, m_description, null, m_flags };

            AbstractEQ newFilter = null;
            // Only an EQ5Bands is deep-copied, each filter through its copy constructor; for any
            // other equalizer type the slot stays null.
            if (m_value is DSP.EQ5Bands)
            {
                DSP.EQ5Bands old = (DSP.EQ5Bands)m_value;
                newFilter = new DSP.EQ5Bands();

                newFilter.InputGain = old.InputGain;
                newFilter.OutputGain = old.OutputGain;
                newFilter.Filters = new List<MultiTypesEQFilter>();

                foreach (MultiTypesEQFilter oldFilter in old.Filters)
                {
                    MultiTypesEQFilter filter = new MultiTypesEQFilter(oldFilter);
                    newFilter.Filters.Add(filter);
                }
            }
            obj[2] = newFilter;

            return obj.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            // Other parameter types are ignored entirely. The copy always becomes an EQ5Bands
            // holding copies of the source filters and its two gains, whatever the source
            // equalizer's concrete type.
            if (parameter is EQCurveParameter)
            {
                SetGeneralParameterDataFromParameter(parameter);
                
                EQCurveParameter typedParameter = (parameter as EQCurveParameter);
                EqInstance = new DSP.EQ5Bands();

                EqInstance.Filters = new List<MultiTypesEQFilter>();
                foreach (MultiTypesEQFilter p in typedParameter.EqInstance.Filters)
                {
                    MultiTypesEQFilter filter = new MultiTypesEQFilter(p);
                    EqInstance.Filters.Add(filter);
                }
                EqInstance.InputGain = typedParameter.InputGain;
                EqInstance.OutputGain = typedParameter.OutputGain;
            }
        }
    }
}
