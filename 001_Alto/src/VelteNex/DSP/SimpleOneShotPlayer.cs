/*
 * Renders a resampled copy of a whole sample buffer, forward or reversed, reading fractional
 * positions with linear interpolation. Process uses a fixed speed and Gain. The other methods take
 * ModulationValues objects that supply a per-sample gain, a per-sample speed, or both. The
 * speed-modulated paths lowpass a copy of the input first and build each position as a running sum
 * of speeds; the fixed-speed paths compute each position as index times speed. Every call returns
 * a new array and leaves the input as it is.
 */
using System;
using Alto;

namespace VelteNex.DSP
{
    public class SimpleOneShotPlayer
    {
        const float m_12toneBase = 1.05946311f;
        private double m_speed;
        private float m_gain;
        private bool m_reverse;

        public float PlayBackSpeed { get { return (float)m_speed; } set { m_speed = value; } }
        public float Gain { get { return m_gain; } set { m_gain = value; } }
        public bool Reverse { get { return m_reverse; } set { m_reverse = value; } }

        /// <summary>
        /// Only Reverse is set here. Speed and gain start at 0, so a speed must be set before
        /// Process and a gain before the output is audible.
        /// </summary>
        public SimpleOneShotPlayer()
        {
            m_reverse = false;
        }

        public void SetPlayBackSpeedFromCent(float cent)
        {
            // 1.05946311^(cent/100): 1200 cents gives about 2.0 and -1200 about 0.5.
            m_speed = Math.Pow(m_12toneBase, cent / 100.0);
        }

        /// <summary>
        /// オーディオバッファを生成
        /// </summary>
        /// <returns></returns>
        public float[] Process(float[] inputBuffer)
        {
            uint length = (uint)inputBuffer.LongLength;
            // Output length is the input length divided by speed: 1000 samples give 500 at speed 2
            // and 2000 at speed 0.5.
            uint newLength = (uint)(length / m_speed);
            var buffer = new float[newLength];

            uint j = 0;

            if (m_reverse == false)
            {
                uint i0 = 0;
                uint i1 = i0 + 1;
                double frameChangeTime = 0;
                // The loop stops as soon as i1 reaches the end, so the last slots can stay 0; 1000
                // samples at speed 0.5 fill 1998 of 2000 outputs.
                while (j < newLength && i1 < length)
                {
                    float fraction = (float)frameChangeTime;

                    buffer[j++] = (inputBuffer[i0] * (1.0f - fraction) + inputBuffer[i1] * fraction) * m_gain;

                    // The position is recomputed from j on every step rather than summed, so
                    // rounding does not build up.
                    frameChangeTime = j * m_speed;
                    i0 = (uint)(frameChangeTime);
                    frameChangeTime = frameChangeTime - i0;
                    i1 = i0 + 1;
                }
            }
            else
            {
                // Reading starts at the last sample and interpolates toward the one before it,
                // ending when i1 falls below 0.
                uint l1 = length - 1;
                long i0 = l1;
                long i1 = l1 - 1;
                double frameChangeTime = 0;
                while (j < newLength && i1 >= 0)
                {
                    double beforeFraction = frameChangeTime;
                    float fraction = (float)beforeFraction;

                    buffer[j++] = (inputBuffer[i0] * (1.0f - fraction) + inputBuffer[i1] * fraction) * m_gain;

                    frameChangeTime = j * m_speed;
                    i0 = (long)(frameChangeTime);

                    frameChangeTime = frameChangeTime - i0;
                    // Counts the forward offset back from the end; offset 2.5 in a 10-sample
                    // buffer reads between indices 7 and 6 with fraction 0.5.
                    i0 = l1 - i0;
                    i1 = i0 - 1;
                }
            }
            return buffer;
        }

        /// <summary>
        /// オーディオバッファを生成
        /// </summary>
        /// <returns></returns>
        public float[] ProcessWithGainModulation(float[] inputBuffer, ModulationValues gain)
        {
            uint length = (uint)inputBuffer.LongLength;
            uint newLength = (uint)(inputBuffer.Length / m_speed);
            var buffer = new float[newLength];

            uint j = 0;

            if (m_reverse == false)
            {
                uint i0 = 0;
                uint i1 = i0 + 1;
                double frameChangeTime = 0;
                while (j < newLength && i1 < length)
                {
                    float fraction = (float)frameChangeTime;

                    // The gain source is ticked once per written sample with AudioUtils.DBToAmp,
                    // and m_gain is not used.
                    float localGain = gain.Tick(AudioUtils.DBToAmp);

                    buffer[j++] = (inputBuffer[i0] * (1.0f - fraction) + inputBuffer[i1] * fraction) * localGain;

                    frameChangeTime = j * m_speed;
                    i0 = (uint)(frameChangeTime);
                    frameChangeTime = frameChangeTime - i0;
                    i1 = i0 + 1;
                }
            }
            else
            {
                uint l1 = length - 1;
                long i0 = l1;
                long i1 = l1 - 1;
                double frameChangeTime = 0;
                while (j < newLength && i1 >= 0)
                {
                    double beforeFraction = frameChangeTime;
                    float fraction = (float)beforeFraction;

                    float localGain = gain.Tick(AudioUtils.DBToAmp);

                    buffer[j++] = (inputBuffer[i0] * (1.0f - fraction) + inputBuffer[i1] * fraction) * localGain;

                    frameChangeTime = j * m_speed;
                    i0 = (long)(frameChangeTime);

                    frameChangeTime = frameChangeTime - i0;
                    i0 = l1 - i0;
                    i1 = i0 - 1;
                }
            }
            return buffer;
        }

        /// <summary>
        /// オーディオバッファを生成
        /// </summary>
        /// <returns></returns>
        public float[] ProcessWithTuningModulation(float[] inputBuffer, ModulationValues tuning)
        {
            uint length = (uint)inputBuffer.LongLength;
            // The tuning source supplies the output length, the highest speed and a speed for each
            // output sample; m_speed is not used.
            ModulationValues.OutputLengthData param = tuning.CalcuateOutputLengthFromTuning(length, 1200);

            float[] outBuffer = new float[param.OutputLength];
            // The cutoff is the Nyquist frequency divided by the highest speed, 12000 Hz at 48000
            // with a top speed of 2. This reduces content that would lie above Nyquist once read
            // at that speed.
            float[] lowpassedBuffer = MakeLowpassedBuffer(VelteNex.SampleRate / param.MaxSpeed / 2, inputBuffer);


            uint j = 0;

            if (m_reverse == false)
            {
                uint i0 = 0;
                uint i1 = 1;
                uint counter_i = 0;
                float ll_speed = 1.0f;
                double frameChangeTime = 0;
                var sum = new MathUtils.KahanSumDouble();
                while (j < param.OutputLength && i1 < length)
                {
                    float fraction = (float)frameChangeTime;
                    // The speed fetched for sample j sets the step to the next position, so the
                    // first forward output reads lowpassed[0] exactly.
                    ll_speed = param.GetPlayBackSpeed(counter_i++);

                    outBuffer[j++] = (lowpassedBuffer[i0] * (1.0f - fraction) + lowpassedBuffer[i1] * fraction) * m_gain;

                    // The position is a running sum of speeds in a KahanSumDouble; i0 takes its
                    // whole part and frameChangeTime its fraction.
                    sum.Add(ll_speed);
                    frameChangeTime = sum.Sum;
                    i0 = (uint)(frameChangeTime);
                    frameChangeTime = frameChangeTime - i0;
                    i1 = i0 + 1;
                }
            }
            else
            {
                uint l1 = length - 1;
                long i0 = l1;
                long i1 = l1 - 1;
                uint counter_i = 0;
                float ll_speed = 1.0f;
                double frameChangeTime = 0;
                var sum = new MathUtils.KahanSumDouble();
                while (j < param.OutputLength && i1 >= 0)
                {
                    double beforeFraction = frameChangeTime;
                    float fraction = (float)beforeFraction;

                    ll_speed = param.GetPlayBackSpeed(counter_i++);

                    outBuffer[j++] = (lowpassedBuffer[i0] * (1.0f - fraction) + lowpassedBuffer[i1] * fraction) * m_gain;

                    sum.Add(ll_speed);
                    frameChangeTime = sum.Sum;
                    i0 = (long)(frameChangeTime);

                    frameChangeTime = frameChangeTime - i0;
                    // As in Process, the summed offset is counted back from the last index.
                    i0 = l1 - i0;
                    i1 = i0 - 1;
                }
            }


            return outBuffer;
        }

        /// <summary>
        /// オーディオバッファを生成
        /// </summary>
        /// <returns></returns>
        public float[] ProcessWithModulations(float[] inputBuffer, ModulationValues tuning, ModulationValues gain)
        {
            uint length = (uint)inputBuffer.LongLength;
            // Same length and lowpass setup as ProcessWithTuningModulation; m_speed and m_gain are
            // both unused here.
            ModulationValues.OutputLengthData param = tuning.CalcuateOutputLengthFromTuning(length, 1200);
            
            float[] outBuffer = new float[param.OutputLength];
            float[] lowpassedBuffer = MakeLowpassedBuffer(VelteNex.SampleRate / param.MaxSpeed / 2, inputBuffer);


            uint j = 0;

            if (m_reverse == false)
            {
                uint i0 = 0;
                uint i1 = 1;
                uint counter_i = 0;
                float ll_speed = 1.0f;
                double frameChangeTime = 0;
                var sum = new MathUtils.KahanSumDouble();
                while (j < param.OutputLength && i1 < length)
                {
                    float fraction = (float)frameChangeTime;
                    ll_speed = param.GetPlayBackSpeed(counter_i++);
                    // The two sources are ticked once per output sample, speed first and then
                    // gain.
                    float localGain = gain.Tick(AudioUtils.DBToAmp);
                    outBuffer[j++] = (lowpassedBuffer[i0] * (1.0f - fraction) + lowpassedBuffer[i1] * fraction) * localGain;

                    sum.Add(ll_speed);
                    frameChangeTime = sum.Sum;
                    i0 = (uint)(frameChangeTime);
                    frameChangeTime = frameChangeTime - i0;
                    i1 = i0 + 1;
                }
            }
            else
            {
                uint l1 = length - 1;
                long i0 = l1;
                long i1 = l1 - 1;
                uint counter_i = 0;
                float ll_speed = 1.0f;
                double frameChangeTime = 0;
                var sum = new MathUtils.KahanSumDouble();
                while (j < param.OutputLength && i1 >= 0)
                {
                    double beforeFraction = frameChangeTime;
                    float fraction = (float)beforeFraction;

                    ll_speed = param.GetPlayBackSpeed(counter_i++);

                    float localGain = gain.Tick(AudioUtils.DBToAmp);

                    outBuffer[j++] = (lowpassedBuffer[i0] * (1.0f - fraction) + lowpassedBuffer[i1] * fraction) * localGain;

                    sum.Add(ll_speed);
                    frameChangeTime = sum.Sum;
                    i0 = (long)(frameChangeTime);

                    frameChangeTime = frameChangeTime - i0;
                    i0 = l1 - i0;
                    i1 = i0 - 1;
                }
            }

            return outBuffer;
        }

        /// <summary>
        /// 入力されたバッファをローパスしたものを生成
        /// </summary>
        /// <param name="cutOff"></param>
        /// <param name="inputBuffer"></param>
        /// <returns></returns>
        private float[] MakeLowpassedBuffer(float cutOff, float[] inputBuffer)
        {
            uint inputLength = (uint)inputBuffer.LongLength;

            // A new filter is built on every call, so its state starts empty and the filtered copy
            // has the input's length.
            float[] duplicateInputBuffer = new float[inputLength];
            //inputBufferをローパスしておく
            var ButterLowpass = new ButterLowpass(4, cutOff, VelteNex.SampleRate);
            for (uint i = 0; i < inputLength; ++i)
            {
                duplicateInputBuffer[i] = ButterLowpass.Tick(inputBuffer[i]);
            }

            return duplicateInputBuffer;
        }
    }
}
