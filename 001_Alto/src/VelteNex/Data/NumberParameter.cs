/*
 * Stores a single number as a boxed float, together with its unit, min/max range, integer or float
 * type, and a Scale. Random draws a uniform value in [0, 1) and maps it into the display range
 * through AudioUtils.InnerValueToDisplayValue using that scale and range. Write and Read
 * round-trip the value as invariant-culture text. GetConstructorParameterArray returns the
 * arguments in constructor order so the UI can build a copy. SetDataFromParameter copies the
 * general state plus RandomRange.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public class NumberParameter : Parameter
    {
        public enum NumberType : int { Float, Integer };
        public enum Scale : int
        {
            Linear,
            Log,
            LogDB,
            Duration,
            DurationWithInfinity,
            FrequencyWide,
            FrequencyNarrow,
            Amplitude,
            Exp1000Center,
            Exp500Center,
            Exp100Center,
            Exp10Center,
            Exp1Center,
            Exp05Center,
            Exp01Center,
            Exp0Center
        };

        public readonly string m_unit;
        public readonly float m_minValue;
        public readonly float m_maxValue;
        public readonly NumberType m_type;
        /// <summary>
        /// The constructor never sets this, so it starts at 0. It is copied between parameters in
        /// SetDataFromParameter.
        /// </summary>
        public float RandomRange;
        public readonly Scale m_scale;

        ////////////////////////////////////////
        // Construction / Destructions

        public NumberParameter(string name, string description, string unit, float def, float min, float max, NumberType type, Scale scale, Flags flags)
        {
            m_name = name;
            m_description = description;
            m_flags = flags;

            m_unit = unit;
            // def is boxed as a float. GetFloat and Write unbox it as exactly float, so m_value
            // must always hold a float.
            m_defValue = def;
            m_value = def;

            m_minValue = min;
            m_maxValue = max;

            m_type = type;

            m_scale = scale;
        }

        ////////////////////////////////////////
        // Public interface

        public override void Write(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("NumberParameter");
            {
                writer.WriteAttributeString("Name", this.Name);

                // Values
                XmlUtils.WriteElement("Value", ((float)Value).ToString(CultureInfo.InvariantCulture));
            }
            writer.WriteEndElement();
        }

        public override void Read(XmlNode node)
        {
            Value = float.Parse(XmlUtils.GetParameter(node, "Value", "value"), CultureInfo.InvariantCulture);
        }

        // user interface stuff

        public override object[] GetConstructorParameterArray()
        {
            // The scale is passed as m_scale, so a parameter rebuilt from
            // these arguments keeps its scale.
            List<object> tempList = new List<object>() { m_name, m_description, m_unit, m_defValue, m_minValue, m_maxValue, m_type, m_scale, m_flags };

            return tempList.ToArray();
        }

        public override void SetDataFromParameter(Parameter parameter)
        {
            SetGeneralParameterDataFromParameter(parameter);
            // If the source is not a NumberParameter, the general data is still copied and
            // RandomRange keeps its old value.
            NumberParameter numberParam = parameter as NumberParameter;
            if (numberParam != null)
            {
                RandomRange = numberParam.RandomRange;
            }
        }

        // Getters/Setters

        public override void Random(ref Random random)
        {
            // NextDouble returns a value in [0, 1), which the mapping treats as the inner value.
            float fInnerValue = (float)random.NextDouble();
            float randomValue = AudioUtils.InnerValueToDisplayValue(fInnerValue, m_scale, m_minValue, m_maxValue);

            // Because m_minValue must be > 0 when dealing with exponential scale (log(0)= -infinity), the
            // minimum should be close to 0, but not equal to it, else it will produce a random value equals to infinity when Scale = DurationWithInctinity.
            if (m_scale == NumberParameter.Scale.DurationWithInfinity)
            {
                // An inner value of exactly 0 keeps its mapped 0. Any other draw that maps to 0
                // becomes 0.01.
                if (randomValue == 0 && fInnerValue != 0)
                {
                    randomValue = c_minValueOfRandomRangeOfDurationWithInifinity;
                }
            }

            m_value = randomValue;
        }

        public float GetFloat() { return (float)m_value; }
        /// <summary>
        /// The casts truncate toward zero, so 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public int GetInt() { return (int)(float)m_value; }
        public UInt32 GetUInt32() { return (UInt32)(float)m_value; }

        private const float c_minValueOfRandomRangeOfDurationWithInifinity = 0.01f;
    }
}
