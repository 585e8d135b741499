/*
 * Lays out a grid of small pie charts from TotalStatsData in an Excel worksheet through COM
 * interop, five to a band in columns D to H. DrawSmallerPieCharts writes two text rows for each
 * chart, merges a block of rows below them, asks GetSmallPieChart for a bitmap sized to that block
 * and places it as a picture over the block. rowIndex is passed by ref so the caller can continue
 * below the charts. COM ranges and shapes are released after use, and IsAborted is checked after
 * each chart.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing {
    partial class ExceBookCreator {
        /// <summary>
        /// Each chart takes one column: an error count row, a percentage row, then rowPlusGap+1
        /// merged rows for the picture. Example: with rowIndex 10 after the increment and
        /// rowPlusGap 3, a chart uses row 10, row 11 and merged rows 12 to 15, and a full band of
        /// five charts sets rowIndex to 16.
        /// </summary>
        private void DrawSmallerPieCharts(Excel.Worksheet ws,ref int rowIndex,TotalStatsData data) {
            ++rowIndex;
            Excel.Range r=null;
            // 높이가 넓이 이상이 될 때까지 행 수를 늘린다.
            int rowLayoutCnt=rowIndex;
            // Only column D is measured; the same row count is reused for columns E to H whatever
            // their widths.
            while(true) {
                r=ws.Range["D"+rowIndex,"D"+rowLayoutCnt];
                if((double)r.Height>=(double)r.Width) {
                    if(r!=null)
                        Marshal.ReleaseComObject(r);

                    break;
                }
                rowLayoutCnt++;
                if(r!=null)
                    Marshal.ReleaseComObject(r);
            }
            // Rows beyond the first that the block needs; zero when a single row is already as
            // tall as column D is wide.
            int rowPlusGap=rowLayoutCnt-rowIndex;

            string[] columns=new string[] { "D","E","F","G","H" };
            int colIndex=0;
            // 제일 처음 셀 속성 모음
            rowLayoutCnt=rowIndex;
            foreach(TotalStatsData.SmallerPieChartData dt in data.SmallerPieChartDataList) {
                string columnTag=columns[colIndex];
                #region "ERROR COUNT 설정"
                r=ws.Cells[rowLayoutCnt.ToString(),columnTag];
                r.RowHeight=15F;
                r.Font.Name="Calibri";
                r.Font.Size=15F;
                r.Font.Color=ColorTranslator.ToOle(Color.Yellow);
                r.HorizontalAlignment=Excel.XlHAlign.xlHAlignLeft;
                r.Value=dt.ErrorFileNum;
                ++rowLayoutCnt;
                if(r!=null)
                    Marshal.ReleaseComObject(r);
                #endregion
                #region "백분율 설정"
                r=ws.Cells[rowLayoutCnt.ToString(),columnTag];
                r.RowHeight=15F;
                r.Font.Name="Calibri";
                r.Font.Size=9F;
                r.Font.Color=ColorTranslator.ToOle(Color.Yellow);
                r.Value="("+dt.Percentage.ToString(CultureInfo.CurrentCulture)+"%) errors";
                ++rowLayoutCnt;
                if(r!=null)
                    Marshal.ReleaseComObject(r);
                #endregion

                // Starts right under the percentage row and spans rowPlusGap+1 rows, the height
                // found for column D.
                r=ws.Range[columnTag+rowLayoutCnt,columnTag+(rowLayoutCnt+rowPlusGap)];
                r.Merge();
                int width=(int)r.Width;
                int height=(int)r.Height;
                // The bitmap takes the merged range's point size truncated to int, and is disposed
                // once AddPicture has used it.
                using(Bitmap bitmap=GetSmallPieChart(width,height,dt)) {
                    dynamic img=PublishingExcelUtils.AddPicture(ws.Shapes,bitmap,r.Left,r.Top,r.Width,r.Height);
                    // With msoTrue the factor 1 is relative to the picture's original size, so the
                    // shape ends at its native size rather than the size passed to AddPicture.
                    img.ScaleHeight(1f,MsoTriState.msoTrue);
                    img.ScaleWidth(1f,MsoTriState.msoTrue);
                    if(img!=null)
                        Marshal.ReleaseComObject(img);
                }
                rowLayoutCnt+=rowPlusGap;

                colIndex++;
                // After column H the next band starts on the row after the last merged row of this
                // band.
                if(colIndex>=columns.Length) {
                    colIndex=0;
                    rowIndex=rowLayoutCnt;
                    ++rowIndex;
                }
                rowLayoutCnt=rowIndex;
                if(r!=null)
                    Marshal.ReleaseComObject(r);
                // An abort leaves rowIndex at the start of the current band, skipping the final
                // adjustment below.
                if(IsAborted())
                    return;
            }
            rowIndex+=rowPlusGap;
            // A row of charts left unfinished still has its two text rows and its chart area below rowIndex.
            if(colIndex!=0)
                rowIndex+=3;
        }

        /// <summary>
        /// Returns a new bitmap that the caller must dispose; the text is centred on the bitmap and
        /// the pie fills its whole width and height.
        /// </summary>
        private Bitmap GetSmallPieChart(int width,int height,TotalStatsData.SmallerPieChartData data) {
            Bitmap bitmap=new Bitmap(width,height);

            using(Graphics gp=Graphics.FromImage(bitmap)) {
                gp.SmoothingMode=SmoothingMode.HighQuality;
                gp.Clear(Color.Transparent);
                Rectangle rc=new Rectangle(0,0,bitmap.Width,bitmap.Height);
                using(SolidBrush brush=new SolidBrush(Colors.TotalPieChartBackground)) {
                    gp.FillEllipse(brush,rc);
                }
                // The yellow slice is drawn over the full background disc, so the rest of the
                // circle shows the background colour.
                gp.FillPie(Brushes.Yellow,rc,STATS_PIE_CHART_START_ANGLE,360*(data.Percentage/100));
                using(Font fnt=new Font("Calibri",12)) {
                    string info=data.FileNum.ToString()+" files";
                    RectangleF errStrRt=new RectangleF(PointF.Empty,gp.MeasureString(info,fnt));
                    errStrRt.X=rc.Width/2-errStrRt.Width/2;
                    // Puts the bottom of the file count at the vertical centre, so it sits just
                    // above the language text, which starts at the centre.
                    errStrRt.Y=rc.Height/2-(errStrRt.Height);
                    gp.DrawString(info,fnt,Brushes.Black,errStrRt);
                }
                using(Font fnt=new Font("Calibri",9)) {
                    string info="in "+data.LanguageName;
                    SizeF selectionSize=gp.MeasureString(info,fnt);
                    // When "in" plus the language name is wider than the bitmap, the text is split
                    // into two centred lines, "in" and then the name.
                    if(selectionSize.Width>rc.Width) {
                        info="in";
                        RectangleF selStrRt=new RectangleF(PointF.Empty,gp.MeasureString(info,fnt));
                        selStrRt.X=rc.Width/2-selStrRt.Width/2;
                        selStrRt.Y=rc.Height/2;
                        gp.DrawString(info,fnt,Brushes.Black,selStrRt);
                        selStrRt.Y+=selStrRt.Height;
                        info=data.LanguageName;
                        selStrRt.Size=gp.MeasureString(info,fnt);
                        selStrRt.X=rc.Width/2-selStrRt.Width/2;
                        gp.DrawString(info,fnt,Brushes.Black,selStrRt);
                    }
                    else {
                        RectangleF selStrRt=new RectangleF(PointF.Empty,gp.MeasureString(info,fnt));
                        selStrRt.X=rc.Width/2-selStrRt.Width/2;
                        selStrRt.Y=rc.Height/2;
                        gp.DrawString(info,fnt,Brushes.Black,selStrRt);
                    }
                }
            }
            return bitmap;
        }
    }
}
