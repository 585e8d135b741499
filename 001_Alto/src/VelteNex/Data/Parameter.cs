/*
 * Base class for every parameter. It holds the name, description, current and default values as
 * object, flags, and the modulation source and amount. Each subclass chooses the stored value type
 * and implements randomizing, XML read/write, and the UI methods that rebuild or copy a parameter.
 * SetGeneralParameterDataFromParameter is the shared copy path that several subclasses call.
 */
using System;
using System.Xml;
using Alto;

namespace VelteNex.Data
{
    public abstract class Parameter
    {
        /// <summary>
        /// These are bit flags, so values can be combined. IsModulable tests only the Modulable
        /// bit.
        /// </summary>
        [Flags]
        public enum Flags : int
        {
            None = 0,
            Modulable = 1
        }
        public enum Modulation : int { None, Amplitude, Pitch, Noisiness, LFO1, LFO2, Envelope1, Envelope2 };

        // Variables
        protected object m_value;
        /// <summary>
        /// Subclasses may store the same object here and in m_value, in which case changing one in
        /// place also changes the other.
        /// </summary>
        protected object m_defValue;
        protected Flags m_flags;

        /// <summary>
        /// Starts at Modulation.None, the enum's zero value.
        /// </summary>
        protected Modulation m_modulationSource;
        protected string m_name = "";
        protected string m_description = "";
        protected float m_modulationAmount = 1.0f;

        // Getters/Setters
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Description 
        { 
            get { return m_description; } 
            set { m_description = value; }
        }
        public object Value { 
            get { return m_value; } 
            set { m_value = value; }
        }

        public object DefaultValue { 
            get { return m_defValue; } 
            set { m_defValue = value; }
        }

        public Flags ParamFlags
        {
            get { return m_flags; }
            set { m_flags = value; }
        }

        public Modulation ModulationSource
        {
            get { return m_modulationSource; }
            set { m_modulationSource = value; }
        }

        public float ModulationAmount
        {
            get { return m_modulationAmount; }
            set { m_modulationAmount = value; }
        }

        // Methods
        public bool IsModulable()
        {
            return (m_flags & Flags.Modulable) != 0;
        }

        /// <summary>
        /// Subclasses return their constructor arguments in the constructor's order.
        /// </summary>
        public abstract object[] GetConstructorParameterArray();
        public abstract void SetDataFromParameter(Parameter parameter);

        public abstract void Random(ref Random random);
        public abstract void Read(XmlNode node);
        public abstract void Write(ref XmlTextWriter writer);

        public static Flags Modulable = Flags.Modulable;
        public static Flags NoFlags = Flags.None;

        /// <summary>
        /// Reference values such as lists or dictionaries end up shared between both parameters,
        /// not duplicated.
        /// </summary>
        protected void SetGeneralParameterDataFromParameter(Parameter parameter)
        {
            m_name = parameter.m_name;
            m_description = parameter.m_description;
            m_value = parameter.m_value;
            m_defValue = parameter.m_defValue;
            m_flags = parameter.m_flags;
            m_modulationSource = parameter.m_modulationSource;
            m_modulationAmount = parameter.m_modulationAmount;
        }
    }
}
