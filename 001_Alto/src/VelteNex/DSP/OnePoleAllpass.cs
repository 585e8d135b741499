/*
 * First-order allpass filter that processes one sample per Tick, keeping the previous input and
 * output as state, with a coefficient clamped to -1…1.
 */
using Alto;

namespace VelteNex.DSP
{
    /// <summary>
    /// 1次フィルタタイプの全域通過フィルタ。
    /// 入力は１サンプル単位でしか対応してないです。
    /// </summary>
    class OnePoleAllpass
    {
        private float m_y1, m_x1;
        private float m_coeff;
        
        /// <summary>
        /// 状態変数をリセット
        /// </summary>
        public void Reset()
        {
            m_x1 = m_y1 = 0.0f;
        }

        /// <summary>
        /// フィルタ係数。 -1～1の範囲に制限されます。
        /// </summary>
        public float Coeff
        {
            get { return m_coeff; }
            set { m_coeff = MathUtils.Clamp(value, -1.0f, 1.0f); }
        }
        public float Tick(float sample)
        {
            // Computes y[n] = c·x[n] + x[n-1] − c·y[n-1] from the old state, and only then stores
            // the new input.
            m_y1 = sample * m_coeff + m_x1 - m_coeff*m_y1;
            m_x1 = sample;
            return m_y1;
        }
    }
}
