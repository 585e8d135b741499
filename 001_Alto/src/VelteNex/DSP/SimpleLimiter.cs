/*
 * Scales a whole buffer in place so that peaks above 1 come down, using a LineRamp as the gain
 * envelope. Input longer than the lookahead is cut into blocks of m_delay samples. Each block's
 * peak is found before the samples ahead of it are scaled, and the gain glides toward the
 * reciprocal of the larger neighbouring peak. Shorter input is divided by its peak. Peaks are
 * floored at 1, so the gain never rises above 1.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// かけて入力する簡易リミッター。先読みして増幅できる限界値をとります。
    /// </summary>
    public class SimpleLimiter
    {
        LineRamp lineRamp;
        int m_delay;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="delay">先読みする長さ</param>
        public SimpleLimiter(float delay)
        {
            // The lookahead is given in seconds; 0.001 at a rate of 48000 gives 48-sample blocks.
            m_delay = (int)(delay * VelteNex.SampleRate);
            lineRamp = new LineRamp(1.0f, m_delay);
        }

        /// <summary>
        /// 入力した音声データを行数した後のデータを返します.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public float[] Process(float[] input)
        {
            if (input.Length > m_delay)
            {
                int lowIdx = 0, highIdx = m_delay;
                //書き込み開始
                int writeStart = 0;
                int writeEnd = lowIdx;
                float latestAmp = 1.0f;

                //最初の音声データのAmp取る
                float currentAmp = 1.0f;
                for (int i = lowIdx; i < highIdx; ++i)
                {
                    if (Math.Abs(input[i]) > currentAmp)
                    {
                        currentAmp = Math.Abs(input[i]);
                    }
                }
                // The first block sets the starting gain, so a peak of 2.0 starts at 0.5.
                lineRamp = new LineRamp(1.0f / currentAmp, m_delay);
                latestAmp = currentAmp;
                //Rampスタートの上げ下げの分
                lowIdx = highIdx;
                highIdx += m_delay;

                //中央はFiterを通す
                while (lowIdx < input.Length)
                {
                    currentAmp = 1.0f;
                    for (int i = lowIdx; i < highIdx && i < input.Length; ++i)
                    {
                        var temp = Math.Abs(input[i]);
                        if (temp > currentAmp)
                        {
                            currentAmp = temp;
                        }
                    }
                    // While the earlier samples are written, the ramp heads toward 1/max(previous
                    // peak, this peak) and reaches it within m_delay samples. The first pass has
                    // an empty write range, so the next pass, or the tail, writes the first two
                    // blocks.
                    lineRamp.SetTarget(1.0f / Math.Max(latestAmp, currentAmp));
                    latestAmp = currentAmp;
                    for (int i = writeStart; i < writeEnd; ++i)
                    {
                        input[i] *= lineRamp.Tick();
                    }
                    writeStart = writeEnd;
                    lowIdx = writeEnd = highIdx;
                    highIdx += m_delay;
                }

                //終端の処理
                for (int i = writeStart; i < input.Length; ++i)
                {
                    // The remaining samples continue the ramp and hold its final value once it is
                    // done.
                    input[i] *= lineRamp.Tick();
                }
            }
            else
            {
                //終端の処理
                float currentAmp = 1.0f;
                foreach (var x in input)
                {
                    var tempAbs = Math.Abs(x);
                    if (tempAbs > currentAmp)
                    {
                        currentAmp = tempAbs;
                    }
                }
                //割る奴
                for (int i = 0; i < input.Length; ++i)
                {
                    // A peak of 1 or less leaves the samples unchanged.
                    input[i] /= currentAmp;
                }
            }

            return input;
        }
    }
}
