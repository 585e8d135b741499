namespace Alto.Utils
{
	using System.Drawing;
    
	public static class BatchRenameUtils
	{
        public const int FRAME_LEFT_AREA_WIDTH = 20;

        /// <summary>
        /// Draws frame.
        /// </summary>
        /// <param name="g">
        /// Graphics abstraction.
        /// </param>
        /// <param name="bounds">
        /// The bounds.
        /// </param>
        /// <param name="virtualFocused">
        /// True if virtual focus.
        /// </param>
        public static void DrawFrame(Graphics g, Rectangle bounds, bool virtualFocused)
		{
            // Focused frames use a brighter gradient than unfocused ones.
            var topColor = virtualFocused ? Color.FromArgb(111, 255, 244) : Color.FromArgb(71, 146, 171);
            var bottomColor = virtualFocused ? Color.FromArgb(29, 252, 233) : Color.FromArgb(44, 79, 109);
			using (var lgb = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
			{
				// The rectangle is inset by one pixel so the two-pixel pen stays within the
				// original bounds.
				bounds.X += 1;
				bounds.Y += 1;
				bounds.Width -= 2;
				bounds.Height -= 2;

				using (var pen = new Pen(lgb, 2))
				{
					g.DrawRectangle(pen, bounds);
				}

				// The left band reuses the inset top, height and brush, overlapping the frame's
				// left edge.
				bounds.Width = FRAME_LEFT_AREA_WIDTH;
				g.FillRectangle(lgb, bounds);
			}
			
		}

        /// <summary>
        /// Gets channel text from channel value
        /// </summary>
        /// <param name="channels">
        /// Audio channels.
        /// </param>
        /// <returns>
        /// Channel text.
        /// </returns>
        public static string GetChannelsTextFromChannelsValue(uint channels)
		{
			var text = string.Empty;
			switch (channels)
			{
				case 1:
					text = "Mono";
					break;
				case 2:
					text = "Stereo";
					break;
				case 4:
					text = "Quad";
					break;
				case 6:
					text = "5.1Chan";
					break;
				case 8:
					text = "7.1Chan";
					break;
				default:
					// Counts without a name become "<n>Chan", which
					// GetChannelsValueFromChannelsText parses back.
					text = channels.ToString() + "Chan";
					break;
			}
			return text;
		}

        /// <summary>
        /// Gets channel value from channel text.
        /// </summary>
        /// <param name="text">
        /// Text.
        /// </param>
        /// <returns>
        /// Audio channels.
        /// </returns>
        public static uint GetChannelsValueFromChannelsText(string text)
		{
			// Text without a known name or "Chan" falls back to 2 channels.
			var channels = (uint)2;
			switch (text)
			{
				case "Mono":
					channels = 1;
					break;
				case "Stereo":
					channels = 2;
					break;
				case "Quad":
					channels = 4;
					break;
				case "5.1Chan":
					channels = 6;
					break;
				case "7.1Chan":
					channels = 8;
					break;
				default:
					if (text.Contains("Chan"))
					{
						// Throws if what remains after removing "Chan" is not an unsigned number.
						channels = uint.Parse(text.Replace("Chan", string.Empty));
					}

					break;
			}
			return channels;
		}
	}
}
