/*
 * Multiplies audio by a repeating envelope. Each cycle of 1/Rate seconds begins with a window of
 * Duration seconds shaped as a pulse, a saw, a half sine or a triangle, and the envelope is 0
 * outside the window. In Inverted mode the signal is multiplied by one minus the envelope, so the
 * window is attenuated and the rest passes unchanged. Shape and mode are read on each Initialize
 * through CheckParameterChange, while rate, duration and duty cycle come from per-sample curves
 * built by Prepare. The counters persist across Process calls until Initialize or Reset rewinds
 * them, and output length always equals input length.
 */
using System;
using System.Drawing;
using VelteNex.DSP;

namespace VelteNex.Data
{
    [RackAttribute(RackType.AudioProcessor)]
    public class Stutter : Rack
    {
        /// <summary>
        /// Order must match the Shape parameter's string list, because CheckParameterChange casts
        /// the selected index to this enum.
        /// </summary>
        public enum Shape
        {
            Pulse, SawDown, SawUp, Sine, Triangle
        }

        /// <summary>
        /// Order must match the Mode parameter's strings, for the same index cast.
        /// </summary>
        public enum Mode
        {
            Normal, Inverted
        }

        Shape m_shape;
        Mode m_mode;
         
        EnumParameter m_modeParameter;
        EnumParameter m_shapeParameter;
        NumberParameter m_dutyCycleParameter;
        NumberParameter m_rateParameter;
        NumberParameter m_durationParameter;

        /// <summary>
        /// Starting values for the sample counts computed in Initialize; Process recomputes those
        /// counts from the curves before using them.
        /// </summary>
        float m_rate = 1.0f;
        float m_duration = 1.0f; 
        float m_dutyCycle = 1.0f;

        /// <summary>
        /// Cycle, window and duty lengths in samples, recomputed every sample in Process.
        /// </summary>
        int m_rateInSamples;
        /// <summary>
        /// Positions within the current cycle and window; Process advances both together and resets
        /// both together when the cycle ends.
        /// </summary>
        int m_rateIndex;
        int m_gateInSamples;
        int m_dutyCycleInSamples;
        int m_gateIndex;

        ModulationValues m_dutyCycleMod;
        ModulationValues m_rateMod;
        ModulationValues m_durationMod;

        /// <summary>
        /// True when shape or mode changed at the last Initialize; while true, Prepare never reuses
        /// the cache.
        /// </summary>
        bool m_isModified;

        UInt32 m_inputLength;


        float[] m_previousOutput;

        public override Image Icon { get { return Alto.Properties.Resources.VelteNex_LB_Icon_Stutter; } }

        public override float[] Cache
        {
            get
            {
                return this.m_previousOutput;
            }
        }
        public Stutter()
        {
            m_name = "Stutter";
            m_parameters.Add("Mode", new EnumParameter("Mode", "Stutter mode", "", 0, new string[] { "Normal", "Inverted" }, Parameter.NoFlags));
            m_parameters.Add("Shape", new EnumParameter("Shape", "Stutter shape", "", 0, new string[] { "Pulse", "SawDown", "SawUp", "Sine", "Triangle" }, Parameter.NoFlags));
            // Duty cycle is a percentage of Duration, e.g. 50% of 0.1 s is 0.05 s.
            m_parameters.Add("Duty cycle", new NumberParameter("Duty cycle", "Percentage of signal actually used", "%", 50, 1, 100.0f, NumberParameter.NumberType.Integer, NumberParameter.Scale.Linear, Parameter.Modulable));
            m_parameters.Add("Rate", new NumberParameter("Rate", "Number of cycles per seconds", "Hz", 10, 0.01f, 1000.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Exp10Center, Parameter.Modulable));
            m_parameters.Add("Duration", new NumberParameter("Duration", "Duration of the cycle", "s", 0.1f, 0.01f, 10.0f, NumberParameter.NumberType.Float, NumberParameter.Scale.Duration, Parameter.Modulable));
        }

        public override bool Initialize()
        {
            m_isModified = CheckParameterChange();

            m_dutyCycleParameter = m_parameters["Duty cycle"] as NumberParameter;
            m_rateParameter = m_parameters["Rate"] as NumberParameter;
            m_durationParameter = m_parameters["Duration"] as NumberParameter;

            // With the starting values at 44.1 kHz this gives a 44100-sample cycle, a 44100-sample
            // window and a 441-sample duty (1%).
            m_rateInSamples = (int)(VelteNex.SampleRate / m_rate);
            m_gateInSamples = (int)(m_duration * VelteNex.SampleRate);
            m_dutyCycleInSamples = (int)(m_duration * VelteNex.SampleRate * (float)m_dutyCycle / 100.0f);
            m_gateIndex = 0;
            m_rateIndex = 0;

            return true;
        }

        public override void Reset()
        {
            m_gateIndex = 0;
            m_rateIndex = 0;
        }

        /// <summary>
        /// Returns false only in preview mode with useCache set, when shape and mode are unchanged,
        /// a cached output exists and all three curves equal the stored ones.
        /// </summary>
        public override bool Prepare(float[] input, bool useCache)
        {
            m_inputLength = (UInt32)input.Length;
            ModulationValues dutyCycle = VelteNex.GetModulationValues(m_dutyCycleParameter, m_inputLength);
            ModulationValues rate = VelteNex.GetModulationValues(m_rateParameter, m_inputLength);
            ModulationValues duration = VelteNex.GetModulationValues(m_durationParameter, m_inputLength);

            bool changed = true;
            if ((VelteNex.Mode == VelteNex.ProcessingMode.Preview) && useCache)
            {
                if (!m_isModified && (m_previousOutput != null) && dutyCycle.EqualsTo(m_dutyCycleMod) && rate.EqualsTo(m_rateMod) && duration.EqualsTo(m_durationMod))
                {
                    changed = false;
                }
            }

            m_dutyCycleMod = dutyCycle;
            m_rateMod = rate;
            m_durationMod = duration;

            return changed;
        }

        public override float[] Process(float[] input)
        {
            for (int i = 0; i < input.Length; i++)
            {
                // Lengths are truncated to whole samples; e.g. 10 Hz at 44.1 kHz gives a
                // 4410-sample cycle, 0.1 s a 4410-sample window, and 50% duty 2205 samples.
                m_rateInSamples = (int)(VelteNex.SampleRate / m_rateMod.Tick());
                float durationMod = m_durationMod.Tick();
                m_gateInSamples = (int)(durationMod * VelteNex.SampleRate);
                m_dutyCycleInSamples = (int)(durationMod * VelteNex.SampleRate * m_dutyCycleMod.Tick() / 100.0f);

                float shapeSample = 0.0f;
                // If Duration exceeds the cycle, the cycle restarts first and cuts the shape
                // short; e.g. 20 Hz gives 2205 samples against a 4410-sample window, so SawUp only
                // reaches 0.5.
                if (m_gateIndex < m_gateInSamples)  
                {                          	        
                    switch (m_shape)	            
                    {	                            
                        // Pulse is 1 for the first duty samples of the window and 0 for the rest.
                        case Shape.Pulse:	   	 	        
                            if (m_gateIndex < m_dutyCycleInSamples)                                
                            {	                        
                                shapeSample = 1.0f;
                            }
                            break;
                        // The saws run between 1 and 0 across the whole window and ignore the duty
                        // cycle.
                        case Shape.SawDown:
                            shapeSample = ((float)(m_gateInSamples - m_gateIndex)) / m_gateInSamples;
                            break;
                        case Shape.SawUp:
                            shapeSample = ((float)m_gateIndex) / m_gateInSamples;
                            break;
                        // Half sine across the window: 0 at the start, 1 halfway.
                        case Shape.Sine:
                            shapeSample = (float)Math.Sin(Math.PI * ((float)m_gateIndex) / m_gateInSamples);
                            break;
                        // Rises to 1 over the duty part and then falls towards 0 by the window
                        // end; e.g. window 4410 and duty 2205 peak at index 2205. At 100% duty the
                        // falling branch is never reached.
                        case Shape.Triangle:
                            if (m_gateIndex < m_dutyCycleInSamples)
                            {
                                shapeSample = ((float)m_gateIndex) / m_dutyCycleInSamples;
                            }
                            else
                            {
                                shapeSample = ((float)(m_gateInSamples - m_gateIndex)) / (m_gateInSamples - m_dutyCycleInSamples);                                
                            }
                            break;
                        default:                    
                            break;                      
                    }                          
                }

                if (m_mode == Mode.Inverted)
                {
                    // Outside the window shapeSample is 0, so Inverted mode passes the signal at
                    // full level there.
                    input[i] *= 1.0f - shapeSample;
                }
                else
                {
                    input[i] *= shapeSample;
                }

                m_gateIndex++;
                m_rateIndex++;

                // Tested after incrementing, so a cycle of n samples covers indices 0 to n-1
                // before both counters restart.
                if (m_rateIndex >= m_rateInSamples)
                {
                    m_rateIndex = 0;
                    m_gateIndex = 0;
                }
                
            }

            if (VelteNex.Mode == VelteNex.ProcessingMode.Preview)
            {
                // Only preview output is cached, as a copy.
                m_previousOutput = (float[])input.Clone();
            }
            
            return input;
        }

        /// <summary>
        /// Drops parameter references; Initialize must run again before Prepare reads them.
        /// </summary>
        public override bool Terminate()
        { 
            m_modeParameter = null;
            m_shapeParameter = null;
            m_dutyCycleParameter = null;
            m_rateParameter = null;
            m_durationParameter = null;

            return true;
        }
        public override void ClearCache()
        {
            // With the output null, the next Prepare always reports a change.
            m_dutyCycleMod = null;
            m_rateMod = null;
            m_durationMod = null;
            m_previousOutput = null;
        }

        /// <summary>
        /// Batch mode always reports a change. Otherwise a change is a different shape or mode
        /// index than the stored one; the stored fields start as Pulse and Normal, so a first call
        /// with the default selections reports none.
        /// </summary>
        bool CheckParameterChange()
        {
            if (VelteNex.Mode == VelteNex.ProcessingMode.Batch)
            {
                m_shape = (Shape)(m_parameters["Shape"] as EnumParameter).GetIndex();
                m_mode = (Mode)(m_parameters["Mode"] as EnumParameter).GetIndex();
                return true;
            }

            Shape shape = (Shape)(m_parameters["Shape"] as EnumParameter).GetIndex();
            Mode mode = (Mode)(m_parameters["Mode"] as EnumParameter).GetIndex();

            bool hasChanged = (shape != m_shape) || (mode != m_mode);

            m_shape = shape;
            m_mode = mode;
            return hasChanged;
        }
    }
}
