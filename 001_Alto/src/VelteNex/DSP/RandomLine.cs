/*
 * Produces a control signal that wanders between random levels. With probability UpdateLikehood,
 * Update picks a new target between 0 and RandomRange and starts a LineRamp toward it. Tick
 * advances that ramp by one sample and returns it times OutputScale plus the constructor's offset.
 * A second random draw makes the ramp either RampTime samples long or one millisecond of
 * VelteNex.SampleRate. A seeded System.Random makes the sequence repeat for a given seed.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// 一定の確率(UpdateLikehood に指定)で
    /// ランダムな値(RamdomRange に指定)に向かって、直線補間(RampTime に指定)しながら移行する機能を持つクラス
    /// </summary>
    public class RandomLine
    {
        #region Public Properties
        /// <summary>
        /// ランダムの取りうる最大の値を設定します
        /// 値の取りうる設定は 0 ~ RandomRangeになる
        /// この値は直接 Tick に反映されず出力された値を OutputScale OutputOffsetで調整後の値が返されます。
        /// </summary>
        public float RandomRange
        {
            get { return m_randomRange; }
            set { m_randomRange = value; }
        }
        /// <summary>
        /// ランダムの値に向かう時のランプ時間を設定します。(単位 サンプル)
        /// </summary>
        public int RampTime
        {
            get { return m_rampTime; }
            // A change here only affects targets set by later Update calls; a ramp already running
            // keeps its length.
            set { m_rampTime = value; }
        }
        /// <summary>
        /// Update の度にランダムで値が変化する確率を設定します。
        /// </summary>
        public float UpdateLikehood
        {
            get { return m_randomUpdateLikehood; }
            set { m_randomUpdateLikehood = value; }
        }
        /// <summary>
        /// Update がランダムに変化した際に、ランダムランプタイムを更新する確率を設定します。
        /// ランプタイムを更新せずに、ランダムランプタイムの値を使用した場合、RampTimeが１ms (48000kHz 48samples)になる設定
        /// </summary>
        public float UpdateRampTimeLikehood
        {
            get { return m_rampTimeUpdateLikehood; }
            set { m_rampTimeUpdateLikehood = value; }
        }
        /// <summary>
        /// 出力される値を Tick 内部でスケールするのに使用する値を設定します。
        /// </summary>
        public float OutputScale
        {
            get { return m_outputScale; }
            set { m_outputScale = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="randomRange">出力される値の最大値</param>
        /// <param name="rampTime">直線補間で使用する時間</param>
        /// <param name="updateLikehood">ランダムの値が更新される確率</param>
        /// <param name="timeRampUpdateLikehood">ランダムランプタイムの値が更新される確率</param>
        /// <param name="scale">出力の倍率</param>
        /// <param name="offset">出力値</param>
        public RandomLine(float randomRange = 1000.0f, int rampTime = 50, float updateLikehood = 0.25f, float timeRampUpdateLikehood = 0.5f, float scale = 1.0f, float offset = 0, int randomSeed = 110)
        {
            // The ramp starts flat at 0, so outputs equal the offset until Update picks a target.
            m_lineRamp = new LineRamp(0, rampTime);

            m_randomRange = randomRange;
            m_rampTime = rampTime;
            m_randomUpdateLikehood = updateLikehood;
            m_rampTimeUpdateLikehood = timeRampUpdateLikehood;
            m_outputScale = scale;
            m_outputOffset = offset;
            m_random = new System.Random(randomSeed);
        }

        public void ChangeSeed(int seed)
        {
            // Replacing the generator restarts the random sequence from the new seed; the current
            // ramp is not touched.
            m_random = new System.Random(seed);
        }

        public void Update()
        {
            // Each call draws one number, and two more only when that draw passes; with the
            // default 0.25, about one call in four starts a new ramp.
            if (m_random.NextDouble() < m_randomUpdateLikehood)
            {
                if (m_random.NextDouble() < m_rampTimeUpdateLikehood)
                {
                    // SetTarget starts from the ramp's current value, so a new target set mid-ramp
                    // continues without a jump.
                    m_lineRamp.SetTarget((float)m_random.NextDouble() * m_randomRange, m_rampTime);
                }
                else
                {
                    // One millisecond of samples, 48 at a rate of 48000, with the fraction
                    // truncated.
                    m_lineRamp.SetTarget((float)m_random.NextDouble() * m_randomRange, (int)(VelteNex.SampleRate * 0.001f));
                }

            }
        }


        /// <summary>
        /// Update の最後に呼ばれて,出力される値をスケール倍率と出力値が考慮された後の値が返されます。
        /// </summary>
        /// <returns></returns>
        public float Tick()
        {
            return ((m_lineRamp.Tick() * m_outputScale) + m_outputOffset);
        }

        public void Reset()
        {
            // Flattens the ramp to zero with RampTime as its length, so output returns to the
            // offset; the random generator keeps its position.
            m_lineRamp.Reset(m_rampTime);
        }

        #endregion

        #region Private Fields and Methods

        private LineRamp m_lineRamp;

        float m_randomRange, m_randomUpdateLikehood, m_rampTimeUpdateLikehood, m_outputScale, m_outputOffset;
        int m_rampTime;
        Random m_random;
        #endregion
    }


}
