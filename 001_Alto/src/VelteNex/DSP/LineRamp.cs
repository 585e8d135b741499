/*
 * Produces a linear ramp from a start value to a target over a set number of samples, one value
 * per Tick. GetValue derives the value from the step index. Tick returns it, then advances the
 * index until it equals the delay. SetTarget restarts from whatever value is current, so
 * retargeting mid-ramp causes no jump.
 */
using System;

namespace VelteNex.DSP
{
    public class LineRamp
    {
        #region Private Fields and Properties

        private float m_init, m_target, m_diff;
        private int m_index, m_delay;

        #endregion

        #region Constructors and Methods

        /// <summary>
        /// Setup a target value to ramp to, retaining the last value as an offset for the new target.
        /// This will reset the index of the buffer.
        /// </summary>
        /// <param name="target"></param>
        public void SetTarget(float target)
        {
            // The current value becomes the new start before the index is reset; this overload
            // keeps the existing delay.
            m_init = GetValue(); 
            m_target = target;
            m_diff = m_target - m_init;
            m_index = 0;
        }
        /// <param name="target"></param>
        /// <param name="delayInSample"></param>
        public void SetTarget(float target, int delayInSample)
        {
            m_init = GetValue();
            m_target = target;
            m_diff = m_target - m_init;
            m_index = 0;
            m_delay = delayInSample;
        }

        public void SetDelay(int delay)
        {
            m_delay = delay;
            m_index = 0;
        }

        public LineRamp(float init, int delayInSample)
        {
            m_init = init;
            m_target = init;
            m_diff = m_target - m_init;
            SetDelay(delayInSample);
        }

        public LineRamp(float init, float target, int delayInSample)
        {
            m_init = init;
            m_target = target;
            m_diff = m_target - m_init;
            SetDelay(delayInSample);
        }

        public bool IsDone()
        {
            // Compared by equality, so a delay of 0 counts as done from the start.
            return (m_index == m_delay);
        }

        /// <summary>
        /// Increase index and display one sample.
        /// </summary>
        /// <returns></returns>
        public float Tick()
        {
            var result = GetValue();
            if (!IsDone())
            {
                m_index++;
            }
            return result;
        }

        public float GetValue()
        {
            if (m_delay > 1)
            {
                // From 0 to 1 with delay 5, Tick yields 0, 0.25, 0.5, 0.75, 1; the Min holds later
                // values at the target.
                float scale = m_index / (float)(m_delay - 1);
                scale = Math.Min(scale, 1.0f);
                return m_diff * scale + m_init;
            }
            else
            {
                // A delay of 0 or 1 jumps straight to the target.
                return m_target;
            }
        }

        public void Reset(int lineRamp)
        {
            // Unlike SetTarget, this drops the current value and leaves a flat ramp at zero with
            // the given length.
            m_init = 0.0f;
            m_target = 0.0f;
            m_diff = 0.0f;
            m_index = 0;
            m_delay = lineRamp;
        }

        #endregion
    }
}
