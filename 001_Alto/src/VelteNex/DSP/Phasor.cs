/*
 * Generates a rising ramp that wraps into the 0 to 1 range, advancing by Frequency divided by
 * VelteNex.SampleRate on each Tick. The phase lives in a MathUtils.KahanSum. Tick adds the
 * increment to it and pulls it back by its whole-number part when it leaves the range.
 * Constructors and Reset(offset) set the starting phase.
 */
using Alto;
using System;

namespace VelteNex.DSP
{
    /// <summary>
    /// 0~1のリニアランプを生成する非バンドリミットオシレーターです。
    /// 一定の周波数で振動します。
    /// </summary>
    /// <remarks>
    /// リセットメソッドを実行したあとは取り扱いに注意してください。内部では浮動小数点で計算してるので15桁以上のサンプルレートに対応することは原理的にありません。
    /// </remarks>
    public class Phasor
    {
        #region Public Properties
        /// <summary>
        /// 周波数を設定するプロパティです。Hz単位で指定します。
        /// </summary>
        public float Frequency 
        {
            get
            {
                return m_Hz;
            }
            set
            {
                SetInc(value);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Phasor()
        {
            // m_inc stays 0 here, so Tick keeps returning the start phase until Frequency is set.
            m_kahanSum = new MathUtils.KahanSum();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Hz">周波数</param>
        public Phasor(float Hz)
        {
            SetInc(Hz);
            m_kahanSum = new MathUtils.KahanSum();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Hz">周波数</param>
        /// <param name="offset">初期値</param>
        public Phasor(float Hz, float offset)
        {
            SetInc(Hz);
            m_kahanSum = new MathUtils.KahanSum();
            m_kahanSum.Set(offset);
        }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="other">コピー対象</param>
        public Phasor(Phasor other)
        {
            // With a null source, every field stays at its default and no sum object is created.
            if (other != null)
            {
                if (!other.Equals(this))
                {
                    this.m_Hz = other.m_Hz;
                    this.m_inc = other.m_inc;
                    this.m_kahanSum = new MathUtils.KahanSum()
                    {
                        Error = other.m_kahanSum.Error,
                        Sum = other.m_kahanSum.Sum
                    };

                }
            }
        }
        /// <summary>
        /// インスタンスを初期状態に戻します。
        /// </summary>
        public void Reset()
        {
            m_kahanSum.Reset();
            // Zeroing the increment makes Tick hold its phase until a new Frequency is given;
            // Reset(offset) keeps the frequency instead.
            m_Hz = 0;
            m_inc = 0;
        }
        /// <summary>
        /// インスタンスを初期状態に戻します。
        /// </summary>
        /// <param name="offset">初期値</param>
        public void Reset(float offset)
        {
            m_kahanSum.Set(offset);
        }

        /// <summary>
        /// １サンプル計算して出力
        /// </summary>
        /// <returns></returns>
        public float Tick()
        {
            // The step is added before reading, so the first output is the start phase plus one
            // increment.
            m_kahanSum.Add(m_inc);
            float Out = m_kahanSum.Sum;

            // Values above 1 or below 0 lose their whole part: 1.25 becomes 0.25, and with a
            // negative frequency -0.1 becomes 0.9. Exactly 1.0 is returned unchanged.
            if (Out > 1.0f || Out <0.0f)
            {
                m_kahanSum.Minus((float)Math.Floor(Out));
                Out = m_kahanSum.Sum;
            }
            return Out;
        }

        #endregion

        #region Private Fields and Methods

        MathUtils.KahanSum m_kahanSum;
        float m_Hz, m_inc;

        private void SetInc(float Hz)
        {
            m_Hz = Hz;
            // The increment is fixed at set time; 480 Hz at a rate of 48000 gives 0.01 per sample,
            // and a later rate change is not seen until Frequency is set again.
            m_inc = Hz / VelteNex.SampleRate;
        }
        #endregion

    }
}
