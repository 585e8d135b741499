/*
 * Draws an audio file's waveform over a grid background and caches the rendered images in a static
 * table. The table is keyed first by the TypeOfRackPanel value and then by file name.
 * RefreshWaveForm splits the file's interleaved samples into one signal per channel and renders
 * them only when no cached image exists or the file's last write time has changed. It then keeps a
 * private clone of the cached image for OnPaint. The FileName setter drops that clone, and
 * ReleaseAllCacheImages disposes every cached image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Linq;
using System.IO;
using tsugi.Io;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Each panel owns only its cloned image, while the cache is shared by all instances.
    /// </summary>
    public class VelteNexWaveformPanel : AltoDoubleBufferedPanel
    {
        private class CacheData
        {
            public Image Image { get; set; }
            /// <summary>
            /// Last write time in UTC when the image was rendered; a different time on disk
            /// triggers a re-render.
            /// </summary>
            public DateTime LastModifiedDate { get; set; }

            public CacheData(Image image, DateTime lastModifiedDate)
            {
                Image = image;
                LastModifiedDate = lastModifiedDate;
            }
        }

        private static readonly Color COLOR_OF_SIGNAL = Color.FromArgb(255, 11, 11);
        /// <summary>
        /// The outer key is the TypeOfRackPanel value and the inner key is the file name, so the
        /// same file can hold a separate image for each panel type.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, CacheData>> m_s_waveFormImageChaches = null;
        private Signal[] m_audioSignals;
        private UInt32 m_offsetOfDisplayWaveformEnd;
        private Image m_imgWaveform;

        static VelteNexWaveformPanel()
        {
            m_s_waveFormImageChaches = new Dictionary<Type, Dictionary<string, CacheData>>();
        }

        public static void ReleaseAllCacheImages()
        {
            // キャッシュ画像を開放する(アプリ終了時)
            foreach (var rackPanelType in m_s_waveFormImageChaches.Keys.ToArray())
            {
                foreach (var soundFileName in m_s_waveFormImageChaches[rackPanelType].Keys.ToArray())
                {
                    // Entries stay in the table with a null Image; only their bitmaps are
                    // released.
                    m_s_waveFormImageChaches[rackPanelType][soundFileName].Image.Dispose();
                    m_s_waveFormImageChaches[rackPanelType][soundFileName].Image = null;
                }
            }
        }

        public Type TypeOfRackPanel { get; set; }

        public string FileName
        {
            set
            {
                // A null path also takes this branch, because File.Exists returns false for null.
                // Any other value leaves the panel unchanged.
                if (value == string.Empty ||
                    !System.IO.File.Exists(value))
                {
                    if (m_imgWaveform != null)
                    {
                        // Only the panel's own clone is disposed here; the cached original stays
                        // in the table.
                        m_imgWaveform.Dispose();
                        m_imgWaveform = null;
                        Refresh();
                    }
                    return;
                }
            }
        }

        public void RefreshWaveForm(AudioFile audioFile)
        {
            if (audioFile == null)
                return;

            // Sets the file name as the cache key: TypeOfRackPanel must be non-null before this
            // call, otherwise the cache dictionary throws.
            m_audioSignals = null;
            m_offsetOfDisplayWaveformEnd = 0;

            //デコード
            if (audioFile.Channels == 1)
            {
                m_audioSignals = new Signal[1];
                // Mono data is used directly as the single signal.
                m_audioSignals[0] = new Signal(audioFile.Data, (float)audioFile.SampleRate);
            }
            else
            {
                m_audioSignals = new Signal[audioFile.Channels];
                for (int ch = 0; ch < audioFile.Channels; ch++)
                {
                    float[] samples = new float[audioFile.Frames];
                    for (int i = 0; i < audioFile.Frames; i++)
                    {
                        // Deinterleaves the data: for stereo, frame 3 of channel 1 is read from
                        // index 3 * 2 + 1 = 7.
                        samples[i] = audioFile.Data[i * audioFile.Channels + ch];
                    }
                    m_audioSignals[ch] = new Signal(samples, (float)audioFile.SampleRate);
                }
            }

            // The display covers the whole file, from frame 0 to its last frame index.
            m_offsetOfDisplayWaveformEnd = audioFile.Frames - 1;

            SignalDisplayParameters displayParameters = new SignalDisplayParameters();
            displayParameters.BackAngle = 0;
            displayParameters.BackColor1 = Color.Transparent;
            displayParameters.BackColor2 = Color.Transparent;
            displayParameters.EdgeColor = COLOR_OF_SIGNAL;
            displayParameters.SignalColor1 = Color.FromArgb(32, COLOR_OF_SIGNAL);
            displayParameters.SignalColor2 = Color.FromArgb(32, COLOR_OF_SIGNAL);
            displayParameters.Signals = m_audioSignals;
            // The signals are referenced only through displayParameters from here on; the field
            // does not keep them.
            m_audioSignals = null;
            displayParameters.DisplayStartOffset = 0;
            displayParameters.DisplayEndOffset = m_offsetOfDisplayWaveformEnd;
            // The render area is this panel's client size at the time of the call, so a cached
            // image has the size of whichever panel rendered it first. OnPaint stretches it to
            // fit.
            Rectangle renderArea = new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                ClientRectangle.Width, ClientRectangle.Height);

            if (m_s_waveFormImageChaches.ContainsKey(this.TypeOfRackPanel) == false)
            {
                m_s_waveFormImageChaches.Add(this.TypeOfRackPanel, new Dictionary<string, CacheData>());
            }

            //キャッシュが無ければ描画
            if (!m_s_waveFormImageChaches[TypeOfRackPanel].ContainsKey(audioFile.FileName))
            {
                Bitmap imgWaveform = SignalDisplayRenderer.Render(null, ref renderArea, ref displayParameters);
                FileInfo fileInfo = new FileInfo(audioFile.FileName);
                var lastModified = fileInfo.LastWriteTimeUtc;
                m_s_waveFormImageChaches[TypeOfRackPanel].Add(audioFile.FileName, new CacheData(imgWaveform, lastModified));
            }
            else
            {
                FileInfo fileInfo = new FileInfo(audioFile.FileName);
                var lastModified = fileInfo.LastWriteTimeUtc;

                //キャッシュがあるけど、更新ファイルの場合、再描画
                if (lastModified != m_s_waveFormImageChaches[TypeOfRackPanel][audioFile.FileName].LastModifiedDate)
                {
                    // キャッシュ画像を開放する
                    m_s_waveFormImageChaches[TypeOfRackPanel][audioFile.FileName].Image.Dispose();
                    m_s_waveFormImageChaches[TypeOfRackPanel][audioFile.FileName].Image = null;

                    // 再描画して最終更新時間を記録
                    m_s_waveFormImageChaches[TypeOfRackPanel][audioFile.FileName].Image =
                        SignalDisplayRenderer.Render(null, ref renderArea, ref displayParameters);
                    m_s_waveFormImageChaches[TypeOfRackPanel][audioFile.FileName].LastModifiedDate = lastModified;
                }

                // なければ nop
            }

            // キャッシュ画像を再描画する
            m_imgWaveform = (Image)m_s_waveFormImageChaches[this.TypeOfRackPanel][audioFile.FileName].Image.Clone();
            // The clone lets the panel dispose its image, as the FileName setter does, without
            // touching the shared cache.
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
           // The grid image for the current size goes down first, so the transparent waveform is
           // drawn on top of it.
           e.Graphics.DrawImage(VelteNexGridBackgroundManager.GetImage(this.Size), this.ClientRectangle);

            //レンダーイメージ
            if (m_imgWaveform != null)
            {
                Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
                e.Graphics.DrawImage(m_imgWaveform, rect);
            }

            //枠線
            using (Pen borderPen = new Pen(VelteNexEffectPanelBase.BACKGROUND_LIGHT, 1))
            {
                // Width - 1 and Height - 1 keep the 1-pixel border's right and bottom edges inside
                // the client area.
                e.Graphics.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            }

            base.OnPaint(e);
        }
    }
}
