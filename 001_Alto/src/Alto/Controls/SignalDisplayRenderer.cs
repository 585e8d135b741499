/*
 * Builds a bitmap of the signal view. It fills a gradient background. It then takes cached peaks
 * from the parameters, or computes them for the display range and stores both the peaks and the
 * possibly adjusted offsets back through the ref parameter, so the next call can reuse them.
 * Drawing happens in layers: region and selection backgrounds, one vertical min-to-max stroke per
 * peak coloured by fill mode and by selection or region membership, edge outlines, region borders
 * and labels, selection borders, and markers. Last, an optional vertical zoom is applied when the
 * display levels differ from [-1, 1]. Each layer paints over the ones drawn before it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alto.Controls
{
  /// <summary>
  /// This class take a set of Signals/Features/Markers and create a displayable bitmap.
  /// </summary>
  public class SignalDisplayRenderer
  {
    /// <summary>
    /// Return a bitmap representing a given range of one or more signals and the associated features/markers/regions.
    /// </summary>
    /// <param name="parameters">Signal parameters.</param>
    public static System.Drawing.Bitmap Render(System.Drawing.Graphics g, ref Rectangle rc, ref SignalDisplayParameters parameters)
    {
      // The bitmap always matches the target rectangle's size. All drawing below uses bitmap
      // coordinates, with the origin at the top-left corner.
      Bitmap bmp = new Bitmap(rc.Width, rc.Height);
      Graphics bmpGraphics = Graphics.FromImage(bmp);

      bmpGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

      // Vertical midline, which is where zero amplitude is drawn. A peak value p maps to y =
      // iCenterY - p * iCenterY. For a height of 100, p = 0.5 gives y = 25 and p = -0.5 gives y =
      // 75.
      int iCenterY = rc.Height / 2;

      // Draw the background
      LinearGradientBrush backBrush = new LinearGradientBrush(rc, parameters.BackColor1, parameters.BackColor2, parameters.BackAngle);
      bmpGraphics.FillRectangle(backBrush, rc);
      backBrush.Dispose();

      // With neither signals nor precomputed peaks, the caller gets just the background.
      if (parameters.Signals == null && parameters.Peaks == null)
        return bmp;

      uint pixels = (uint)rc.Width;

      SignalPeaks peaks = null;
      // These locals are the visible sample range used for every offset-to-pixel mapping below.
      // When peaks are computed here, they may be adjusted first.
      uint start = parameters.DisplayStartOffset;
      uint end = parameters.DisplayEndOffset;

      // Cached peaks are used as they are, so the caller must clear Peaks whenever the signals,
      // range or width change.
      if (parameters.Peaks != null)
        peaks = parameters.Peaks;
      else
      {
        // The SignalPeaks constructor may rewrite start and end. It snaps the start down to a
        // multiple of the step, sets the end to start + step * width (capped at the signal
        // length), and treats 0..0 as the whole signal. For length 10000, width 500 and range
        // 1234..5234, the step is ceil(4000 / 500) = 8, the start becomes 1232 and the end becomes
        // 5232.
        peaks = new SignalPeaks(parameters.Signals, pixels, ref start, ref end);

        // Writing the adjusted range back keeps the stored offsets consistent with the samples the
        // cached peaks actually cover.
        parameters.DisplayStartOffset = start;
        parameters.DisplayEndOffset = end;
        parameters.Peaks = peaks;
      }

      // Pas de signal: ligne mediane
      if (parameters.DisplayStartOffset == parameters.DisplayEndOffset || parameters.DisplayStartOffset + 1 == parameters.DisplayEndOffset)
        bmpGraphics.DrawLine(new Pen(parameters.EdgeColor), new Point(0, iCenterY), new Point(bmp.Width - 1, iCenterY));
      else
      {
#region -- Backgrounds

        // Region backgrounds are painted first so the signal strokes drawn later stay visible on
        // top of them.
        if (parameters.Regions != null)
        {
          foreach (Segment<object> region in parameters.Regions)
          {
            // This is a strict overlap test: a region that only touches the visible range at one
            // end is skipped.
            if (region.StartOffset < end && region.EndOffset > start)
            {
              // Sample offsets map linearly onto pixel columns. With a view of 1000..3000 at width
              // 400, a region of 1500..2500 gives x1 = 500 * 400 / 2000 = 100 and x2 = 300.
              int x1 = (int)(((float)region.StartOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x1 < 0)
                x1 = 0;

              int x2 = (int)(((float)region.EndOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              // The right edge is clamped to the last column, just as the left edge is clamped to
              // 0.
              if (x2 >= rc.Width)
                x2 = rc.Width - 1;

              Rectangle rcRegion = new Rectangle(x1, 0, x2 - x1, rc.Height);
              // Regions that collapse to zero width after clamping are not filled.
              if (rcRegion.Width > 0 && rcRegion.Height > 0)
              {
                LinearGradientBrush regionBack = new LinearGradientBrush(rcRegion, parameters.RegionParameters.BackColor1, parameters.RegionParameters.BackColor2, 45);
                bmpGraphics.FillRectangle(regionBack, rcRegion);
                regionBack.Dispose();
              }
            }
          }
        }

        // Selections are filled after regions, so where the two overlap, the selection colours
        // win.
        if (parameters.Selections != null)
        {
          foreach (Segment<object> selection in parameters.Selections)
          {
            if (selection.StartOffset < end && selection.EndOffset > start)
            {
              int x1 = (int)(((float)selection.StartOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x1 < 0)
                x1 = 0;

              int x2 = (int)(((float)selection.EndOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x2 >= rc.Width)
                x2 = rc.Width - 1;

              Rectangle rcSelection = new Rectangle(x1, 0, x2 - x1, rc.Height);
              if (rcSelection.Width > 0 && rcSelection.Height > 0)
              {
                LinearGradientBrush selectionBack = new LinearGradientBrush(rcSelection, parameters.SelectionParameters.BackColor1, parameters.SelectionParameters.BackColor2, 45);
                bmpGraphics.FillRectangle(selectionBack, rcSelection);
                selectionBack.Dispose();
              }

            }
          }
        }
        #endregion

        #region -- Signal --
        // This is the one-peak-per-column case. Any other peak count, such as fewer peaks than
        // pixels for a short range, goes to the stretched branch below.
        if (peaks.Min.Length == pixels)
        {
          // The palette is only read by the FeatureBased mode.
          Palette pFeaturePalette = new Palette(parameters.FeaturePalette);

          Point[] lineMin = new Point[pixels];
          Point[] lineMax = new Point[pixels];

          for (int x = 0; x < pixels; x++)
          {
            // Each column has a single X, so the min and max points form a vertical stroke at that
            // column.
            lineMin[x].X = lineMax[x].X = x;
            lineMin[x].Y = (int)(iCenterY - peaks.Min[x] * iCenterY);
            lineMax[x].Y = (int)(iCenterY - peaks.Max[x] * iCenterY);

            bool b1SelectionHit = false;
            bool b2SelectionHit = false;

            if (parameters.Regions != null)
            {
              // This gives the column's sample offset, computed in long so that x times the range
              // cannot overflow. With a view of 1000..3000 and 400 pixels, column 100 maps to 100
              // * 2000 / 400 + 1000 = 1500.
              uint iMs = (uint)(x * (long)(end - start) / (long)pixels + start);

              foreach (Segment<object> region in parameters.Regions)
              {
                // Membership here is inclusive at both ends, unlike the strict overlap test used
                // for the backgrounds.
                if (iMs >= region.StartOffset && iMs <= region.EndOffset)
                {
                  b2SelectionHit = true;
                  break;
                }
              }
            }

            if (parameters.Selections != null)
            {
              uint iMs = (uint)(x * (long)(end - start) / (long)pixels + start);

              foreach (Segment<object> selection in parameters.Selections)
              {
                if (iMs >= selection.StartOffset && iMs <= selection.EndOffset)
                {
                  b1SelectionHit = true;
                  break;
                }
              }
            }

            // When a column is in both a selection and a region, the selection colours are used,
            // because b1SelectionHit is checked first in every mode.
            switch (parameters.SignalFillingMode)
            {
              case SignalDisplayParameters.FillingMode.Solid:
                {
                  if (b1SelectionHit)
                    bmpGraphics.DrawLine(new Pen(parameters.SelectionParameters.SignalColor1), lineMin[x], lineMax[x]);
                  else if (b2SelectionHit)
                      bmpGraphics.DrawLine(new Pen(parameters.RegionParameters.SignalColor1), lineMin[x], lineMax[x]);
                  else
                    bmpGraphics.DrawLine(new Pen(parameters.SignalColor1), lineMin[x], lineMax[x]);
                  break;
                }

              // The brush spans the full bitmap height at the horizontal centre. Each stroke's
              // colour therefore depends on its vertical position, not on its column.
              case SignalDisplayParameters.FillingMode.Gradient:
                {
                  // A new brush and pen are made for every column and disposed after the stroke.
                  Brush br = null;
                  if (b1SelectionHit)
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.SelectionParameters.SignalColor1, parameters.SelectionParameters.SignalColor2);
                  else if (b2SelectionHit)
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.RegionParameters.SignalColor1, parameters.RegionParameters.SignalColor2);
                  else
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.SignalColor1, parameters.SignalColor2);

                  Pen pe = new Pen(br);
                  bmpGraphics.DrawLine(pe, lineMin[x], lineMax[x]);

                  pe.Dispose();
                  br.Dispose();
                  break;
                }

              // The stroke is split at the midline. The lower half runs from the centre toward the
              // bottom with one gradient, and the upper half runs from the centre toward the top
              // with another.
              case SignalDisplayParameters.FillingMode.AxisCenteredGradient:
                {
                  Brush br1 = null;
                  if (b1SelectionHit)
                    br1 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height / 2), new Point(rc.Width / 2, rc.Height - 1), parameters.SelectionParameters.SignalColor1, parameters.SelectionParameters.SignalColor2);
                  else if (b2SelectionHit)
                    br1 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height / 2), new Point(rc.Width / 2, rc.Height - 1), parameters.RegionParameters.SignalColor1, parameters.RegionParameters.SignalColor2);
                  else
                    br1 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height / 2), new Point(rc.Width / 2, rc.Height - 1), parameters.SignalColor1, parameters.SignalColor2);

                  Pen pen1 = new Pen(br1);
                  bmpGraphics.DrawLine(pen1, new Point(lineMin[x].X, rc.Height / 2), lineMin[x]);

                  pen1.Dispose();
                  br1.Dispose();

                  // The upper half always uses the base signal colours, whatever the selection or
                  // region hit.
                  LinearGradientBrush br2 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height / 2), new Point(rc.Width / 2, 0), parameters.SignalColor1, parameters.SignalColor2);
                  Pen pen2 = new Pen(br2);
                  bmpGraphics.DrawLine(pen2, new Point(lineMax[x].X, rc.Height / 2), lineMax[x]);

                  pen2.Dispose();
                  br2.Dispose();
                  break;
                }

              case SignalDisplayParameters.FillingMode.FeatureBased:
                {
                  // fX stays 0 when there is a single feature point. In that case the playback
                  // darkening below depends only on whether PlaybackOffset is at least 0.
                  float fX = 0f;

                  float v = 0;
                  if (parameters.FeatureData.Count == 1)
                    v = parameters.FeatureData[0].Y;
                  else
                  {
                    // This is the column as a fraction of the width, in [0, 1]. Column 0 gives 0
                    // and the last column gives 1.
                    fX = (float)x / (float)(pixels - 1);

                    int iNext = 0;
                    // The loop finds the first feature point whose X is beyond fX, or stops at the
                    // last point. The value is then linearly interpolated between that point and
                    // the one before it.
                    while (iNext < parameters.FeatureData.Count - 1 && parameters.FeatureData[iNext].X <= fX)
                      iNext++;

                    // For feature points (0, 0), (0.5, 1) and (1, 0.2) and fX = 0.25, iNext is 1
                    // and v = 0 + (1 - 0) * 0.25 / 0.5 = 0.5.
                    v = parameters.FeatureData[iNext - 1].Y + (parameters.FeatureData[iNext].Y - parameters.FeatureData[iNext - 1].Y) * (fX - parameters.FeatureData[iNext - 1].X) / (parameters.FeatureData[iNext].X - parameters.FeatureData[iNext - 1].X);
                  }

                  // Draw spectrogram
                  Color c = pFeaturePalette.GetColor(v);
                  // Columns at or before the playback fraction are darkened. Each channel drops by
                  // 100, floored at 0, and the colour is rebuilt fully opaque.
                  if (fX <= parameters.PlaybackOffset)
                  {
                    c = Color.FromArgb(Math.Max(0, c.R - 100), Math.Max(0, c.G - 100), Math.Max(0, c.B - 100));
                  }
                  bmpGraphics.DrawLine(new Pen(c), lineMin[x], lineMax[x]);

                  break;
                }
            }
          }

          // The min and max outlines are drawn after all the fills, so they sit on top of every
          // stroke.
          bmpGraphics.DrawLines(new Pen(parameters.EdgeColor), lineMin);
          bmpGraphics.DrawLines(new Pen(parameters.EdgeColor), lineMax);
        }
        else
        {
          Palette pFeaturePalette = new Palette(parameters.FeaturePalette);

          // In this branch the peak count differs from the width, so points use float X positions
          // and are spread across the width.
          System.Drawing.PointF[] lineMin = new System.Drawing.PointF[peaks.Min.Length];
          System.Drawing.PointF[] lineMax = new System.Drawing.PointF[peaks.Max.Length];

          for (int x = 0; x < lineMin.Length; x++)
          {
            // Peak x lands at x * width / (count - 1), so the first and last peaks reach both
            // edges. Five peaks at width 400 give X = 0, 100, 200, 300 and 400.
            lineMin[x].X = (float)x * (float)(pixels) / (float)(lineMin.Length - 1);
            lineMax[x].X = (float)x * (float)(pixels) / (float)(lineMax.Length - 1);
            // Y is truncated to a whole pixel before it is stored as a float, which matches the
            // integer branch.
            lineMin[x].Y = (float)(int)(iCenterY - peaks.Min[x] * iCenterY);
            lineMax[x].Y = (float)(int)(iCenterY - peaks.Max[x] * iCenterY);

            bool b1SelectionHit = false;
            bool b2SelectionHit = false;

            if (parameters.Regions != null)
            {
              // Peak x is mapped to its sample across the peak count, so region hits line up with
              // the stretched points.
              uint iMs = (uint)(x * (long)(end - start) / (long)Math.Max(1, lineMin.Length - 1) + start);

              foreach (Segment<object> region in parameters.Regions)
              {
                if (iMs >= region.StartOffset && iMs <= region.EndOffset)
                {
                  b2SelectionHit = true;
                  break;
                }
              }
            }

            if (parameters.Selections != null)
            {
              uint iMs = (uint)(x * (long)(end - start) / (long)Math.Max(1, lineMin.Length - 1) + start);

              foreach (Segment<object> selection in parameters.Selections)
              {
                if (iMs >= selection.StartOffset && iMs <= selection.EndOffset)
                {
                  b1SelectionHit = true;
                  break;
                }
              }
            }

            // The fill modes behave exactly as in the one-peak-per-column branch, except that
            // points are float and hits are tested per peak.
            switch (parameters.SignalFillingMode)
            {
              case SignalDisplayParameters.FillingMode.Solid:
                {
                  if (b1SelectionHit)
                    bmpGraphics.DrawLine(new Pen(parameters.SelectionParameters.SignalColor1), lineMin[x], lineMax[x]);
                  else if (b2SelectionHit)
                      bmpGraphics.DrawLine(new Pen(parameters.RegionParameters.SignalColor1), lineMin[x], lineMax[x]);
                  else
                    bmpGraphics.DrawLine(new Pen(parameters.SignalColor1), lineMin[x], lineMax[x]);
                  break;
                }

              case SignalDisplayParameters.FillingMode.Gradient:
                {
                  Brush br = null;
                  if (b1SelectionHit)
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.SelectionParameters.SignalColor1, parameters.SelectionParameters.SignalColor2);
                  else if (b2SelectionHit)
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.RegionParameters.SignalColor1, parameters.RegionParameters.SignalColor2);
                  else
                    br = new LinearGradientBrush(new Point(rc.Width / 2, 0), new Point(rc.Width / 2, rc.Height - 1), parameters.SignalColor1, parameters.SignalColor2);

                  Pen pe = new Pen(br);
                  bmpGraphics.DrawLine(pe, lineMin[x], lineMax[x]);

                  pe.Dispose();
                  br.Dispose();
                  break;
                }

              case SignalDisplayParameters.FillingMode.AxisCenteredGradient:
                {
                  Brush br1 = null;
                  if (b1SelectionHit)
                    br1 = new LinearGradientBrush(new Point(rc.Width/2, rc.Height/2), new Point(rc.Width/2, rc.Height - 1), parameters.SelectionParameters.SignalColor1, parameters.SelectionParameters.SignalColor2);
                  else if (b2SelectionHit)
                      br1 = new LinearGradientBrush(new Point(rc.Width/2, rc.Height / 2), new Point(rc.Width/2, rc.Height - 1), parameters.RegionParameters.SignalColor1, parameters.RegionParameters.SignalColor2);
                  else
                    br1 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height / 2), new Point(rc.Width / 2, rc.Height - 1), parameters.SignalColor1, parameters.SignalColor2);

                  Pen pen1 = new Pen(br1);
                  bmpGraphics.DrawLine(pen1, new PointF(lineMin[x].X, (float)(rc.Height / 2)), lineMin[x]);

                  pen1.Dispose();
                  br1.Dispose();

                  // As in the other branch, the upper half ignores selection and region colours.
                  LinearGradientBrush br2 = new LinearGradientBrush(new Point(rc.Width / 2, rc.Height/2), new Point(rc.Width / 2, 0), parameters.SignalColor1, parameters.SignalColor2);
                  Pen pen2 = new Pen(br2);
                  bmpGraphics.DrawLine(pen2, new PointF(lineMax[x].X, (float)(rc.Height / 2)), lineMax[x]);

                  pen2.Dispose();
                  br2.Dispose();
                  break;
                }

              case SignalDisplayParameters.FillingMode.FeatureBased:
                {
                  float fX = 0f;

                  float v = 0;
                  if (parameters.FeatureData.Count == 1)
                    v = parameters.FeatureData[0].Y;
                  else
                  {
                    // x counts peaks here, so fX divides by the peak count to cover [0, 1].
                    fX = (float)x / (float)Math.Max(1, lineMin.Length - 1);

                    int iNext = 0;
                    while (iNext < parameters.FeatureData.Count - 1 && parameters.FeatureData[iNext].X <= fX)
                      iNext++;

                    v = parameters.FeatureData[iNext - 1].Y + (parameters.FeatureData[iNext].Y - parameters.FeatureData[iNext - 1].Y) * (fX - parameters.FeatureData[iNext - 1].X) / (parameters.FeatureData[iNext].X - parameters.FeatureData[iNext - 1].X);
                  }

                  // Draw spectrogram
                  Color c = pFeaturePalette.GetColor(v);
                  if (fX <= parameters.PlaybackOffset)
                  {
                    c = Color.FromArgb(Math.Max(0, c.R - 100), Math.Max(0, c.G - 100), Math.Max(0, c.B - 100));
                  }
                  bmpGraphics.DrawLine(new Pen(c), lineMin[x], lineMax[x]);

                  break;
                }
            }
          }

          // The outlines connect the stretched peak points, so they span the full width.
          bmpGraphics.DrawLines(new Pen(parameters.EdgeColor), lineMin);
          bmpGraphics.DrawLines(new Pen(parameters.EdgeColor), lineMax);
        }
        #endregion

        #region -- Regions

        // The region overlay is drawn after the signal, so borders and labels stay readable over
        // the strokes.
        if (parameters.Regions != null)
        {
          // One font is shared by all region labels and disposed once the loop ends.
          Font rlabelFont = new Font(parameters.RegionParameters.FontName, parameters.RegionParameters.FontSize, parameters.RegionParameters.FontStyle);

          foreach (Segment<object> region in parameters.Regions)
          {
            if (region.StartOffset < end && region.EndOffset > start)
            {
              int x1 = (int)(((float)region.StartOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x1 < 0)
                x1 = 0;

              int x2 = (int)(((float)region.EndOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x2 >= rc.Width)
                x2 = rc.Width - 1;

              if (parameters.RegionParameters.DisplayBorders)
              {
                // Borders are drawn at the clamped x positions, so a region that runs past the
                // view shows its border at the view's edge.
                bmpGraphics.DrawLine(new Pen(parameters.RegionParameters.BorderColor), x1, 0, x1, rc.Height);
                bmpGraphics.DrawLine(new Pen(parameters.RegionParameters.BorderColor), x2, 0, x2, rc.Height);
              }

              if (parameters.RegionParameters.DisplayLabel)
              {
                switch (parameters.RegionParameters.LabelPosition)
                {
                  case RegionDisplayParameters.RegionLabelPosition.TopLeft:
                    {
                      // The label sits 4 pixels right of the region start. It is placed near the
                      // top at y = 2, or 16 pixels above the bottom for BottomLeft. Any other
                      // position draws no label.
                      bmpGraphics.DrawString(region.Label, rlabelFont, new SolidBrush(parameters.RegionParameters.LabelColor), (float)(x1 + 4), (float)(2));
                      break;
                    }

                  case RegionDisplayParameters.RegionLabelPosition.BottomLeft:
                    {
                      bmpGraphics.DrawString(region.Label, rlabelFont, new SolidBrush(parameters.RegionParameters.LabelColor), (float)(x1 + 4), (float)(rc.Height - 16));
                      break;
                    }
                }
              }
            }
          }

          rlabelFont.Dispose();
        }
        #endregion

        #region -- Selections

        // Selections get borders only in this pass; their fill was drawn in the background pass.
        if (parameters.Selections != null)
        {
          foreach (Segment<object> selection in parameters.Selections)
          {
            if (selection.StartOffset < end && selection.EndOffset > start)
            {
              int x1 = (int)(((float)selection.StartOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x1 < 0)
                x1 = 0;

              int x2 = (int)(((float)selection.EndOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x2 >= rc.Width)
                x2 = rc.Width - 1;

              if (parameters.SelectionParameters.DisplayBorders)
              {
                bmpGraphics.DrawLine(new Pen(parameters.SelectionParameters.BorderColor), x1, 0, x1, rc.Height);
                bmpGraphics.DrawLine(new Pen(parameters.SelectionParameters.BorderColor), x2, 0, x2, rc.Height);
              }
            }
          }
        }
        #endregion

        #region -- Markers

        // Markers use only StartOffset and are drawn as a full-height line.
        if (parameters.Markers != null)
        {
          Font mlabelFont = new Font(parameters.MarkerParameters.FontName, parameters.MarkerParameters.FontSize, parameters.MarkerParameters.FontStyle);

          foreach (Segment<float> marker in parameters.Markers)
          {
            // Marker visibility is half-open: a marker exactly at start is shown, but one at end
            // is not.
            if (marker.StartOffset >= start && marker.StartOffset < end)
            {
              int x1 = (int)(((float)marker.StartOffset - (float)start) * (float)rc.Width / ((float)end - (float)start));
              if (x1 < 0)
                x1 = 0;

              bmpGraphics.DrawLine(new Pen(parameters.MarkerParameters.MarkerColor), x1, 0, x1, rc.Height);

              if (parameters.MarkerParameters.DisplayLabel)
              {
                switch (parameters.MarkerParameters.LabelPosition)
                {
                  case MarkerDisplayParameters.MarkerLabelPosition.TopLeft:
                    {
                      bmpGraphics.DrawString(marker.Label, mlabelFont, new SolidBrush(parameters.MarkerParameters.LabelColor), (float)(x1 + 4), (float)(2));
                      break;
                    }

                  case MarkerDisplayParameters.MarkerLabelPosition.BottomLeft:
                    {
                      bmpGraphics.DrawString(marker.Label, mlabelFont, new SolidBrush(parameters.MarkerParameters.LabelColor), (float)(x1 + 4), (float)(rc.Height - 16));
                      break;
                    }
                }
              }
            }
          }
          mlabelFont.Dispose();
        }
        #endregion

        #region -- Display filtering (max/min)
        // When the levels differ from the full [-1, 1] range, the band between them is cropped out
        // and stretched to fill the whole bitmap height.
        if (parameters.DisplayMaxLevel != 1 || parameters.DisplayMinLevel != -1)
        {
          // fdy1 is the fraction of the height above the max level, and fdy2 is the fraction of
          // the height the band covers. For max 0.5, min -0.5 and height 200, this gives iY1 = 50
          // and iHeight = 100, so rows 50..149 are stretched by a factor of two.
          float fdy1 = (1.0f - parameters.DisplayMaxLevel) / 2.0f;
          float fdy2 = (parameters.DisplayMaxLevel - parameters.DisplayMinLevel) / 2.0f;

          int iY1 = (int)(fdy1 * bmp.Height);
          int iHeight = (int)(fdy2 * bmp.Height);

          // You can also crop an image by using the Clone method of the Bitmap class
          // and specifying a Rectangle object as the first parameter of the method
          System.Drawing.Rectangle cloneRect = new System.Drawing.Rectangle(0, iY1, bmp.Width, iHeight);
          System.Drawing.Bitmap cloneBitmap = bmp.Clone(cloneRect, bmp.PixelFormat);
          // The three points give the destination's top-left, top-right and bottom-left corners,
          // so the crop is scaled to cover the whole bitmap. Drawing from a copy avoids reading
          // the bitmap while writing to it.
          bmpGraphics.DrawImage(cloneBitmap, new Point[] { new Point(0, 0), new Point(bmp.Width, 0), new Point(0, bmp.Height) });
          cloneBitmap.Dispose();
        }
        #endregion
      }

      // The caller receives the bitmap and is responsible for disposing it.
      return bmp;
    }
  }
}
