/*
 * Convolves a stream with a fixed impulse response one sample at a time using FFT blocks. Tick
 * writes each input into a ring buffer. Every hop of half a window, it takes the latest window
 * under a Hamming window, zero-pads it to double length, transforms it, multiplies it bin by bin
 * with the stored IR spectrum, inverse-transforms it and stores the real result in one of four
 * rotating output frames. Each Tick returns the sum of the current sample of all four frames, so
 * overlapping blocks add up. Until ImpulseResponse is set, the stored spectrum is all zeros and
 * the output is silent.
 */
using Alto;

namespace VelteNex.DSP
{
    /// <summary>
    /// リアルタイム畳み込み演算を行うための処理群
    /// リアルタイム畳み込みに必要な準備をして、畳み込みを行います。
    /// </summary>
    public class StaticConvolution
    {
        /// <summary>
        /// Holds the last winSize input samples; m_writeIdx is both the next slot to write and the
        /// oldest sample.
        /// </summary>
        class RingBuffer
        {
            public RingBuffer(int winSize)
            {
                m_buffer = new float[winSize];
                m_writeIdx = 0;
            }
            /// <summary>
            /// リングバッファをリセット
            /// </summary>
            public void Reset()
            {
                for(int i = 0; i < m_buffer.Length; ++i)
                {
                    m_buffer[i] = 0.0f;
                }
                m_writeIdx = 0;
            }

            /// <summary>
            /// 1つのデータを書きこみを行います。
            /// </summary>
            /// <param name="data"></param>
            public void Write(float data)
            {
                //インデックスをずらしながらWrite
                m_buffer[m_writeIdx++] = data;

                if (m_writeIdx == m_buffer.Length)
                {
                    m_writeIdx = 0;
                }
            }
            /// <summary>
            /// MSPウィンドウ処理済みのバッファを返す。
            /// </summary>
            /// <param name="window"></param>
            /// <returns></returns>
            public float[] GetFrame(float[] window)
            {
                // Builds 4·window.Length interleaved floats. The first window.Length real parts
                // hold the samples from oldest to newest times the window. The imaginary parts and
                // the whole second half stay 0 as zero padding.
                int index = 0, winIndex = 0;
                //fftComplexのように偶数番目に実数部を格納するためのビルダー
                float[] fftComplex = new float[window.Length * 4];
                for (int i = m_writeIdx; i < m_buffer.Length; ++i)
                {
                    //ウィンドウを適応しながら取り出す。.
                    fftComplex[index] = m_buffer[i] * window[winIndex++];
                    index += 2;
                }
                for (int i = 0; i < m_writeIdx; ++i)
                {
                    /*ウィンドウを適応しながら取り出す。.*/
                    fftComplex[index] = m_buffer[i] * window[winIndex++];
                    index += 2;
                }
                return fftComplex;
            }


            float[] m_buffer;
            int m_writeIdx;
        }

        /// <summary>
        /// ４連リングバッファ
        /// </summary>
        class RingFrame
        {
            /// <summary>
            /// Four output frames, each read through its own index and refilled in turn.
            /// </summary>
            public RingFrame(int winSize)
            {
                m_buffer = new float[4][];
                m_buffer[0] = new float[winSize];
                m_buffer[1] = new float[winSize];
                m_buffer[2] = new float[winSize];
                m_buffer[3] = new float[winSize];
                m_winSize = winSize;
                m_readIdx = new int[] { 0, 0, 0, 0 };
                m_FrameIdx  = 0;
                kahanSum = new MathUtils.KahanSum();
            }
            /// <summary>
            /// リングバッファをリセット
            /// </summary>
            public void Reset()
            {
                //クリア
                for(int i = 0; i < m_winSize; ++i)
                {
                    m_buffer[0][i] = m_buffer[1][i] = m_buffer[2][i] = m_buffer[3][i] = 0.0f;
                }
                kahanSum.Reset();
                //外部から読み出す時に使う、内部のフレームを指示するインデックスのクリア
                for (int i = 0; i < 4; ++i)
                {
                    m_readIdx[i] = 0;
                }
                m_FrameIdx  = 0;
            }

            /// <summary>
            /// Windowサイズ分のデータを書きこみを行います。
            /// </summary>
            /// <param name="data"></param>
            public void Write(float[] data)
            {
                // Copies the real parts from the even indices of the inverse transform, then
                // restarts that frame's read index so the new block is read from its start.
                for (int i = 0; i < m_winSize; ++i)
                {
                    //実数成分が偶数番目に入っているのでその行番に代入
                    m_buffer[m_FrameIdx][i] = data[i * 2];
                }
                //リードインデックスを初期化
                m_readIdx[m_FrameIdx] = 0;
                //Wirte用のフレームインデックスをずらしながらWrite
                ++m_FrameIdx;
                if(m_FrameIdx == 4)
                {
                    m_FrameIdx = 0;
                }
            }

            /// <summary>
            /// 内部４つのフレームのアレを足して外部に使える形で取り出す。
            /// Tickしてくださいな。
            /// </summary>
            /// <returns></returns>
            public float ReadAll()
            {
                // Each call advances all four read indices by one. A slot is rewritten every 4
                // hops, which is 2·winSize calls and exactly the frame length, so an index never
                // passes its end.
                kahanSum.Reset();
                for(int i = 0; i < 4; ++i)
                {
                    kahanSum.Add(m_buffer[i][m_readIdx[i]++]);
                }
                return kahanSum.Sum;
            }

            float[][] m_buffer;//更新用バッファ。25%ずつずらしながら更新。
            int[] m_readIdx;
            int m_FrameIdx;
            int m_winSize;
            MathUtils.KahanSum kahanSum;//fft使うし誤差出るかもしれないし・・・
        }
        /// <summary>
        /// Value n gives a window of 1024·2^n samples, from 1024 up to 65536.
        /// </summary>
        public enum WindowSize
        {
            _1024, _2048, _4096, _8192, _16384, _32768, _65536
        }

        int m_winSize;//フレームサイズ
        int m_hopSize;//半分サイズ

        int m_irLength;
        RingBuffer m_realTimeBufferA;//周波数fft変換前処理バッファ(変換前)
                                     //内部バッファ
        RingFrame m_outputBuffer;//周波数fft変換(変換後)
        float[] m_fftWorkspaceA;//周波数fft変換 前後利用バッファ兼フレーム全体FFT変換使用関数内部
        float[] m_fftWorkspaceB;//イン パルス レスポンス(畳み込み対象)をFFTしたバッファ格納後、各フレーム処理時毎に利用（参照のみ）

        float[] m_hamming;//定数で宣言してくだされば・・・・。(今は最初に作るってことで)
        TsugiFFT2 CylerelFFT;

        int count;
        uint m_irSampleRate;

        /// <summary>
        /// Clears input history, output frames, the counter and workspace A. The IR spectrum in
        /// workspace B is kept, so ImpulseResponse need not be set again.
        /// </summary>
        public void Reset()
        {
            m_realTimeBufferA.Reset();

            count = 0;

            m_outputBuffer.Reset();

            for (int i = 0; i < m_fftWorkspaceA.Length; ++i)
            {
                m_fftWorkspaceA[i] = 0.0f;
            }
        }

        public uint IRSamplerate { set { m_irSampleRate = value; } get { return m_irSampleRate; } }
        /// <summary>
        /// IRから入力先のファイルのサンプルレートに対して窓のサイズをFFTしたものを取得
        /// </summary>
        public float[] ImpulseResponse
        {
            set
            {
                //IRを最後まで読み込むValue.Length

                int index_src = 0;
                // At most winSize+1 samples are kept. A winSize block convolved with them spans
                // winSize+(winSize+1)−1 = 2·winSize samples, which fits the 2·winSize complex
                // points without wrapping.
                m_irLength = value.Length < m_winSize + 1 ? value.Length : m_winSize + 1;//フレームサイズを超えていたら切り落とす(動かないからひとまず)
                int index_dest = 0;
                while (index_src < m_irLength)
                {
                    //偶数番目に実部、奇数番目に虚部という格納方式
                    m_fftWorkspaceB[index_dest++] = value[index_src++];
                    m_fftWorkspaceB[index_dest++] = 0.0f;
                }


                // Zero-pads the rest of the interleaved array before its spectrum replaces
                // m_fftWorkspaceB.
                for (int i = index_dest; i < m_fftWorkspaceB.Length; i++)
                {
                    m_fftWorkspaceB[index_dest++] = 0.0f;
                }
                m_fftWorkspaceB = CylerelFFT.FFT(m_fftWorkspaceB);
            }
        }

        /// <summary>
        /// スペクトル畳み込みのフレームサイズを返す
        /// </summary>
        public int CurrentWindowSize { get { return m_winSize; } }
        public int IRLength { get { return m_irLength; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticConvolution(WindowSize winSize)
        {
            //1024 * 2^winSizeのサイズのReal配列＝配列格納形式　reale array = Re, Im, Re, Im, Re, Im.....
            //alloc
            this.m_winSize = (2 << ((int)winSize + 9));
            this.m_hopSize = this.m_winSize / 2;
            this.m_realTimeBufferA = new RingBuffer(this.m_winSize);
            this.m_hamming = Window.Hamming((uint)this.m_winSize);
            this.CylerelFFT = new TsugiFFT2(this.m_winSize * 2);
            this.count = 0;

            //この辺ヒープ使う(保存するかは謎)
            int frameSize = this.m_winSize * 2;
            this.m_outputBuffer = new RingFrame(frameSize);
            //Re, Im, Re, Im, Re, Im.....なのでフレームの2サイズ分必要。
            frameSize *= 2;
            this.m_fftWorkspaceA = new float[frameSize];
            this.m_fftWorkspaceB = new float[frameSize];
        }

        /// <summary>
        /// （スペクトル）畳み込みを行う関数。大量の処理に向かないです。
        /// 1024 * 2^((int)winSize + 9)
        /// </summary>
        /// <param name="inputA"></param>
        /// <returns></returns>
        public float Tick(float inputA)
        {
            /**
               頭の中の流れ
               1.内部リングバッファに書き込む。(フレームサイズたまる)。内部リングバッファはHop分ずらしながら１回目か２回目を曖昧な状態だが上書きする。
               2.フレームサイズ分たまったら、fftする。windowedSincとか。
               3.IRのFFT結果と計算する
               4.4連リングバッファに書き込み
               5.上記4を、止めながら、外部からの読み出しに対応する形で出力する。
             */
            //内部リングバッファに書き込む。
            m_realTimeBufferA.Write(inputA);


            //Hop分サンプル格納できた。フレーム作成。値が変わっている最新版のリングバッファを2^18であれば長さのフレームに変換
            if (count == 0)
            {
                //★１(例、100サンプル)書き込んだ場合は100サンプルが終わらないと、処理は終わりません。
                //それも踏まえて、ちょっとずつずれたタイミングで別の場所に書きこまなければいけないかも？
                //a.) 不必要にバッファを回してしまう(クロスフェードを考慮すると変に消さないといけないため切断がよくわからなくなり貼り付きます。）
                //b.) 一定以下のサンプルでは１度のみバッファを回すようにしています。（実装箇所をMSPに任せているので変える）
                //ウィンドウ計算とコピー
                m_fftWorkspaceA = CylerelFFT.FFT(m_realTimeBufferA.GetFrame(m_hamming));


                //スペクトル畳み込み (※★１の変更により、間違っているかもしれません。)
                //最初の2=4/2（リアルパート分）
                int index_src = 0, index_mirror = 0;
                //DC
                index_mirror = index_src + 1;
                // Bin 0 sits at indices 0 and 1 and has no mirror partner, so it is multiplied on
                // its own.
                CylerelFFT.ComplexMul(out m_fftWorkspaceA[index_src], out m_fftWorkspaceA[index_mirror],
                    m_fftWorkspaceA[index_src], m_fftWorkspaceA[index_mirror],
                    m_fftWorkspaceB[index_src], m_fftWorkspaceB[index_mirror]);
                //それ以外
                index_src = 2;
                // Bins from 1 up to half the transform size are multiplied, and their conjugates
                // are written to the mirrored bins from the top down, keeping the spectrum
                // symmetric so the inverse is real. With winSize 1024 the arrays hold 4096 floats,
                // and bins 1–1023 are copied into 2047–1025.
                index_mirror = m_fftWorkspaceA.Length - 2;
                //元々の１から分周数分離れているので2数える。３からというわけではない。
                while (index_src < m_fftWorkspaceA.Length / 2)
                {
                    int src_img = index_src + 1;
                    int dst_img = index_mirror + 1;

                    var result = CylerelFFT.ComplexMul(m_fftWorkspaceA[index_src], m_fftWorkspaceA[src_img],
                        m_fftWorkspaceB[index_src], m_fftWorkspaceB[src_img]);

                    m_fftWorkspaceA[index_src] = result.Item1;
                    m_fftWorkspaceA[src_img] = result.Item2;
                    m_fftWorkspaceA[index_mirror] = result.Item1;
                    m_fftWorkspaceA[dst_img] = -result.Item2;
                    index_src += 2;
                    index_mirror -= 2;

                }
                //Nyquist
                index_mirror = index_src + 1;
                // The loop stops at index Length/2, the Nyquist bin (bin 1024 in that example),
                // which is multiplied alone.
                CylerelFFT.ComplexMul(out m_fftWorkspaceA[index_src], out m_fftWorkspaceA[index_mirror],
                    m_fftWorkspaceA[index_src], m_fftWorkspaceA[index_mirror],
                    m_fftWorkspaceB[index_src], m_fftWorkspaceB[index_mirror]);


                //ifftして出力バッファに追加
                m_outputBuffer.Write(CylerelFFT.IFFT(m_fftWorkspaceA));
            }
            //内部カウンタを増やす
            ++count;
            // count cycles from 0 to hop−1, so a block is processed on the first Tick and then
            // every hop samples, every 512 for winSize 1024.
            if (count == m_hopSize)
            {
                //★１で述べるごとく、ちょっとずつウィンドウをずらした場所に行った場合は直す。
                count = 0;
            }

            // Frames not yet written are still zero-filled, so they add nothing until their first
            // block arrives.
            return m_outputBuffer.ReadAll();
        }
    }
}
