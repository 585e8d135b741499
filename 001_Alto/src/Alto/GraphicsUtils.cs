/*
 * Pixel-level helpers work on bitmaps locked with LockImage: GetPixelSize gives the byte width
 * that GetPixel and SetPixel need for their address arithmetic, and UnlockImage must follow to
 * write the bits back. ChangeImageOpacity scales the alpha channel of a cloned image through a
 * managed byte copy. Both GetWaveformPicture overloads load an audio file, downmix it to mono and
 * hand one signal to SignalDisplayRenderer. The first overload returns the computed peaks, and the
 * second takes peaks back in. GetSectionLabelPicture draws a label tab with a bottom bar on a
 * transparent bitmap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Alto.Controls;
using System.Drawing.Drawing2D;
using Alto.DSP;

namespace Alto
{
    public class GraphicsUtils
    {       
        #region Public Methods

        /// <summary>
        /// Returns 3 for 24-bit RGB and 4 for the three 32-bit formats; any other format, such as
        /// 16-bit or indexed, yields 0.
        /// </summary>
        internal static int GetPixelSize(BitmapData Data)
        {
            if (Data == null)
            {
                throw new ArgumentNullException("Data");
            }
            if (Data.PixelFormat == PixelFormat.Format24bppRgb)
            {
                return 3;
            }
            if ((Data.PixelFormat == PixelFormat.Format32bppArgb) || (Data.PixelFormat == PixelFormat.Format32bppPArgb) || (Data.PixelFormat == PixelFormat.Format32bppRgb))
            {
                return 4;
            }
            return 0;
        }


        /// <summary>
        /// The byte address is Scan0 + y*Stride + x*size; for x=2, y=1, Stride 400 and size 4 that
        /// is byte 408. No bounds check is made, so x and y must lie inside the locked rectangle
        /// and the data must still be locked.
        /// </summary>
        internal static unsafe Color GetPixel(BitmapData Data, int x, int y, int PixelSizeInBytes)
        {
            if (Data == null)
            {
                throw new ArgumentNullException("Data");
            }
            byte* numPtr = (byte*)((void*)Data.Scan0);
            numPtr += (y * Data.Stride) + (x * PixelSizeInBytes);
            // Memory order is B, G, R, so indexes are reversed; a 3-byte pixel has no alpha and
            // comes back opaque.
            if (PixelSizeInBytes == 3)
            {
                return Color.FromArgb(numPtr[2], numPtr[1], numPtr[0]);
            }

            // Any size other than 3 is read as four bytes, with alpha at offset 3.
            return Color.FromArgb(numPtr[3], numPtr[2], numPtr[1], numPtr[0]);
        }


        /// <summary>
        /// Uses the same address arithmetic as GetPixel and writes in B, G, R(, A) memory order.
        /// </summary>
        internal static unsafe void SetPixel(BitmapData Data, int x, int y, Color PixelColor, int PixelSizeInBytes)
        {
            if (Data == null)
            {
                throw new ArgumentNullException("Data");
            }
            byte* numPtr = (byte*)((void*)Data.Scan0);
            numPtr += (y * Data.Stride) + (x * PixelSizeInBytes);
            // For 3-byte formats PixelColor.A is dropped.
            if (PixelSizeInBytes == 3)
            {
                numPtr[2] = PixelColor.R;
                numPtr[1] = PixelColor.G;
                numPtr[0] = PixelColor.B;
            }
            else
            {
                numPtr[3] = PixelColor.A;
                numPtr[2] = PixelColor.R;
                numPtr[1] = PixelColor.G;
                numPtr[0] = PixelColor.B;
            }
        }


        internal static BitmapData LockImage(Bitmap Image)
        {
            if (Image == null)
            {
                throw new ArgumentNullException("Image");
            }

            // Locks the whole image in its own pixel format, so GetPixelSize on the result matches
            // the real layout; every lock must be paired with UnlockImage.
            return Image.LockBits(new Rectangle(0, 0, Image.Width, Image.Height), ImageLockMode.ReadWrite, Image.PixelFormat);
        }


        internal static void UnlockImage(Bitmap Image, BitmapData ImageData)
        {
            if (Image == null)
            {
                throw new ArgumentNullException("Image");
            }
            if (ImageData == null)
            {
                throw new ArgumentNullException("ImageData");
            }
            Image.UnlockBits(ImageData);
        }
        
        public static Image ChangeImageOpacity(Image originalImage, double opacity)
        {
            // Indexed formats have no per-pixel alpha, so the original image itself is returned,
            // not a copy.
            if ((originalImage.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed)
            {
                return originalImage;
            }
            Bitmap bmp = (Bitmap)originalImage.Clone();
            PixelFormat pxf = PixelFormat.Format32bppArgb;

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Locking as 32bpp ARGB makes every pixel 4 bytes with alpha last, whatever the source
            // format is.
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, pxf);
            IntPtr ptr = bmpData.Scan0;

            // With 32 bits per pixel each row is exactly Width*4 bytes, so this buffer covers the
            // image with no row padding.
            int numBytes = bmp.Width * bmp.Height * 4;
            byte[] argbValues = new byte[numBytes];
            Marshal.Copy(ptr, argbValues, 0, numBytes);

            for (int i = 0; i < argbValues.Length; i += 4)
            {
                // Index i+3 is the alpha byte. Fully transparent pixels are skipped, and alpha 200
                // at opacity 0.5 becomes 100.
                if (argbValues[i + 4 - 1] != 0)
                {
                    argbValues[i + 4 - 1] = (byte)(argbValues[i + 4 - 1] * opacity);
                }
            }

            // Copying back before UnlockBits is what puts the change into the clone; the caller's
            // image is left untouched.
            Marshal.Copy(argbValues, 0, ptr, numBytes);
            bmp.UnlockBits(bmpData);

            return bmp;
        }

        /// <summary>
        /// Returns null with isExist false and peaks null when GetAudioData yields no file.
        /// Otherwise every frame is rendered, and peaks is taken from the parameters after
        /// rendering so it can be passed to the other overload.
        /// </summary>
        public static Bitmap GetWaveformPicture(Graphics g, string path, Rectangle rect, Color backgroundColor, Color signalColor, Color edgeColor, out bool isExist, out SignalPeaks peaks)
        {
            SignalDisplayParameters sdp = new SignalDisplayParameters();
            sdp.BackAngle = 45;
            sdp.BackColor1 = sdp.BackColor2 = backgroundColor;
            sdp.SignalColor1 = sdp.SignalColor2 = signalColor;
            sdp.EdgeColor = edgeColor;

            bool hr;
            AudioFile file = AudioUtils.GetAudioData(path, null, out hr);
            
            if (file != null)
            {
                float[] data;

                if(file.Channels != 1)
                    data = Converter.MultiChannelToMono(file.Data, (int)file.Channels);
                else
                    data = file.Data;

                sdp.Signals = new Signal[] { new Signal(data, file.SampleRate) };
                sdp.DisplayStartOffset = 0;
                // The end offset is an inclusive frame index, so 48000 frames give the range
                // 0..47999.
                sdp.DisplayEndOffset = (UInt32)file.Frames - 1;

                isExist = true;
            }
            else
            {
                isExist = false;
                // Out parameters must be assigned on every return path.
                peaks = null;
                return null;
            }

            // Render receives rect and sdp by reference, which is why Peaks is read only after the
            // call.
            Bitmap bmp = SignalDisplayRenderer.Render(g, ref rect, ref sdp);
            peaks = sdp.Peaks;

            return bmp;
        }

        /// <summary>
        /// Sets up the display in the same way, but supplies previously obtained peaks instead of
        /// returning them. It returns null when the audio cannot be read.
        /// </summary>
        public static Bitmap GetWaveformPicture(Graphics g, string path, Rectangle rect, Color backgroundColor, Color signalColor, Color edgeColor, SignalPeaks peaks)
        {
            SignalDisplayParameters sdp = new SignalDisplayParameters();
            sdp.BackAngle = 45;
            sdp.BackColor1 = sdp.BackColor2 = backgroundColor;
            sdp.SignalColor1 = sdp.SignalColor2 = signalColor;
            sdp.EdgeColor = edgeColor;

            bool hr;
            AudioFile file = AudioUtils.GetAudioData(path, null, out hr);

            if (file != null)
            {
                float[] data;

                if (file.Channels != 1)
                    data = Converter.MultiChannelToMono(file.Data, (int)file.Channels);
                else
                    data = file.Data;

                sdp.Signals = new Signal[] { new Signal(data, file.SampleRate) };
                sdp.DisplayStartOffset = 0;
                sdp.DisplayEndOffset = (UInt32)file.Frames - 1;
                sdp.Peaks = peaks;
            }
            else
            {
                return null;
            }

            return SignalDisplayRenderer.Render(g, ref rect, ref sdp);
        }

        /// <summary>
        /// The tab is 10 px wider than the text rectangle; that width is textRectWidth when given,
        /// else the measured text width.
        /// </summary>
        public static Bitmap GetSectionLabelPicture(string text, Font font, Size size, int? textRectWidth)
        {
            Bitmap b = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.Clear(Color.Transparent);
                using (SolidBrush brush = new SolidBrush(Colors.AltoSectionLabelBackColor))
                {
                    // Bar along the bottom 3 rows; with Height 20 it covers y 17 to 19.
                    g.FillRectangle(brush, 0, size.Height - 3, size.Width, 3);

                    if (textRectWidth != null)
                    {
                        g.FillRectangle(brush, 0, 0, (int)textRectWidth + 10, size.Height);
                    }
                    else
                    {
                        g.FillRectangle(brush, 0, 0, TextRenderer.MeasureText(text, font).Width + 10, size.Height);
                    }
                }

                if (textRectWidth != null)
                {
                    // The text background matches the tab color, and the text is clipped to
                    // textRectWidth when that is given.
                    TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, (int)textRectWidth, size.Height), Color.White, Colors.AltoSectionLabelBackColor, TextFormatFlags.VerticalCenter);
                }
                else
                {
                    TextRenderer.DrawText(g, text, font, new Rectangle(0, 0, TextRenderer.MeasureText(text, font).Width, size.Height), Color.White, Colors.AltoSectionLabelBackColor, TextFormatFlags.VerticalCenter);
                }
            }

            // The caller owns the returned bitmap and must dispose it.
            return b;
        }
        #endregion
    }
}
