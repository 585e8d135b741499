/*
 * Renders an audio analysis report as a PDF with PdfSharpCore, either comparing localized
 * languages against a reference language or describing one language on its own. Each Export
 * overload creates a PdfDocument, draws a top page, then detail pages, then statistics pages,
 * saves the file and, outside command-line runs, opens it. Every drawing helper writes through the
 * shared fields m_page and m_graphics; AddPage disposes the old graphics, closes the old page and
 * installs new ones, so helpers always draw onto the most recently added page. The comparative
 * detail tables track their vertical position in m_rowCount, which IncrementRowCount advances and
 * turns into a page break once a page holds 65 rows. Between phases the progress form is updated,
 * and IsAborted is polled so that a cancel stops drawing and closes the document without saving
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using PdfSharpCore.Pdf;
using PdfSharpCore.Drawing;
using Alto.Controls;
using Alto.Data;
using static Alto.Data.AnalysisSettings;

namespace Alto.Publishing
{
    /// <summary>
    /// Holds the state of one export at a time: each Export call creates the fonts, header image
    /// and document in fields and releases them in ClosingDocument, and every private drawing
    /// method depends on those fields being set first.
    /// </summary>
    public class PDFExporter : ExporterBase
    {
        #region Definition of constant variable

        #region General

        /// <summary>
        /// Every XFont in the class uses this family, so all MeasureString results, and with them
        /// every right-aligned or centered position, depend on it.
        /// </summary>
        private const string FONT_NAME = "Calibri";
        /// <summary>
        /// Added to PAGE_HEADER_HEIGHT to give the first content y below a page header (106 + 20 =
        /// 126), which GetDetailTableRowTop and every stats page break use; half of it (10) is the
        /// bottom margin of the page number.
        /// </summary>
        private const double PAGE_HEADER_BOTTOM_MARGIN = 20d;

        /// <summary>
        /// Serves both as the font size of label text and as the height of the filled band drawn
        /// behind it, so a label band is 20 high, the height of two detail table rows.
        /// </summary>
        private const double LABEL_FONT_SIZE = 20d;     // 横線で囲まれた項目名などのフォントサイズ

        /// <summary>
        /// Left x of all content. Detail table column positions are given relative to this value
        /// and shifted by it inside DrawDetailTableRowText and DrawDetailTableVerticalLine; it is
        /// also the right margin of the page number.
        /// </summary>
        private const double CONTENT_LEFT_OFFSET = 30d; // 包含されるコンテンツの左の開始位置
        /// <summary>
        /// Top y at which both the top-page header image and the per-page header image are drawn.
        /// </summary>
        private const double CONTENT_TOP_OFFSET = 12d;  // 包含されるコンテンツの上の開始位置

        #endregion

        #region Top Page

        /// <summary>
        /// Size the top-page header image is scaled to; TOP_PAGE_HEADER_HEIGHT also starts the
        /// height sum in GetRealTopPageHeight.
        /// </summary>
        private const double TOP_PAGE_HEADER_WIDTH = 535d;
        private const double TOP_PAGE_HEADER_HEIGHT = 217d;

        /// <summary>
        /// The pass or fail stamp is scaled to this size and anchored to the page bottom at y =
        /// page height - 215 - 20, so if DrawTopPage enlarges the page the stamp moves down with
        /// it.
        /// </summary>
        private const double STAMP_WIDTH = 321d;
        private const double STAMP_HEIGHT = 215d;

        #endregion

        #region Detail Page

        /// <summary>
        /// Size of the header image drawn by DrawPageHeader on every detail and statistics page;
        /// its height plus PAGE_HEADER_BOTTOM_MARGIN is where content starts.
        /// </summary>
        private const double PAGE_HEADER_WIDTH = 305d;                  // ページヘッダの横幅
        private const double PAGE_HEADER_HEIGHT = 106d;                 // ページヘッダの高さ

        private const double DETAIL_TABLE_HEADER_FONT_SIZE = 10d;       // テーブルヘッダのフォントサイズ
        private const double DETAIL_TABLE_ROW_FONT_SIZE = 8d;           // テーブル行のフォントサイズ
        /// <summary>
        /// Width of detail tables, label bands and row frames; the right table border sits at
        /// CONTENT_LEFT_OFFSET + CONTENT_WIDTH = 565.
        /// </summary>
        private const double CONTENT_WIDTH = 535d;                      // 詳細テーブルの水平横幅   
        /// <summary>
        /// Height of one detail table row; a row's top is 10 * m_rowCount + 126, so row 3 starts at
        /// y = 156.
        /// </summary>
        private const double DETAIL_TABLE_ROW_HEIGHT = 10d;             // テーブルの1行の縦幅
        /// <summary>
        /// Compared against the integer m_rowCount in IncrementRowCount and CheckPageBreak; a break
        /// happens once the count passes 65, so the lowest row drawn on a page starts at 10 * 65 +
        /// 126 = 776.
        /// </summary>
        private const double DETAIL_TABLE_ROW_COUNT_PER_PAGE = 65d;     // ページ毎のテーブル行数

        /// <summary>
        /// Inset of text inside a detail row: 4 from the left edge for file names and table titles,
        /// and 2 added below the half-height baseline shift for vertical placement.
        /// </summary>
        private const double DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET = 4d;    // 行内テキストの左の開始位置
        private const double DETAIL_TABLE_ROW_TEXT_TOP_OFFSET = 2d;     // 行内テキストの上の開始位置

        #endregion

        #region Stats Page

        /// <summary>
        /// Number of per-language statistics blocks on one page; DrawStatisticsPages cycles
        /// posItemNum through 0 and 1 to pick the block's y from a two-entry array and starts a new
        /// page after the second.
        /// </summary>
        private const double STATS_CONTENT_COUNT_PER_PAGE = 2d;         // ページあたりの統計項目数
        private const double STATS_LABEL_HEIGHT = 20d;                  // 統計ラベルの高さ

        /// <summary>
        /// Start angle for every pie and sector; with PdfSharp angles measured clockwise from the
        /// positive x axis on a y-down page, 270 puts the start at the top of the circle.
        /// </summary>
        private const double STATS_PIE_CHART_START_ANGLE = 270d;                // 円グラフ要素の開始角度

        #endregion

        #endregion

        #region Member Field

        // pdf文書オブジェクト
        private PdfDocument m_document;

        // 現在ページオブジェクト
        private PdfPage m_page;

        // 現在グラフィックスオブジェクト
        private XGraphics m_graphics;

        // 現在詳細ページのテーブル行数
        private int m_rowCount;

        // ページヘッダーイメージ
        private XImage m_pageHeader;

        // 異なるサイズのフォントのfontオブジェクト
        private XFont m_size9pt, m_size12pt, m_size20pt, m_size30pt;

        // PDF詳細ページのファイル名行のフォントサイズ
        private const double FONT_SIZE_SLA_DETAIL_FILE_NAME = 15.0;

        // PDF統計ページの表ヘッダーのフォントサイズ
        private const double FONT_SIZE_SLA_STATS_TABLE_HEADER = 14.0;

        // PDF統計ページの統計テーブルの上下オフセット
        private const double OFFSET_STATS_CONTENT_BOTTOM = 10;

        #endregion

        /// <summary>
        /// Handlers are stored in the base-class delegate m_updateProgressForm, which
        /// UpdatePrgressForm invokes with a one-element text array and a percentage.
        /// </summary>
        public override event UpdateProgressFormEventHandler UpdateProgressForm
        {
            // Multicast add, so several listeners can receive progress updates.
            add { m_updateProgressForm += value; }
            remove { m_updateProgressForm -= value; }
        }

        /// <summary>
        /// 複数言語のPDFを出力する
        /// </summary>
        /// <param name="path">出力パス</param>
        /// <param name="report">レポートデータ</param>
        /// <param name="form">別のスレッドで進捗表示できる</param>
        /// <param name="includeReports">含めるレポート項目</param>
        public override void Export(string path, AnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            // PDF出力用専用フォントを初期化する
            InitializeFonts();

            // ページヘッダーを作る
            m_pageHeader = FromGdiPlusImage(Properties.Resources.PageHeader);

            // Must be assigned before the first IsAborted call, because outside command-line mode
            // IsAborted reads m_form.Aborted and a null form would throw a NullReferenceException
            // there.
            m_form = form;
            // The using block disposes the document when the block ends. Each abort path calls
            // ClosingDocument before returning, so nothing is saved and Process.Start is never
            // reached after a cancel.
            using (m_document = new PdfDocument())
            {
                // Sets the Title entry of the PDF document information dictionary that viewers
                // show.
                m_document.Info.Title = "Analysis Report";

                // 最初のページを作る
                AddPage();

                // 初期ページを構築する
                UpdatePrgressForm("Adding header page", 0);
                // DrawTopPage closes its own page and nulls m_page and m_graphics at the end, so
                // the detail phase begins from a clean state and opens pages through AddPage.
                DrawTopPage(report, includeReports);

                // 詳細ページを構築する
                UpdatePrgressForm("Adding detail pages", 33);
                // The abort check comes before each phase here, so a cancel during the top page is
                // noticed only at this point.
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }
                // Takes the per-language report dictionary; the reference language, when present,
                // is drawn first.
                DrawDetailPages(report.LanguageReports, includeReports);

                // 統計ページを構築する
                UpdatePrgressForm("Adding statistics pages", 66);
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }
                // Starts by closing whatever detail page is still open, then draws the total and
                // per-language statistics on new pages.
                DrawStatisticsPages(report.Statistics);
                // Progress reaches 100 before saving in this overload, while the single-language
                // overload reports 100 only after SaveDocument.
                UpdatePrgressForm("Added statistics sheet", 100);
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }

                //pdfファイルを保存する
                SaveDocument(path);
            }
            // Runs after the using block has disposed the document; ClosingDocument releases the
            // header image and any page or graphics still held, and nulls every field so it can be
            // called again without effect.
            ClosingDocument();
            m_document = null;

            // 出力したPDFを既定のアプリケーションで開く
            if (!Globals.FromCommandLine)
            {
                // Opens the written file by its path so the user sees the result; command-line
                // runs skip this.
                Process.Start(path);
            }
        }

        /// <summary>
        /// 単一言語用のPDFを出力する
        /// </summary>
        /// <param name="path"></param>
        /// <param name="report"></param>
        /// <param name="form"></param>
        /// <param name="includeReports"></param>
        public override void Export(string path, SingleLanguageAnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            // PDF出力用専用フォントを初期化する
            InitializeFonts();

            // ページヘッダーを作る
            m_pageHeader = FromGdiPlusImage(Properties.Resources.PageHeader);

            // Same preconditions as the multi-language overload: the form must be set before
            // IsAborted is consulted.
            m_form = form;
            using (m_document = new PdfDocument())
            {
                m_document.Info.Title = "Analysis Report";

                // 最初のページを作る
                AddPage();

                // 初期ページを構築する
                UpdatePrgressForm("Adding header page", 0);
                // Unlike DrawTopPage, this leaves the top page open; the first file in
                // DrawSingleLanguageDetailPage triggers AddPage, which closes it.
                DrawSingleLanguageTopPage(report, includeReports);
                // Here each abort check follows its phase, so a cancel after the last file still
                // ends before the statistics page.
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }

                // 詳細ページを構築する
                UpdatePrgressForm("Adding details page", 33);
                // Draws one block per file, keyed by the file path, with a page break whenever the
                // running y reaches 750.
                DrawSingleLanguageDetailPage(report.FileReports, includeReports);
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }

                // 統計ページを構築する
                UpdatePrgressForm("Adding statistics page", 66);
                // FileReports.Count is the denominator for the main pie and, minus the missing
                // files, for the format bar chart fractions.
                DrawSingleLanguageStatsPage(report.Statistics, report.FileReports.Count);
                if (IsAborted())
                {
                    ClosingDocument();
                    return;
                }


                //pdfファイルを保存する
                SaveDocument(path);
                // Reported only after SaveDocument returns, so 100 here means the file is on disk.
                UpdatePrgressForm("Saved pdf document", 100);
            }
            ClosingDocument();
            m_document = null;

            // 出力したPDFを既定のアプリケーションで開く
            if (!Globals.FromCommandLine)
            {
                Process.Start(path);
            }
        }

        /// <summary>
        /// 出力途中に強制終了ボタンが押されたかどうかをチェックしてその後の処理を続けるかもしくは中止するかを返す
        /// </summary>
        /// <returns>bool値、強制終了する場合はtrueであり継続の場合falseの値である。</returns>
        private bool IsAborted()
        {
            // Command-line exports have no cancel button, so they never abort and m_form is not
            // read at all.
            if (Globals.FromCommandLine)
            {
                return false;
            }

            // Reads the flag set by the progress form's cancel button; drawing loops poll this
            // between steps.
            return m_form.Aborted;
        }

        /// <summary>
        /// PDF出力用専用フォントを初期化する
        /// </summary>
        private void InitializeFonts()
        {
            // フォントのエンコードと埋め込みに指定のオブジェクトを作る
            XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);

            // 使用するフォント名で異なるサイズのフォントオブジェクトを作成する
            m_size9pt = new XFont(FONT_NAME, 9D, XFontStyle.Regular, options);
            // m_size9pt draws page numbers, m_size12pt draws header values and sets the small
            // top-page line step, m_size20pt draws the ">>" captions, and m_size30pt draws the
            // project name and sets the large line step. Unicode encoding lets the PDF carry
            // characters beyond a single-byte code page.
            m_size12pt = new XFont(FONT_NAME, 12D, XFontStyle.Regular, options);
            m_size20pt = new XFont(FONT_NAME, 20D, XFontStyle.Regular, options);
            m_size30pt = new XFont(FONT_NAME, 30D, XFontStyle.Regular, options);
        }

        /// <summary>
        /// 新しいページを追加する
        /// </summary>
        private void AddPage()
        {
            // 前のグラフィックスオブジェクトが存在していたら破棄
            if (m_graphics != null)
            {
                // The graphics object draws into the page, so it is disposed before the page is
                // closed, and both fields are nulled so that ClosingDocument or the next AddPage
                // does not release them twice.
                m_graphics.Dispose();
                m_graphics = null;
            }
            // 以前のページオブジェクトが存在していたら閉じる
            if (m_page != null)
            {
                // Closing the previous page finishes it before the new page is added.
                m_page.Close();
                m_page = null;
            }

            // 新しいページを作る
            m_page = m_document.AddPage();

            // グラフィックスオブジェクトを作る
            m_graphics = XGraphics.FromPdfPage(m_page);

            // 描画の滑らかのレベルを設定する
            m_graphics.SmoothingMode = XSmoothingMode.HighQuality;

            // The first page (the top page) gets no number; every later page N of the document is
            // labelled "p" followed by N - 1, so the third page reads "p2".
            if (m_document.PageCount != 1)
            {
                // ページ番号を構築する
                string footerText = "p" + (m_document.PageCount - 1).ToString();

                // ページ番号の位置を計算する
                var footertextSize = m_graphics.MeasureString(footerText, m_size9pt);
                // Right-aligns the number so its right edge sits 30 from the page's right edge.
                var x = (m_page.Width - footertextSize.Width - CONTENT_LEFT_OFFSET);
                // Places the text one text height plus 10 above the page's bottom edge.
                var y = (m_page.Height - footertextSize.Height - PAGE_HEADER_BOTTOM_MARGIN / 2);

                // ページ番号を描く
                m_graphics.DrawString(footerText, m_size9pt, XBrushes.Black, x, y);
            }
        }

        /// <summary>
        /// PDF作成の終了時に後処理を実行する
        /// </summary>
        private void ClosingDocument()
        {
            // Each resource is checked and nulled, so this method is safe to reach from an abort
            // path and again after the using block; the header image is recreated by the next
            // Export.
            if (m_pageHeader != null)
            {
                m_pageHeader.Dispose();
                m_pageHeader = null;
            }
            if (m_graphics != null)
            {
                m_graphics.Dispose();
                m_graphics = null;
            }
            if (m_page != null)
            {
                m_page.Close();
                m_page = null;
            }
            if (m_document != null)
            {
                // Closes the document and drops the field so later calls find nothing left to
                // release.
                m_document.Close();
                m_document = null;
            }
        }

        #region Drawing Report Page

        /// <summary>
        /// PDFのトップページを描く
        /// </summary>
        /// <param name="report">レポートデータです</param>
        /// <param name="includeReports">含まれるレポートの項目リスト、項目名で構成されます。</param>
        private void DrawTopPage(AnalysisReport report, List<string> includeReports)
        {
            // フォント1文字の高さを計算
            double nullFontHeight, biggerFontHeight;
            // The height of one space at 12pt and at 30pt serve as the small and large line steps
            // for the header text, both here and in GetRealTopPageHeight.
            nullFontHeight = m_graphics.MeasureString(" ", m_size12pt).Height;
            biggerFontHeight = m_graphics.MeasureString(" ", m_size30pt).Height;

            // 本当のトップページの高さを計算
            double realTopPageHeight = GetRealTopPageHeight(CONTENT_LEFT_OFFSET, biggerFontHeight, nullFontHeight, includeReports);

            // ページの元の高さと比較

            if ((double)m_page.Height < realTopPageHeight)
            {
                // The page only grows: when the text column measured by GetRealTopPageHeight would
                // run past the default height, the page is made taller, and the bottom-anchored
                // stamp moves down with it.
                m_page.Height = realTopPageHeight;
            }
            
            // プロジェクトヘッダー(View/Detail)
               
            DrawImage(Properties.Resources.TopPageHeader, CONTENT_LEFT_OFFSET, CONTENT_TOP_OFFSET, TOP_PAGE_HEADER_WIDTH, TOP_PAGE_HEADER_HEIGHT);
            // Abort checks return without closing the page; ClosingDocument in Export releases it.
            if (IsAborted())
            {
                return;
            }


            #region プロジェクトスタンプを描く

            // Text starts at y = 259, the same value GetRealTopPageHeight gets from 217 + 12 + 30,
            // so the two stay in step when any line step changes.
            var y = 259d;

            // エラーがない場合は合格スタンプ、ある場合は不合格スタンプを描く
            
            if (PublishingUtils.GetNoDupricationErrorNum() == 0)
            {
                // A zero count from PublishingUtils.GetNoDupricationErrorNum draws the passed
                // stamp, any other count the failed stamp; both sit at x = 20 with their bottom 20
                // above the page bottom.
                DrawImage(Properties.Resources.PassedStamp, 20d, m_page.Height - STAMP_HEIGHT - PAGE_HEADER_BOTTOM_MARGIN, STAMP_WIDTH, STAMP_HEIGHT);
            }
            else
            {
                DrawImage(Properties.Resources.FailedStamp, 20d, m_page.Height - STAMP_HEIGHT - PAGE_HEADER_BOTTOM_MARGIN, STAMP_WIDTH, STAMP_HEIGHT);
            }
            #endregion
            if (IsAborted())
            {
                return;
            }

            #region ページヘッダーの情報を描く

            // Each block below draws a 20pt caption, moves down a small step, draws the 12pt
            // value, then moves down a large step; with steps s and b, the date caption is at 259
            // + b and its value at 259 + b + s.
            DrawProjectNameForHeader(y);
            y += biggerFontHeight;
            if (IsAborted())
            {
                return;
            }

            // All header strings go through DrawTextForHeader, so they share a right edge at x =
            // 565 and grow leftward.
            DrawTextForHeader(">> Date", y, m_size20pt);
            y += nullFontHeight;
            DrawTextForHeader(DateTime.Now.ToString(CultureInfo.CurrentCulture), y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Source project", y, m_size20pt);
            y += nullFontHeight;
            DrawTextForHeader(Globals.Project.SourceProject.ProjectPath, y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Reference language", y, m_size20pt);
            y += nullFontHeight;
            DrawTextForHeader(Globals.Project.SourceProject.ReferenceLanguage, y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Localized languages", y, m_size20pt);
            y += nullFontHeight;
            // DrawLocalizedLanguages moves y down by one small step for every extra wrapped line
            // and backs out the caption's step when no localized language exists.
            DrawLocalizedLanguages(ref y, nullFontHeight, biggerFontHeight);
            y += biggerFontHeight;
            if (IsAborted())
            {
                return;
            }

            DrawTextForHeader(">> Analysis settings", y, m_size20pt);
            y += nullFontHeight;
            // One small step per analysis setting line; the list is filtered by includeReports
            // inside PublishingUtils.
            foreach (string text in PublishingUtils.GetAnalysisSettingTextListForComparative(includeReports))
            {
                DrawTextForHeader(text, y, m_size12pt);
                y += nullFontHeight;

                if (IsAborted())
                {
                    return;
                }
            }

            #endregion

            #region ページを閉じる

            // The top page is finished here and both fields are nulled, so the next AddPage finds
            // nothing to release and DrawDetailPages starts on a fresh page.
            m_graphics.Dispose(); // Dispose and set to null
            m_graphics = null;
            m_page.Close(); // Close and set to null
            m_page = null;
            #endregion
        }

        /// <summary>
        /// PDFの詳細ページを描く
        /// </summary>
        /// <param name="languageReports"> 言語ごとのレポート</param>
        /// <param name="includeReports"> レポート項目リスト</param>
        private void DrawDetailPages(Dictionary<string, LanguageReport> languageReports, List<string> includeReports)
        {
            #region Definition of Member Field and Predicate

            // 参照言語名を取得する
            string referenceLanguage = Globals.Project.SourceProject.ReferenceLanguage;

            // Key:言語名、Value:詳細データ
            Dictionary<string, DetailTempDicItem> tempDic = new Dictionary<string, DetailTempDicItem>();

            // 参照言語のデータを含むかどうか
            bool hasReferenceFile = false;

            // 言語ごとに詳細データを作る
            foreach (KeyValuePair<string, LanguageReport> keyvalue in languageReports)
            {
                #region (1) 参照言語の場合

                // The reference language gets only a Files table, and only when the source project
                // is not a FolderProject; otherwise it gets no entry and no page.
                if (keyvalue.Key == referenceLanguage)
                {
                    // 参照言語の場合はファイルのデータのみ作る
                    if (!(Globals.Project.SourceProject is FolderProject))
                    {
                        List<DetailFilesData> filesDataList = null;

                        // Fills only the files list through the ref parameter; the other five list
                        // slots of the entry stay null.
                        PublishingUtils.GetDetailDataLists(keyvalue.Value.FileReports, ref filesDataList);

                        // The null lists are never read, because the page loop checks for the
                        // reference language before using them. Keys come from a dictionary, so
                        // Add never sees a duplicate here.
                        tempDic.Add(keyvalue.Key, new DetailTempDicItem(
                            filesDataList, null, null, null, null, null
                            ));
                        // 参照言語のデータが存在するのは判明
                        hasReferenceFile = true;
                    }
                }

                #endregion

                #region (2) ローカライズ言語の場合

                else
                {
                    // 次のデータリストを作る
                    List<DetailFilesData> filesDataList = null;
                    List<DetailFormatData> formatDataList = null;
                    List<DetailLevelData> levelDataList = null;
                    List<DetailTimingData> timingDataList = null;
                    List<DetailSpectralData> spectralDataList = null;
                    List<DetailNoErrorData> noErrorDataList = null;

                    // ローカライズ言語の場合、フルデータリストを作る
                    PublishingUtils.GetDetailDetaLists(keyvalue.Value.FileReports,
                        ref filesDataList, ref formatDataList, ref levelDataList, ref timingDataList, ref spectralDataList, ref noErrorDataList);

                    // 辞書にリストを登録
                    tempDic.Add(keyvalue.Key, new DetailTempDicItem(
                        filesDataList, formatDataList, levelDataList, timingDataList, spectralDataList, noErrorDataList
                        ));
                }

                #endregion
            }

            // Check Aborted.
            if (IsAborted())
            {
                // Nothing has been drawn yet in this method, so returning leaves only the
                // already-built pages for ClosingDocument.
                return;
            }

            #endregion

            #region Sorting Tempdic

            // 参照言語のデータが含まれる場合は先頭に移動する
            if (hasReferenceFile == true)
            {
                // 参照言語のデータを残しておく。
                DetailTempDicItem referenceDicItem = tempDic[referenceLanguage];

                // The reference entry is removed and the rest copied out, so it can be re-added
                // first and be enumerated ahead of the localized languages, whose relative order
                // is kept in valueList.
                tempDic.Remove(referenceLanguage);

                // 残りのデータをコピーして辞書を空にする
                List<KeyValuePair<string, DetailTempDicItem>> valueList = tempDic.ToList();
                // Clearing is required before re-adding because Add throws on a key that is still
                // present.
                tempDic.Clear();

                // 参照言語を先頭にして辞書を作り直す
                tempDic.Add(referenceLanguage, referenceDicItem);
                // Re-inserts the localized languages after the reference language in their
                // previous enumeration order.
                foreach (KeyValuePair<string, DetailTempDicItem> item in valueList)
                {
                    tempDic.Add(item.Key, item.Value);
                }
            }

            #endregion

            #region Create Pages from tempDic

            // データが存在する場合
            if (tempDic.Count != 0)
            {
                // 言語単位でページを作る。
                foreach (KeyValuePair<string, DetailTempDicItem> item in tempDic)
                {
                    #region Draw pageHeader

                    // 主ページを作る
                    AddPage();
                    // Resetting the row count after AddPage makes row tops restart at y = 126 on
                    // each language's first page; the language label then takes rows 0 and 1.
                    m_rowCount = 0;

                    // プロジェクトヘッダー（Vies/Details)
                    DrawPageHeader();

                    // 言語ラベルを作る
                    DrawLanguageNameLabel(item.Key);

                    #endregion

                    #region Put the table of data in the page

                    // List all data. When data is null , ignore that row.
                    int dataCount = 0;

                    #region Files
                    // データがあり、出力対象に含まれる場合のみテーブルを描く
                    if (item.Value.FilesDataList != null && item.Value.FilesDataList.Count != 0 && includeReports.Contains("Files"))
                    {
                        // Drawn only for a non-empty list that includeReports asks for; the
                        // reference language page shows nothing else.
                        DrawFilesTable(item.Value.FilesDataList);
                    }
                    #endregion

                    // For the reference language the loop ends here without closing the page; the
                    // next AddPage or DrawStatisticsPages closes it.
                    if (item.Key != Globals.Project.SourceProject.ReferenceLanguage)
                    {

                        // Counts are summed regardless of includeReports, so "No errors were
                        // found" appears only when all five lists are empty, not merely when the
                        // selected tables are; the no-error list is not counted.
                        dataCount += item.Value.FilesDataList.Count;

                        if (IsAborted())
                        {
                            return;
                        }

                        #region Format

                        // データがあり、出力対象に含まれる場合のみテーブルを描く
                        if (item.Value.FormatDataList != null && item.Value.FormatDataList.Count != 0 && includeReports.Contains("Format"))
                        {
                            DrawFormatTable(item.Value.FormatDataList);
                        }

                        dataCount += item.Value.FormatDataList.Count;

                        if (IsAborted())
                        {
                            return;
                        }
                        #endregion

                        #region Level

                        // データがあり、出力対象に含まれる場合のみテーブルを描く
                        if (item.Value.LevelDataList != null && item.Value.LevelDataList.Count != 0 && includeReports.Contains("Level"))
                        {
                            DrawLevelTable(item.Value.LevelDataList);
                        }

                        dataCount += item.Value.LevelDataList.Count;

                        if (IsAborted())
                        {
                            return;
                        }

                        #endregion

                        #region Timing

                        // データがあり、出力対象に含まれる場合のみテーブルを描く
                        if (item.Value.TimingDataList != null && item.Value.TimingDataList.Count != 0 && includeReports.Contains("Timing"))
                        {
                            DrawTimingTable(item.Value.TimingDataList);
                        }

                        dataCount += item.Value.TimingDataList.Count;

                        if (IsAborted())
                        {
                            return;
                        }

                        #endregion

                        #region Spectral

                        // データがあり、出力対象に含まれる場合のみテーブルを描く
                        if (item.Value.SpectralDataList != null && item.Value.SpectralDataList.Count != 0 && includeReports.Contains("Spectral"))
                        {
                            DrawSepectralTable(item.Value.SpectralDataList);
                        }

                        dataCount += item.Value.SpectralDataList.Count;

                        if (IsAborted())
                        {
                            return;
                        }

                        #endregion

                        // Check errors found in language
                        if (dataCount == 0)
                        {
                            // Message font and color for an error-free language; it is drawn once
                            // on the language's first page at y = 200.
                            XFont font = new XFont(FONT_NAME, LABEL_FONT_SIZE);
                            XSolidBrush foreBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfNoErrorsForeColor.ToArgb()));
                            const string text = "No errors were found";

                            double xOffset = m_graphics.MeasureString(text, font).Width;
                            // Centers the text horizontally: for a page 600 wide and text 180
                            // wide, x = 300 - 90 = 210.
                            xOffset = m_page.Width / 2 - xOffset / 2;

                            m_graphics.DrawString(text, font, foreBrush, xOffset, 200);
                        }


                        // 描画済みのページオブジェクトを閉じて破棄する。
                        if (m_graphics != null)
                        {
                            // Finishes the language's page, or the last page its tables spilled
                            // onto, before the next language calls AddPage.
                            m_graphics.Dispose();
                            m_graphics = null;
                        }
                        if (m_page != null)
                        {
                            m_page.Close();
                            m_page = null;
                        }

                        #endregion
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// PDFの統計ページを作る
        /// </summary>
        /// <param name="stats">分析結果データオブジェクト</param>
        private void DrawStatisticsPages(ReportStatistics stats)
        {
            // 統計項目のY位置
            double[] inversNumStatFileItemTopPosArray = new double[] { 126, 126 + 350 };

            // 描画済みのページオブジェクトを閉じて破棄する
            if (m_graphics != null)
            {
                // A reference-language page is still open when it was the only language, or when
                // the last detail page was left open, so it is closed here before the statistics
                // pages start.
                m_graphics.Dispose();
                m_graphics = null;
            }
            if (m_page != null)
            {
                m_page.Close();
                m_page = null;
            }

            // 主ページを作る
            AddPage();

            // プロジェクトヘッダー（Vies/Details)
            DrawPageHeader();
            if (IsAborted())
            {
                return;
            }

            int posItemNum = 0;
            // Data is taken as a list so each element can be compared with the last one when
            // deciding on a page break.
            List<StatsData> dataList = PublishingUtils.GetStatsDataList(stats);
            foreach (StatsData data in dataList)
            {
                // 全体統計の場合
                if (data is TotalStatsData)
                {
                    // Total statistics use the first slot (y = 126) and always end with a new
                    // page, so localized blocks start in slot 0 of a fresh page; posItemNum is not
                    // advanced for the total.
                    DrawTotalStats(data, inversNumStatFileItemTopPosArray[0]);
                    // 次のページを作る
                    AddPage();
                    // プロジェクトヘッダーを描く
                    DrawPageHeader();
       
                    if (IsAborted())
                    {
                        return;
                    }
                    continue;
                }

                // 言語別統計の場合
                DrawLocalizedStats(data, inversNumStatFileItemTopPosArray[posItemNum]);
                posItemNum++;
                // After two blocks the slot index wraps; a new page is added only when this block
                // is not the list's last element, so no empty page trails the final block.
                if (posItemNum >= STATS_CONTENT_COUNT_PER_PAGE)
                {
                    posItemNum = 0;

                    // 統計結果項目がさらにある場合
                    if (!dataList.Last().Equals(data))
                    {
                        // 次のページを作る
                        AddPage();
                        // プロジェクトヘッダーを描く
                        DrawPageHeader();
                    }
                }

                if (IsAborted())
                {
                    return;
                }
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// PDF出力時に現在ページのテーブルの行数を増加させる
        /// </summary>
        /// <returns>増加後、設定されたページのテーブル行数を超えて改ページした場合はtrueを返します</returns>
        private bool IncrementRowCount()
        {
            // The caller has already drawn into the row at the current count, so incrementing
            // moves to the next row; row tops come from GetDetailTableRowTop.
            m_rowCount++;

            // 設定された現在ページのテーブル行数を超える場合
            if (m_rowCount > DETAIL_TABLE_ROW_COUNT_PER_PAGE)
            {
                // Row 66 does not exist: the count restarts at 0 on a new page with its header,
                // and true tells the caller to recompute its row top and draw a fresh top border
                // line.
                m_rowCount = 0;

                AddPage();

                DrawPageHeader();

                return true;
            }
            else
            {
                return false;
            }
        }

        private bool CheckPageBreak()
        {
            // Predicts whether the next IncrementRowCount will break the page without changing
            // anything; at m_rowCount = 65 it returns true.
            if (m_rowCount + 1 > DETAIL_TABLE_ROW_COUNT_PER_PAGE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// PDF出力時にPDFページヘッダを描く
        /// </summary>
        private void DrawPageHeader()
        {
            // Uses the image cached by Export, so it works only between Export creating
            // m_pageHeader and ClosingDocument disposing it.
            m_graphics.DrawImage(m_pageHeader, CONTENT_LEFT_OFFSET, CONTENT_TOP_OFFSET, PAGE_HEADER_WIDTH, PAGE_HEADER_HEIGHT);
        }

        /// <summary>
        /// PDF出力時にコンテンツの幅を返す
        /// </summary>
        /// <returns></returns>
        private double GetPageWidthMinusOneValue()
        {
            // Serves as the x of the table's right border, relative to CONTENT_LEFT_OFFSET, in the
            // row-drawing code.
            return CONTENT_WIDTH;
        }

        /// <summary>
        /// PDF文書を指定のパスに保存
        /// </summary>
        /// <param name="path">保存するファイルのパス</param>
        private void SaveDocument(string path)
        {
            // PDF文章をファイルに保存する
            m_document.Save(path);
        }

        /// <summary>
        /// 進捗が表示される別スレッドのフォームを更新する
        /// </summary>
        /// <param name="text">表示する文字</param>
        /// <param name="percentage">パーセンテージ</param>
        private void UpdatePrgressForm(string text, ushort percentage)
        {
            // Invokes the handlers only when someone subscribed; the text is wrapped in a
            // one-element array to match the delegate.
            if (m_updateProgressForm != null)
            {
                m_updateProgressForm(new string[] { text }, percentage);
            }
        }

        /// <summary>
        /// ビットマップを現在のページに出力する
        /// </summary>
        /// <param name="bmp">ビットマップオブジェクト</param>
        /// <param name="x">出力位置のx座標</param>
        /// <param name="y">出力位置のy座標</param>
        /// <param name="width">出力する幅</param>
        /// <param name="height">出力する高さ</param>
        private void DrawImage(Bitmap bmp, double x, double y, double width, double height)
        {
            // Each call re-encodes the bitmap and disposes the XImage after drawing, so resource
            // images are not kept between pages.
            using (XImage img = FromGdiPlusImage(bmp))
            {
                m_graphics.DrawImage(img, x, y, width, height);
            }
        }

        /// <summary>
        /// PdfSharpCore reads images only from a stream, so the bitmap is handed over as PNG.
        /// </summary>
        private static XImage FromGdiPlusImage(Image image)
        {
            // PdfSharpCore reads images from a stream, so the GDI+ image is first written as PNG
            // into memory.
            var png = new MemoryStream();
            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            // ToArray copies every byte regardless of the stream position Save left behind, so
            // each stream the factory returns starts at offset 0 and can be read independently.
            return XImage.FromStream(() => new MemoryStream(png.ToArray()));
        }

        /// <summary>
        /// ヘッダーにテキストを右寄せで出力する
        /// </summary>
        /// <param name="text">出力するテキスト</param>
        /// <param name="y">出力テキストのy座標</param>
        /// <param name="font">出力テキストのフォント</param>
        private void DrawTextForHeader(string text, double y, XFont font)
        {
            // Right-aligns text at x = 565: a string 100 wide starts at x = 465. The y passed to
            // this DrawString overload is the text baseline.
            double x = 565 - m_graphics.MeasureString(text, font).Width;
            m_graphics.DrawString(text, font, XBrushes.Black, x, y);
        }

        /// <summary>
        /// 描画せずに実際のトップページの高さを計算する
        /// </summary>
        /// <param name="textTopOffset"></param>
        /// <param name="biggerBetweenLines"></param>
        /// <param name="smallBetweenLines"></param>
        /// <returns></returns>
        private double GetRealTopPageHeight(double textTopOffset, double biggerBetweenLines, double smallBetweenLines, List<string> includeReports)
        {
            // Starts from 217 + 12 + 30 = 259, the y DrawTopPage begins at, and then adds exactly
            // the same line steps DrawTopPage does, so the result is the y of the last header
            // line.
            double realTopPageHeight = TOP_PAGE_HEADER_HEIGHT + CONTENT_TOP_OFFSET + textTopOffset;

            realTopPageHeight += biggerBetweenLines;
            realTopPageHeight += smallBetweenLines;
            realTopPageHeight += biggerBetweenLines;
            realTopPageHeight += smallBetweenLines;
            realTopPageHeight += biggerBetweenLines;
            realTopPageHeight += smallBetweenLines;
            realTopPageHeight += biggerBetweenLines;
            realTopPageHeight += smallBetweenLines;

            // Called with drawing off, so it only adds one small step per extra wrapped language
            // line; it still measures text with m_graphics, which must exist.
            DrawLocalizedLanguages(ref realTopPageHeight, smallBetweenLines, biggerBetweenLines, false);

            realTopPageHeight += biggerBetweenLines;
            realTopPageHeight += smallBetweenLines;

            foreach (string text in PublishingUtils.GetAnalysisSettingTextListForComparative(includeReports))
            {
                // Only the number of setting lines matters; each adds one small step, matching the
                // loop in DrawTopPage.
                realTopPageHeight += smallBetweenLines;
            }

            return realTopPageHeight;
        }

        /// <summary>
        /// ヘッダーにプロジェクト名を描画する。
        /// </summary>
        /// <param name="y">出力位置のy座標</param>
        private void DrawProjectNameForHeader(double y)
        {
            // Shows the project file name without its extension; an empty project path is shown as
            // "Unnamed".
            string text = Path.GetFileNameWithoutExtension(Globals.Project.Path);
            // Without project path
            if (Globals.Project.Path == String.Empty)
            {
                text = "Unnamed";
            }
            // Uses the 30pt font, matching the large step DrawTopPage adds after this line.
            var size = m_graphics.MeasureString(text, m_size30pt);
            var x = 565 - size.Width;
            m_graphics.DrawString(text, m_size30pt, XBrushes.Black, x, y);
        }

        /// <summary>
        /// ローカライズ言語を列挙して出力する
        /// </summary>
        /// <param name="y">出力位置のy座標</param>
        /// <param name="smallBetweenLines">小さい行間</param>
        /// <param name="biggerBetweenLines">大きい行間</param>
        /// <param name="drawing">実際に描画するかどうか</param>
        private void DrawLocalizedLanguages(ref double y, double smallBetweenLines, double biggerBetweenLines, bool drawing = true)
        {
            // Builds lines of "name | " pieces from the project's global report, skipping the
            // reference language, and draws each line when the next piece no longer fits.
            string description = string.Empty;
            foreach (string key in Globals.Project.AnalysisReport.LanguageReports.Keys.ToList())
            {
                // 参照言語の場合スキップ
                if (key == Globals.Project.SourceProject.ReferenceLanguage)
                {
                    continue;
                }

                string oneDescription = key + " | ";

                // 1行に収まる場合は同じ行に追加する
                if (description == string.Empty || description.Split('|').Length < 6 && m_graphics.MeasureString(description + oneDescription, m_size12pt).Width < m_page.Width - CONTENT_LEFT_OFFSET)
                {
                    // A piece joins the current line when the line is empty, or when it holds at
                    // most four names (splitting "a | b | c | d | " on '|' gives 5 parts, under 6)
                    // and the wider text is narrower than page width minus 30; so at most five
                    // names share a line.
                    description += oneDescription;
                }
                else
                {
                    if (drawing)
                    {
                        // Draws the full line without its trailing " | ": for "fr | de | " that
                        // leaves "fr | de".
                        DrawTextForHeader(description.Remove(description.LastIndexOf(" | ")), y, m_size12pt);
                    }

                    // Every wrapped line advances y by one small step, so the final line is drawn
                    // below all earlier ones.
                    y += smallBetweenLines;

                    description = oneDescription;
                }
            }
            if (description != string.Empty)
            {
                // The last line is rebuilt to drop the trailing separator: "fr | de | it | "
                // becomes "fr|de|it|", splits into fr, de, it and an empty part, and after the
                // empty part is removed it is rejoined as "fr | de | it".
                description = description.Replace(" ", "");
                List<string> list = description.Split('|').ToList();
                list.RemoveAll(txt => txt == "");
                description = string.Empty;
                foreach (string text in list)
                {
                    // The last element of the list gets no separator after it; every other element
                    // is followed by " | ".
                    if (list.Last().Equals(text))
                    {
                        description += text;
                    }
                    else
                    {
                        description += text + " | ";
                    }

                }
                if (drawing)
                {
                    DrawTextForHeader(description, y, m_size12pt);
                }
            }
            else
            {
                // With no localized language nothing is drawn, and the small step the caller added
                // after the caption is taken back so the next block does not leave an empty line.
                y -= smallBetweenLines;
            }
        }

        /// <summary>
        /// 言語の名前のラベルを出力します。
        /// </summary>
        /// <param name="languageName"></param>
        private void DrawLanguageNameLabel(string languageName)
        {
            // Draws a filled band 20 high across the table width at the current row top, with the
            // language name in white inside it.
            XSolidBrush brush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfLabelBackground.ToArgb()));

            XFont font = new XFont(FONT_NAME, LABEL_FONT_SIZE);
            XSize textSize = m_graphics.MeasureString(languageName, font);

            // The band starts at GetDetailTableRowTop, so on a new page it covers y 126 to 146.
            m_graphics.DrawRectangle(brush,
                CONTENT_LEFT_OFFSET,
                GetDetailTableRowTop(),
                CONTENT_WIDTH,
                LABEL_FONT_SIZE);
            m_graphics.DrawString(languageName, font, XBrushes.White,
                CONTENT_LEFT_OFFSET + DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET + 1,
                GetDetailTableRowTop() + textSize.Height / 2 + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET * 2);

            // ラベルの高さは2行分なので行数を2つ進める
            IncrementRowCount();
            // The band is two rows tall, so the row count moves by two; a table then starts on row
            // 2.
            IncrementRowCount();
        }

        /// <summary>
        /// PDF詳細ページのファイルテーブルを描く
        /// </summary>
        /// <param name="list">出力するファイルデータのリスト</param>
        private void DrawFilesTable(List<DetailFilesData> list)
        {
            // This increment leaves one empty row between the previous content and the table
            // header, which is drawn at the new row.
            IncrementRowCount();

            #region Table Header

            // テーブルヘッダーの背景と枠線を出力します
            DrawDetailTableHeaderBackground();
            if (IsAborted())
            {
                return;
            }

            // 区切り線の横の位置

            double xOffset = 481.5;

            // ヘッダーの縦線を描く

            DrawDetailTableVerticalLine(xOffset);
            if (IsAborted())
            {
                return;
            }

            // ヘッダーのテキストを出力
            XFont font = new XFont(FONT_NAME, 10);
            DrawTableHeaderReportName("Files", font);
            // "Error" is centered in the last column, from 481.5 + 30 = 511.5 to the right edge at
            // 565.
            DrawDetailTableRowText("Error", PDF_RED, font, xOffset, -1);

            //ヘッダー行の終わり
            IncrementRowCount();

            if (IsAborted())
            {
                return;
            }

            #endregion

            #region Table Rows

            // Data rows use an 8pt font, smaller than the 10pt header.
            font = new XFont(FONT_NAME, 8);

            // 比較分析のファイル設定
            Alto.Data.AnalysisSettings.FilesSettings filesSetting = Globals.Project.ComparativeAnalysisSettings.Files;
            // rowTop marks where the current file's group of rows began; extraRowHeight counts how
            // many of its rows are on the current page, 10 per row.
            double rowTop = GetDetailTableRowTop();
            double extraRowHeight = 0;
            foreach (DetailFilesData detailFilesData in list)
            {
                rowTop = GetDetailTableRowTop();
                extraRowHeight = 0;
                // 余分なファイル場合
                if (detailFilesData.IsExtra && filesSetting.CheckExtraFiles)
                {
                    // Each file can produce up to two rows, "Extra file" and "Missing file",
                    // sharing one file name cell on the left; a row is drawn only when the flag is
                    // set and the matching check is on.
                    DrawDetailTableRowText("Extra file", PDF_RED, font, xOffset, -1);

                    DrawDetailTableVerticalLine(xOffset);

                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    // When the next increment will break the page, the file name and the left and
                    // bottom borders are drawn now, covering the rows that stay on this page.
                    CheckPageBreakAndDrawFileName(detailFilesData.FileName, rowTop, extraRowHeight, font);

                    // On a page break the group restarts at the new page's first row with no rows
                    // counted, under a new top border.
                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }

                // 失われたファイルの場合
                bool isNeedPageBreak = false;
                // isNeedPageBreak is set only when the missing-file row caused a break; the name
                // was then drawn before the break, so the final draw below is skipped.
                if (detailFilesData.IsMissing && filesSetting.CheckMissingFiles)
                {
                    DrawDetailTableRowText("Missing file", PDF_RED, font, xOffset, -1);

                    DrawDetailTableVerticalLine(xOffset);

                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailFilesData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                        // Records that the name for this file has already been drawn on the
                        // previous page.
                        isNeedPageBreak = true;
                    }
                }

                // Draws the file name centered over the group's rows and closes the group with
                // left and bottom borders.
                if (!isNeedPageBreak)
                {
                    DrawDetailRowFileNameAndLeftBottomBorderLine(detailFilesData.FileName, rowTop, extraRowHeight, font);
                }

                if (IsAborted())
                {
                    return;
                }
            }
            #endregion
        }

        ///<summary> 
        ///PDF詳細ページのフォーマットテーブルを描く
        ///</summary>
        ///<param name="list">テーブルに含まれているデータリスト</param>
        private void DrawFormatTable(List<DetailFormatData> list)
        {
            // Same leading empty row as in DrawFilesTable.
            IncrementRowCount();
            #region Table Header

            // テーブルヘッダーの背景と枠線
            DrawDetailTableHeaderBackground();
            if (IsAborted())
            {
                return;
            }

            // 各列の区切り線の位置

            double[] xOffsetArray = new double[] { 390.55, 444.04999999999995, 489.525 };

            // ヘッダーの縦線を描く

            DrawDetailTableVerticalLine(xOffsetArray[0]);
            DrawDetailTableVerticalLine(xOffsetArray[1]);
            DrawDetailTableVerticalLine(xOffsetArray[2]);
            if (IsAborted())
            {
                return;
            }

            // ヘッダーのテキストを出力
            XFont font = new XFont(FONT_NAME, 10);
            DrawTableHeaderReportName("Format", font);
            // Column bounds are relative to CONTENT_LEFT_OFFSET: Error spans 390.55 to 444.05,
            // Reference 444.05 to 489.525, Localized 489.525 to the right edge.
            DrawDetailTableRowText("Error", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
            DrawDetailTableRowText("Reference", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
            DrawDetailTableRowText("Localized", XBrushes.Black, font, xOffsetArray[2], -1);

            // ヘッダー行の終わり
            IncrementRowCount();

            if (IsAborted())
            {
                return;
            }

            #endregion

            #region Table Rows

            font = new XFont(FONT_NAME, 8);

            // 比較分析のフォーマット設定
            Alto.Data.AnalysisSettings.FormatSettings formatSetting = Globals.Project.ComparativeAnalysisSettings.Format;

            double rowTop = GetDetailTableRowTop();
            double extraRowHeight = 0;
            foreach (DetailFormatData detailFormatData in list)
            {
                // Each file can produce up to four rows (bit depth, channels, file type, sample
                // rate), each drawn only when the mismatch flag and the matching check are both
                // set.
                rowTop = GetDetailTableRowTop();
                extraRowHeight = 0;

                #region bad bit depth
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailFormatData.WrongBitDepth && formatSetting.CheckBitDepth)
                {
                    DrawDetailTableRowText("Bit depth", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(detailFormatData.RefBitDepth.ToFriendlyString(), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(detailFormatData.LocBitDepth.ToFriendlyString(), XBrushes.Black, font, xOffsetArray[2], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    // As in DrawFilesTable, the group's name and borders are drawn early only if
                    // the next increment will start a new page.
                    CheckPageBreakAndDrawFileName(detailFormatData.FileName, rowTop, extraRowHeight, font);

                    // The pattern is always draw at the current row, then increment; reversing it
                    // would draw rows one row lower than their borders.
                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                        // The file name was already drawn before the break. The remaining checks
                        // of this file go on to the new page.
                    }
                }
                #endregion

                #region bad Channel
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailFormatData.WrongChannel && formatSetting.CheckChannels)
                {
                    DrawDetailTableRowText("Channels", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(detailFormatData.RefChannel.ToString(), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(detailFormatData.LocChannel.ToString(), XBrushes.Black, font, xOffsetArray[2], -1);


                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailFormatData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad File Type
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailFormatData.WrongFileType && formatSetting.CheckFileType)
                {
                    DrawDetailTableRowText("File type", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(detailFormatData.RefFileType, XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(detailFormatData.LocFileType, XBrushes.Black, font, xOffsetArray[2], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailFormatData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad Sample Rate
                // is bad sample rate
                bool isNeedPageBreakForNoErrors = false;

                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailFormatData.WrongSampleRate && formatSetting.CheckSampleRate)
                {
                    DrawDetailTableRowText("Sample rate", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(detailFormatData.RefSampleRate.ToString() + " Hz", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(detailFormatData.LocSampleRate.ToString() + " Hz", XBrushes.Black, font, xOffsetArray[2], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailFormatData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                        isNeedPageBreakForNoErrors = true;
                        // A break on the last possible row means the name was already drawn before
                        // it and nothing of this file is left, so the rest of the iteration,
                        // including its abort check, is skipped.
                        continue;
                    }
                }
                #endregion

                // extraRowHeight is 0 when the file produced no rows, or when its last row caused
                // a page break and its name was drawn already; either way no name is drawn.
                if (!isNeedPageBreakForNoErrors && extraRowHeight != 0)
                {
                    // ファイル名と左・下の枠線を出力
                    DrawDetailRowFileNameAndLeftBottomBorderLine(detailFormatData.FileName, rowTop, extraRowHeight, font);
                }

                if (IsAborted())
                {
                    return;
                }
            }
            #endregion
        }

        ///<summary> 
        ///PDF詳細ページのレベルテーブルを描く
        ///</summary>
        ///<param name="list">テーブルに含まれているデータリスト</param>
        private void DrawLevelTable(List<DetailLevelData> list)
        {
            // Level table: five columns with separators at 345.075, 398.575, 444.05 and 489.525
            // relative to CONTENT_LEFT_OFFSET.
            IncrementRowCount();
            #region Table Header

            // テーブルヘッダーの背景と枠線
            DrawDetailTableHeaderBackground();
            if (IsAborted())
            {
                return;
            }

            // 各列の区切り線の位置

            double[] xOffsetArray = new double[] { 345.075, 398.575, 444.04999999999995, 489.525 };

            // ヘッダーの縦線を描く

            DrawDetailTableVerticalLine(xOffsetArray[0]);
            DrawDetailTableVerticalLine(xOffsetArray[1]);
            DrawDetailTableVerticalLine(xOffsetArray[2]);
            DrawDetailTableVerticalLine(xOffsetArray[3]);
            if (IsAborted())
            {
                return;
            }

            // ヘッダーのテキストを出力
            XFont font = new XFont(FONT_NAME, 10);
            DrawTableHeaderReportName("Level", font);
            DrawDetailTableRowText("Error", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
            DrawDetailTableRowText("Reference", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
            DrawDetailTableRowText("Localized", XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
            DrawDetailTableRowText("Variation", XBrushes.Black, font, xOffsetArray[3], -1);

            // ヘッダー行の終わり
            IncrementRowCount();

            if (IsAborted())
            {
                return;
            }

            #endregion

            #region Table Rows

            font = new XFont(FONT_NAME, 8);

            // 比較分析のレベル設定
            Alto.Data.AnalysisSettings.LevelSettings levelSetting = Globals.Project.ComparativeAnalysisSettings.Level;

            double rowTop = GetDetailTableRowTop();
            double extraRowHeight = 0;
            foreach (DetailLevelData detailLevelData in list)
            {
                rowTop = GetDetailTableRowTop();
                extraRowHeight = 0;

                #region bad loudness
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailLevelData.BadAverage && levelSetting.CheckLKFS)
                {
                    DrawDetailTableRowText("Loudness", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    // Values are rounded to one decimal and formatted with the current culture, so
                    // the decimal separator follows the user's locale.
                    DrawDetailTableRowText(Math.Round(detailLevelData.RefAverage, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.LocAverage, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.AverageVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU", XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailLevelData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad Range
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailLevelData.BadRange && levelSetting.CheckLRA)
                {
                    DrawDetailTableRowText("Range", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.RefRange, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.LocRange, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.RangeVariation, 1).ToString(CultureInfo.CurrentCulture) + " LU", XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailLevelData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad Peak
                // is bad peak
                bool isNeedPageBreakForNoErrors = false;

                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailLevelData.BadPeak && levelSetting.CheckPeak)
                {
                    DrawDetailTableRowText("Peak", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.RefPeak, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(Math.Round(detailLevelData.LocPeak, 1).ToString(CultureInfo.CurrentCulture), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    // The variation column carries the unit: " LU" for loudness and range, " dBTP"
                    // for peak.
                    DrawDetailTableRowText(Math.Round(detailLevelData.PeackVariation, 1).ToString(CultureInfo.CurrentCulture) + " dBTP", XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailLevelData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                        isNeedPageBreakForNoErrors = true;
                        // Peak is the last possible row of a file, so a break here skips the final
                        // name draw, as with sample rate in the format table.
                        continue;
                    }
                }
                #endregion

                // Same rule as the format table: no name when the file drew no rows or its name
                // was already drawn before a page break.
                if (!isNeedPageBreakForNoErrors && extraRowHeight != 0)
                {
                    // ファイル名と左・下の枠線を出力
                    DrawDetailRowFileNameAndLeftBottomBorderLine(detailLevelData.FileName, rowTop, extraRowHeight, font);
                }

                if (IsAborted())
                {
                    return;
                }
            }
            #endregion
        }
        ///<summary> 
        ///PDF詳細ページのタイミングテーブルを描く
        ///</summary>
        ///<param name="list">テーブルに含まれているデータリスト</param>
        private void DrawTimingTable(List<DetailTimingData> list)
        {
            // Timing table uses the same five-column layout as the level table.
            IncrementRowCount();
            #region Table Header

            // テーブルヘッダーの背景と枠線
            DrawDetailTableHeaderBackground();
            if (IsAborted())
            {
                return;
            }

            // 各列の区切り線の位置

            double[] xOffsetArray = new double[] { 345.075, 398.575, 444.04999999999995, 489.525 };

            // ヘッダーの縦線を描く

            DrawDetailTableVerticalLine(xOffsetArray[0]);
            DrawDetailTableVerticalLine(xOffsetArray[1]);
            DrawDetailTableVerticalLine(xOffsetArray[2]);
            DrawDetailTableVerticalLine(xOffsetArray[3]);
            if (IsAborted())
            {
                return;
            }

            // ヘッダーのテキストを出力
            XFont font = new XFont(FONT_NAME, 10);
            DrawTableHeaderReportName("Timing", font);
            DrawDetailTableRowText("Error", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
            DrawDetailTableRowText("Reference", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
            DrawDetailTableRowText("Localized", XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
            DrawDetailTableRowText("Variation", XBrushes.Black, font, xOffsetArray[3], -1);

            // ヘッダー行の終わり
            IncrementRowCount();

            if (IsAborted())
            {
                return;
            }

            #endregion

            #region Table Rows

            font = new XFont(FONT_NAME, 8);

            // 比較分析のタイミング設定
            Alto.Data.AnalysisSettings.TimingSettings timingSetting = Globals.Project.ComparativeAnalysisSettings.Timing;

            double rowTop = GetDetailTableRowTop();
            double extraRowHeight = 0;
            foreach (DetailTimingData detailTimingData in list)
            {
                rowTop = GetDetailTableRowTop();
                extraRowHeight = 0;

                #region bad Duration
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailTimingData.BadDuration && timingSetting.CheckDuration)
                {
                    DrawDetailTableRowText("Duration", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    // Durations pass through GetAdjustmentTimeString, which trims the text after
                    // the seconds part once minutes are present.
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.RefDuration), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.LocDuration), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    // Variation values arrive already as strings and are drawn as given.
                    DrawDetailTableRowText(detailTimingData.DurationVariation, XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailTimingData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad Padding In
                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailTimingData.BadPaddingIn && timingSetting.CheckPaddingIn)
                {
                    DrawDetailTableRowText("Silence in", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.RefPaddingIn), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.LocPaddingIn), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    DrawDetailTableRowText(detailTimingData.PaddingInVariation, XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailTimingData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }
                #endregion

                #region bad Padding Out
                // is bad padding out
                bool isNeedPageBreakForNoErrors = false;

                // エラーがあり、チェック対象の場合のみ行を描く
                if (detailTimingData.BadPaddingOut && timingSetting.CheckPaddingOut)
                {
                    DrawDetailTableRowText("Silence out", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.RefPaddingOut), XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(GetAdjustmentTimeString(detailTimingData.LocPaddingOut), XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    DrawDetailTableRowText(detailTimingData.PaddingOutVariation, XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    CheckPageBreakAndDrawFileName(detailTimingData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                        isNeedPageBreakForNoErrors = true;
                        // Silence out is the last possible row, so a break here ends the file
                        // without a second name draw.
                        continue;
                    }
                }
                #endregion

                if (!isNeedPageBreakForNoErrors && extraRowHeight != 0)
                {
                    // ファイル名と左・下の枠線を出力
                    DrawDetailRowFileNameAndLeftBottomBorderLine(detailTimingData.FileName, rowTop, extraRowHeight, font);
                }

                if (IsAborted())
                {
                    return;
                }
            }
            #endregion
        }
        ///<summary> 
        ///PDF詳細ページのスペクトラルテーブルを描く
        ///</summary>
        ///<param name="list">テーブルに含まれているデータリスト</param>
        private void DrawSepectralTable(List<DetailSpectralData> list)
        {
            // Spectral table: one "Pitch" row per entry, drawn for every entry without consulting
            // a setting flag.
            IncrementRowCount();
            #region Table Header

            // テーブルヘッダーの背景と枠線
            DrawDetailTableHeaderBackground();
            if (IsAborted())
            {
                return;
            }

            // 各列の区切り線の位置

            double[] xOffsetArray = new double[] { 345.075, 398.575, 444.04999999999995, 489.525 };

            // ヘッダーの縦線を描く

            DrawDetailTableVerticalLine(xOffsetArray[0]);
            DrawDetailTableVerticalLine(xOffsetArray[1]);
            DrawDetailTableVerticalLine(xOffsetArray[2]);
            DrawDetailTableVerticalLine(xOffsetArray[3]);
            if (IsAborted())
            {
                return;
            }

            // ヘッダーのテキストを出力
            XFont font = new XFont(FONT_NAME, 10);
            DrawTableHeaderReportName("Spectral", font);
            DrawDetailTableRowText("Error", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
            DrawDetailTableRowText("Referenced", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
            DrawDetailTableRowText("Localized", XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
            DrawDetailTableRowText("Variation", XBrushes.Black, font, xOffsetArray[3], -1);

            // ヘッダー行の終わり
            IncrementRowCount();

            if (IsAborted())
            {
                return;
            }

            #endregion

            #region Table Rows

            font = new XFont(FONT_NAME, 8);

            double rowTop = GetDetailTableRowTop();
            double extraRowHeight = 0;
            foreach (DetailSpectralData detailSpectralData in list)
            {
                rowTop = GetDetailTableRowTop();
                extraRowHeight = 0;

                // ピッチの行を描く
                {
                    // Each entry fills exactly one row, so the name and borders are drawn right
                    // away, before the increment.
                    DrawDetailTableRowText("Pitch", PDF_RED, font, xOffsetArray[0], xOffsetArray[1]);
                    // Centroid values are rounded to whole hertz and formatted with the default
                    // ToString.
                    DrawDetailTableRowText(Math.Round(detailSpectralData.RefCentroid, 0).ToString() + " Hz", XBrushes.Black, font, xOffsetArray[1], xOffsetArray[2]);
                    DrawDetailTableRowText(Math.Round(detailSpectralData.LocCentroid, 0).ToString() + " Hz", XBrushes.Black, font, xOffsetArray[2], xOffsetArray[3]);
                    DrawDetailTableRowText(Math.Round(detailSpectralData.CentroidVariation, 0).ToString() + " Hz", XBrushes.Black, font, xOffsetArray[3], -1);

                    DrawDetailTableVerticalLine(xOffsetArray[0]);
                    DrawDetailTableVerticalLine(xOffsetArray[1]);
                    DrawDetailTableVerticalLine(xOffsetArray[2]);
                    DrawDetailTableVerticalLine(xOffsetArray[3]);
                    DrawDetailTableVerticalLine(GetPageWidthMinusOneValue());

                    extraRowHeight += DETAIL_TABLE_ROW_HEIGHT;
                    // With extraRowHeight = 10 the name sits at the row's own top; the row's
                    // bottom border closes it.
                    DrawDetailRowFileNameAndLeftBottomBorderLine(detailSpectralData.FileName, rowTop, extraRowHeight, font);

                    if (IncrementRowCount())
                    {
                        rowTop = GetDetailTableRowTop();
                        extraRowHeight = 0;
                        DrawDetailTableTopBorderLineAfterPageBreaking();
                    }
                }

                if (IsAborted())
                {
                    return;
                }
            }
            #endregion
        }
        ///<summary> 
        ///PDF詳細ページのテーブルヘッダーに背景色と枠線を出力
        ///</summary>
        private void DrawDetailTableHeaderBackground()
        {
            // 背景色を出力
            m_graphics.DrawRectangle(new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfDetailTableHeaderBackground.ToArgb())), CONTENT_LEFT_OFFSET,
                                  GetDetailTableRowTop(), CONTENT_WIDTH, DETAIL_TABLE_ROW_HEIGHT);

            // テーブルの枠線
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, GetDetailTableRowTop(),
                             CONTENT_WIDTH + CONTENT_LEFT_OFFSET, GetDetailTableRowTop());
            // Bottom edge of the header row, one row height below its top.
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, GetDetailTableRowTop() + DETAIL_TABLE_ROW_HEIGHT,
                             CONTENT_WIDTH + CONTENT_LEFT_OFFSET, GetDetailTableRowTop() + DETAIL_TABLE_ROW_HEIGHT);

            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, GetDetailTableRowTop(),
                             CONTENT_LEFT_OFFSET, GetDetailTableRowTop() + DETAIL_TABLE_ROW_HEIGHT);

            // Right edge at CONTENT_LEFT_OFFSET + CONTENT_WIDTH, the same x as the right border
            // drawn on each data row.
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET + GetPageWidthMinusOneValue(), GetDetailTableRowTop(),
                             CONTENT_LEFT_OFFSET + GetPageWidthMinusOneValue(), GetDetailTableRowTop() + DETAIL_TABLE_ROW_HEIGHT);
        }

        /// <summary>
        /// pdf文章の詳細ページのテーブルの行にテキストを描く
        /// </summary>
        /// <param name="text">出力する文章内容</param>
        /// <param name="color">出力テキストの色</param>
        /// <param name="font">出力テキストのフォント</param>
        /// <param name="xPos">列の左端の位置</param>
        /// <param name="xFactor">列の右端の位置</param>
        private void DrawDetailTableRowText(string text, XBrush color, XFont font, double xPos, double xFactor = -1)
        {
            // 右端の指定がない場合はテーブルの右端までを列とする
            if (xFactor == -1)
            {
                // -1 means the column reaches the table's right edge; any other value is a column
                // edge relative to CONTENT_LEFT_OFFSET and is shifted here.
                xFactor = CONTENT_WIDTH + CONTENT_LEFT_OFFSET;
            }
            else
            {
                xFactor += CONTENT_LEFT_OFFSET;
            }
            xPos += CONTENT_LEFT_OFFSET;

            // 表示開始位置計算

            XRect textRect = new XRect();
            textRect.Size = m_graphics.MeasureString(text, font);
            // Centers text in its column: for "Error" in the files table the column runs from
            // 511.5 to 565, so its center is 538.25 and x = 538.25 - width / 2.
            textRect.X = xPos + (xFactor - xPos) / 2 - textRect.Width / 2; // 列の中央に配置
            // The baseline goes half a text height below the row top, plus 2, which places the
            // text inside the 10-high row.
            textRect.Y = GetDetailTableRowTop() + textRect.Height / 2 + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET;

            // テキストを出力
            m_graphics.DrawString(text, font, color, textRect.X, textRect.Y);
        }

        /// <summary>
        /// pdf文章の詳細ページのテーブルの行に縦線を描く
        /// </summary>
        /// <param name="x">縦線のx位置</param>
        private void DrawDetailTableVerticalLine(double x)
        {
            // 縦線を出力
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET + x, GetDetailTableRowTop(),
                                CONTENT_LEFT_OFFSET + x, GetDetailTableRowTop() + DETAIL_TABLE_ROW_HEIGHT);
        }
       
        /// <summary>
        /// pdf文章の詳細ページのテーブルの行にファイル名を描く
        /// </summary>
        /// <param name="fileName">ファイルのパス</param>
        /// <param name="top">行のトップ位置</param>
        ///<param name="height">行の高さ。複数行にまたがる場合は中央に出力する</param>
        /// <param name="font"></param>
        private void DrawFileNameInDetailTableRow(string fileName, double top, double height, XFont font)
        {
            // ファイル名のみ出力する
            string text = Path.GetFileName(fileName);
            // Turns the group height into extra height beyond the first row: one row gives 0,
            // three rows give 20.
            height -= DETAIL_TABLE_ROW_HEIGHT;
            // Moves the name down by half the extra height so it is centered: for three rows top
            // grows by 5 * 2 = 10, placing the name on the middle row; for two rows it moves 5.
            top = top + (DETAIL_TABLE_ROW_HEIGHT / 2) * (height / DETAIL_TABLE_ROW_HEIGHT);

            XRect textRect = new XRect();
            textRect.Size = m_graphics.MeasureString(text, font);
            textRect.X = CONTENT_LEFT_OFFSET + DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET; 
            textRect.Y = top + textRect.Height / 2 + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET;

            m_graphics.DrawString(text, font, XBrushes.Black, textRect.X, textRect.Y);
        }

        /// <summary>
        /// pdf詳細ページでテーブルの行のトップです。
        /// </summary>
        /// <returns>トップの値</returns>
        private double GetDetailTableRowTop()
        {
            // Derives the row top from m_rowCount alone, so callers must draw before calling
            // IncrementRowCount.
            return DETAIL_TABLE_ROW_HEIGHT * m_rowCount + PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
        }

        /// <summary>
        /// 改ページが起きる場合、改ページ前にファイル名を出力します
        /// </summary>
        /// <param name="fileName">ファイル名が含まれているファイルのパス</param>
        /// <param name="top">テーブルの行のトップです</param>
        /// <param name="height">行の高さ</param>
        /// <param name="font">ファイル名のフォント</param>
        private void CheckPageBreakAndDrawFileName(string fileName, double top, double height, XFont font)
        {
            // Draws the group's name and borders only when the next IncrementRowCount will break
            // the page.
            if (CheckPageBreak())
            {
                DrawDetailRowFileNameAndLeftBottomBorderLine(fileName, top, height, font);
            }

        }

        /// <summary>
        /// ファイル名と左・下の枠線を出力
        /// </summary>
        /// <param name="fileName">出力ファイルパス</param>
        /// <param name="top">テーブルの行のトップです</param>
        /// <param name="height">行の高さ</param>
        /// <param name="font">文章出力フォントオブジェクト</param>
        private void DrawDetailRowFileNameAndLeftBottomBorderLine(string fileName, double top, double height, XFont font)
        {
            // Data rows draw only inner separators and the right edge, so this left line and the
            // full-width bottom line close the group's cell; rows of one file have no horizontal
            // line between them.
            DrawFileNameInDetailTableRow(fileName, top, height, font);

            // 左線
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, top, CONTENT_LEFT_OFFSET, top + height);

            // 下線
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, top + height, CONTENT_WIDTH + CONTENT_LEFT_OFFSET, top + height);
        }

        /// <summary>
        /// 改ページ後のテーブル上端の線を描く
        /// </summary>
        private void DrawDetailTableTopBorderLineAfterPageBreaking()
        {
            // The new page has no header row, so this line closes the top of the first rows
            // carried over.
            m_graphics.DrawLine(XPens.Black, CONTENT_LEFT_OFFSET, GetDetailTableRowTop(),
                              CONTENT_WIDTH + CONTENT_LEFT_OFFSET, GetDetailTableRowTop());
        }

        /// <summary>
        /// PDF詳細ページでテーブルヘッダーのレポートタイトルを描く
        /// </summary>
        /// <param name="text">文章出力と内容</param>
        /// <param name="font">文章出力フォント</param>
        private void DrawTableHeaderReportName(string text, XFont font)
        {
            // テキストの高さの半分で縦位置を調整する
            double offsetY = m_graphics.MeasureString(text, font).Height / 2;

            // 出力位置を算出
            double x = CONTENT_LEFT_OFFSET + DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET;
            // Table titles are left-aligned 4 inside the table, unlike column captions, which are
            // centered.
            double y = GetDetailTableRowTop() + offsetY + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET;

            // テキストを出力
            m_graphics.DrawString(text, font, XBrushes.Black, x, y);
        }
        #endregion

        #region Report Stats Page

        /// <summary>
        /// 全体統計を出力する
        /// </summary>
        /// <param name="data">統計データ</param>
        /// <param name="top"></param>
        private void DrawTotalStats(StatsData data, double top)
        {
            // Total block: label band, reference-language circle on the left, bar chart on the
            // right and the per-language area in between, all starting at the same top.
            TotalStatsData totalStatsData = data as TotalStatsData;
            if (totalStatsData != null)
            {
                // Draws the band at top and moves top down 40, the band's 20 plus 20 of space.
                DrawStatsLabel("Total", ref top);

                List<double> inversLeftAreaBottomPosList = new List<double>();


                // 参照言語の情報の円を描き、その右端位置を記録する
                double circleRightPos = 0;
                // The circle occupies x 20 to 145, so circleRightPos becomes 145; the returned
                // bottom is top + 125.
                inversLeftAreaBottomPosList.Add(DrawReferenceInfoCircle(totalStatsData, top, ref circleRightPos));
                if (IsAborted())
                {
                    return;
                }

                // 横棒グラフを描く
                double crossBarLeftPos = 0;
                // crossBarLeftPos receives the largest label x the chart computed, and the return
                // value is the y below its last bar.
                double inversRightAreaBottomPos = DrawStatsCrossBarChart(data, top, ref crossBarLeftPos);
                inversLeftAreaBottomPosList.Add(inversRightAreaBottomPos);
                if (IsAborted())
                {
                    return;
                }

                // 中央部分を描く
                bool bDoesPageBreaked = false;
                // The middle area starts right of the circle and may add pages for its pie grid;
                // doesPageBreaked reports whether it did.
                var leftAreaBottomPos = DrawMidArea(totalStatsData, top, circleRightPos, crossBarLeftPos, ref bDoesPageBreaked);
                // 改ページした場合は前ページの位置を捨てる
                if (bDoesPageBreaked)
                {
                    // Bottoms measured on an earlier page mean nothing on the new page, so they
                    // are discarded when the middle area broke the page.
                    inversLeftAreaBottomPosList.Clear();
                }
                inversLeftAreaBottomPosList.Add(leftAreaBottomPos);
                if (IsAborted())
                {
                    return;
                }

                // 各部分の下端の最大値
                top = inversLeftAreaBottomPosList.Max();
            }
        }

        /// <summary>
        /// 統計ページのラベルを描く
        /// </summary>
        /// <param name="text">出力するテキスト</param>
        /// <param name="top">出力位置のy座標</param>
        private void DrawStatsLabel(string text, ref double top)
        {
            // Same band style as DrawLanguageNameLabel, but positioned by the y passed in instead
            // of the detail row count.
            XSolidBrush brush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfLabelBackground.ToArgb()));

            XFont font = new XFont(FONT_NAME, LABEL_FONT_SIZE);
            XSize textSize = m_graphics.MeasureString(text, font);

            // 帯付き文章出力
            m_graphics.DrawRectangle(brush,
                CONTENT_LEFT_OFFSET,
                top,
                CONTENT_WIDTH,
                LABEL_FONT_SIZE);
            // White text in the band; its baseline is half a text height plus 4 below the band's
            // top.
            m_graphics.DrawString(text, font, XBrushes.White,
                CONTENT_LEFT_OFFSET + DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET + 1,
                top + textSize.Height / 2 + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET * 2);

            // 次の出力位置
            top += 40;
        }

        /// <summary>
        /// 統計ページの左端に参照言語の情報を円で描く
        /// </summary>
        /// <param name="data">全体統計データ</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="circleRightPos">円の右端の位置</param>
        /// <returns>円の下端の位置</returns>
        private double DrawReferenceInfoCircle(TotalStatsData data, double top, ref double circleRightPos)
        {
            // 125 x 125の円

            XRect circle = new XRect(20, top, 125, 125);

            // 背景の円を描く
            XSolidBrush backBrush = new XSolidBrush(XColor.FromArgb(Colors.TotalCircleColor.ToArgb()));
            // Circle of diameter 125 at x = 20, filled with the total-statistics color, holding
            // the reference language's figures.
            m_graphics.DrawEllipse(backBrush, circle);

            // 参照言語の情報

            string text = data.NumFiles.ToString() + " files";
            XFont font = new XFont(FONT_NAME, LABEL_FONT_SIZE);
            XRect rect = new XRect();
            rect.Size = m_graphics.MeasureString(text, font);
            // The file count's baseline sits half a text height above the circle's center, so it
            // stays in the upper half of the circle.
            rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
            rect.Y = circle.Y + circle.Height / 2 - rect.Height / 2;
            m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);

            font = new XFont(FONT_NAME, 10);
            text = "in reference " + data.LanguageName;
            rect.Size = m_graphics.MeasureString(text, font);
            rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
            rect.Y = circle.Y + circle.Height / 2 + rect.Height / 2;
            m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);
            double heightValue = rect.Height;

            // ファイル分析のみの場合は時間と容量の情報がないので出力しない
            if (!AltoReportPanel.CheckOnlyFilesAnalysis())
            {
                // Duration and file size lines go below the language line, each one text height
                // lower than the last; they are left out when only the files analysis ran.
                text = StringUtils.SecondsToString(data.RefLanguageTotalDuration);
                rect.Size = m_graphics.MeasureString(text, font);
                rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
                rect.Y = circle.Y + circle.Height / 2 + rect.Height / 2 + heightValue;
                m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);
                heightValue += rect.Height;

                // 参照言語の総ファイルサイズ
                text = StringUtils.BytesToString(data.RefLanguageTotalFileSize);
                rect.Size = m_graphics.MeasureString(text, font);
                rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
                rect.Y = circle.Y + circle.Height / 2 + rect.Height / 2 + heightValue;
                m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);
            }

            // The circle's right edge (145) is where the middle area starts.
            circleRightPos = circle.Right;
            // Height is fixed at the circle's diameter, however many text lines were drawn inside
            // it.
            return top + 125;
        }

        /// <summary>
        /// 統計ページの横棒グラフを描く
        /// </summary>
        /// <param name="data">統計データ</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="crossBarLeftPos">グラフの左端の位置</param>
        /// <returns>グラフの下端の位置</returns>
        private double DrawStatsCrossBarChart(StatsData data, double top, ref double crossBarLeftPos)
        {
            // グラフの最大値を見つける
            uint maxSum = 0;
            // maxSum is the largest per-category total and scales every bar; a category's total is
            // the sum of its inner values.
            foreach (KeyValuePair<string, Dictionary<string, uint>> pair in data.TableData)
            {
                uint sum = 0;
                pair.Value.Values.ToList().ForEach(v => sum += v);
                maxSum = Math.Max(maxSum, sum);
            }

            // テキストのフォント
            XFont samePointHighlightFont = new XFont(FONT_NAME, 10);

            // 棒グラフの開始X位置

            double chartRightPos = 515;

            // 最大値のテキストの幅
            double biggestStringWidth = m_graphics.MeasureString(maxSum.ToString(), samePointHighlightFont).Width;

            // 項目ごとに棒グラフを描く
            foreach (KeyValuePair<string, Dictionary<string, uint>> pair in data.TableData)
            {
                // 合計を求める
                uint sum = 0;
                pair.Value.Values.ToList().ForEach(v => sum += v);

                // Bars start at x = 515 with a full width of 40 and a height of 8.
                XRect barChartRect = new XRect(chartRightPos, top, 40, 8);
                // 最大値に対する比率で幅を決める
                if (sum == 0)
                {
                    barChartRect.Width = 0;
                }
                else
                {
                    // Width is proportional to the largest total: with totals 10 and 5 the bars
                    // are 40 and 20 wide. A zero total gets width 0 above, which also avoids
                    // dividing 0 by 0 when every total is 0.
                    barChartRect.Width *= (double)sum / maxSum;
                }

                // 棒を描く
                XSolidBrush brush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfPieChartColors[pair.Key].ToArgb()));
                m_graphics.DrawRectangle(brush, barChartRect);

                // 合計値を棒の左側に出力
                XSize stringSize = m_graphics.MeasureString(sum.ToString(), samePointHighlightFont);
                double pointSize = 3;
                // The total is drawn in red ending 3 left of the bar.
                double x = barChartRect.X - (stringSize.Width + pointSize);

                m_graphics.DrawString(sum.ToString(), samePointHighlightFont, PDF_RED, x, barChartRect.Y + stringSize.Height / 2 + 1);
                x += stringSize.Width;

                // 項目名は最大値のテキスト幅分だけ左に配置
                stringSize = m_graphics.MeasureString(pair.Key, samePointHighlightFont);
                // Labels end at bar x - widest total - 6, so every label lines up on the right no
                // matter how wide its own total is.
                x -= stringSize.Width + biggestStringWidth + pointSize;

                // 項目名を出力
                m_graphics.DrawString(pair.Key, samePointHighlightFont, XBrushes.Black, x, barChartRect.Y + stringSize.Height / 2 + 1);

                // 余白
                x -= 10;

                // Keeps the largest label x minus 10 across all rows.
                crossBarLeftPos = Math.Max(crossBarLeftPos, x);

                // Each category takes 13 of height; the returned top is below the last bar.
                top += 13;
            }
            return top;
        }

        /// <summary>
        /// 全体統計ページの中央部分を描く
        /// </summary>
        /// <param name="data">全体統計データ</param>
        /// <param name="top">開始位置のy座標</param>
        /// <param name="left">参照言語の円の右端の位置</param>
        /// <param name="right">グラフの左端の位置</param>
        /// <param name="doesPageBreaked">改ページが起きたかどうか</param>
        /// <returns>中央部分の下端の位置</returns>
        private double DrawMidArea(TotalStatsData data, double top, double left, double right, ref bool doesPageBreaked)
        {
            // 上部の余白
            top += OFFSET_STATS_CONTENT_BOTTOM;

            // 左端からの余白
            const double leftPadding = 10;

            // エラーの比率を計算する
            double perValue = Math.Round(data.NoDuplicationErrorNum / (float)data.LocalizedFilesNum * 100, 2);

            // エラー数とエラー率を出力
            XFont font = new XFont(FONT_NAME, 11);
            // Error rate is errors / localized files * 100 rounded to two decimals: 3 errors in 40
            // files gives "3(7.5%) errors found". The division is floating point, so zero files
            // yields NaN or infinity rather than an exception.
            string text = data.NoDuplicationErrorNum.ToString() + "(" + perValue.ToString(CultureInfo.CurrentCulture) + "%) errors found";
            m_graphics.DrawString(text, font, PDF_RED, left + leftPadding, top);
            top += m_graphics.MeasureString(text, font).Height;

            // ローカライズファイル数を出力
            text = "in " + data.LocalizedFilesNum.ToString() + " files";
            if (!AltoReportPanel.CheckOnlyFilesAnalysis())
            {
                text += " (";
                text += StringUtils.SecondsToString(data.LocalizedTotalDuration) + ", ";
                text += StringUtils.BytesToString(data.LocalizedTotalFileSize) + ")";
            }
            m_graphics.DrawString(text, font, XBrushes.Black, left + leftPadding, top);
            // A 5 gap below the file count line before the first row of small pies.
            top += 5;

            // 言語別の円グラフの出力位置
            double leftPosOfPieChart = left + leftPadding;

            // Grid geometry: 50-wide pies, three per row, rows 55 apart; each cell is the pie plus
            // a 50-wide text area and a 5 gap, so pies are 105 apart horizontally.
            const int pieCharWidthHeight = 50;  // 言語別円グラフの幅と高さ
            const int columnsPerLine = 3;       // 1行あたりの円グラフ数
            int columnIndex = 0;                // 行内の列番号
            int lineIndex = 0;                  // ページ内の行番号
            int lineNumPerPage = 9;             // ページあたりの行数の上限

            // 全体統計の最初のページかどうか
            bool bFirstTotalSatsPage = true;
            foreach (TotalStatsData.SmallerPieChartData smallerPieCharData in data.SmallerPieChartDataList)
            {
                // 円を作る
                XRect circle = new XRect(leftPosOfPieChart, top, pieCharWidthHeight, pieCharWidthHeight);
                XSolidBrush backBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfTotalStatsSmallerCircleBackground.ToArgb()));
                m_graphics.DrawEllipse(backBrush, circle);
                // The red sector is drawn only for a non-zero percentage, sweeping clockwise from
                // the top in proportion to it.
                if (smallerPieCharData.Percentage != 0)
                {
                    // Start angle 270 puts the sector's start at 12 o'clock.
                    m_graphics.DrawPie(PDF_RED, circle, STATS_PIE_CHART_START_ANGLE, 360 * (smallerPieCharData.Percentage / 100));
                }

                // 円の右端を次の出力位置にする
                leftPosOfPieChart = circle.Right;

                // 円グラフの中心部にファイル数を出力
                font = new XFont(FONT_NAME, 9);
                text = smallerPieCharData.FileNum.ToString() + " files";
                XRect rect = new XRect();
                rect.Size = m_graphics.MeasureString(text, font);
                rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
                rect.Y = circle.Y + circle.Height / 2 - rect.Height / 2;
                m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);

                // 円グラフの中心部に言語名を出力
                font = new XFont(FONT_NAME, 8);
                text = "in " + smallerPieCharData.LanguageName;
                rect.Size = m_graphics.MeasureString(text, font);
                rect.X = circle.X + circle.Width / 2 - rect.Width / 2;
                rect.Y = circle.Y + circle.Height / 2 + rect.Height / 2;
                m_graphics.DrawString(text, font, XBrushes.Black, rect.X, rect.Y);

                // 円グラフの右側にエラー数とエラー率を出力
                double textTop = top;

                // エラー数
                font = new XFont(FONT_NAME, 9);
                text = smallerPieCharData.ErrorFileNum.ToString();
                double allocHeight = m_graphics.MeasureString(text, font).Height;
                m_graphics.DrawString(text, font, PDF_RED, leftPosOfPieChart, textTop + allocHeight / 2);
                textTop += allocHeight;

                // 百分率
                font = new XFont(FONT_NAME, 8);
                text = "(" + smallerPieCharData.Percentage.ToString(CultureInfo.CurrentCulture) + "%) errors";
                allocHeight = m_graphics.MeasureString(text, font).Height;
                m_graphics.DrawString(text, font, PDF_RED, leftPosOfPieChart, textTop + allocHeight / 2);

                // 次の円グラフの出力位置         
                leftPosOfPieChart = circle.Right + pieCharWidthHeight + 5;
                // After three pies the row is full: top moves down 55 and x returns to the left
                // edge of the area.
                columnIndex++;
                // The column counter resets to 0 after a full row.
                if (columnIndex >= columnsPerLine)
                {
                    // 改行
                    top += pieCharWidthHeight + 5;
                    leftPosOfPieChart = left + leftPadding;
                    lineIndex++;
                    // ページの行数の上限に達した場合は改ページする
                    if (lineIndex >= (bFirstTotalSatsPage ? (lineNumPerPage - 1) : lineNumPerPage))
                    {
                        lineIndex = 0;
                        // When the row count reaches the page limit, a new page is started, the
                        // caller is told through doesPageBreaked, and top restarts at 126.
                        AddPage();
                        DrawPageHeader();
                        doesPageBreaked = true;

                        top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
                    }
                    columnIndex = 0;
                }
            }

            // 行の途中で終わった場合は1行分進める
            if (columnIndex == 0)
            {
                // When the pies ended exactly at a row end the loop already moved down 55; taking
                // back the 5 leaves top 50 below the last row's top, and with no pies it cancels
                // the 5 added after the file count line.
                top -= 5;
            }
            else
            {
                // A partly filled last row still needs its full height, so top moves below it.
                top += pieCharWidthHeight + 5;
            }

            if (lineIndex == 0)
            {
                // When the current page holds no completed row, one more row height is added
                // before the error details.
                top += pieCharWidthHeight + 5;
            }

            // エラー詳細が収まらない場合は次のページに出力する
            if (lineIndex + 2 >= (bFirstTotalSatsPage ? (lineNumPerPage - 1) : lineNumPerPage))
            {
                // The error details need about two more rows; if they would pass the row limit
                // they go on a new page starting at y = 126.
                AddPage();
                DrawPageHeader();
                doesPageBreaked = true;
                top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
            }

            // エラー詳細の見出しを出力
            text = "Error details";
            font = new XFont(FONT_NAME, 9);
            double textHeight = m_graphics.MeasureString(text, font).Height;
            // Heading baseline at half its height below top, then the table starts one text height
            // lower.
            m_graphics.DrawString(text, font, PDF_RED, left + leftPadding, top + textHeight / 2);
            top += textHeight;

            // エラー詳細テーブルの枠
            XRect rowBackgroundRect = new XRect(left + leftPadding, top, 0, 0);

            // エラー詳細テーブルの行を出力し、最大の右端位置を記録する
            font = new XFont(FONT_NAME, 8);
            double totalRowHeight = 0;
            double maxStringFinalXPosAllRow = 0;

            // One table row per category: name, a divider at +30, the red total, a divider at +55,
            // then "key: value" entries every 70.
            foreach (KeyValuePair<string, Dictionary<string, uint>> pair in data.TableData)
            {
                double cellLeft = left + leftPadding;

                // 項目名
                textHeight = m_graphics.MeasureString(pair.Key, font).Height;
                double rowHeight = top + textHeight / 2 + 2;
                m_graphics.DrawString(pair.Key, font, XBrushes.Black, cellLeft + 2, rowHeight);

                // Name column is 30 wide; the divider spans this row's text height.
                cellLeft += 30;
                m_graphics.DrawLine(XPens.Black, cellLeft, top, cellLeft, top + textHeight);

                //合計値
                uint totalValue = 0;
                pair.Value.Values.ToList().ForEach(v => totalValue += v);
                m_graphics.DrawString(totalValue.ToString(), font, PDF_RED, cellLeft + 2, rowHeight);

                // Total column is 25 wide.
                cellLeft += 25;
                m_graphics.DrawLine(XPens.Black, cellLeft, top, cellLeft, top + textHeight);

                // データ値
                foreach (KeyValuePair<string, uint> row in pair.Value)
                {
                    m_graphics.DrawString(row.Key + ": " + row.Value.ToString(), font, XBrushes.Black, cellLeft + 2, rowHeight);
                    // Each inner entry takes 70, so a row with three entries ends 30 + 25 + 210 =
                    // 265 right of the table's left edge.
                    cellLeft += 70;
                }

                top += textHeight;
                totalRowHeight += textHeight;
                maxStringFinalXPosAllRow = Math.Max(maxStringFinalXPosAllRow, cellLeft);
            }

            // テーブルの枠を描く
            rowBackgroundRect.Height = totalRowHeight;
            // The frame is as wide as the longest row and as tall as all rows together; with no
            // categories it is 0 by 0.
            rowBackgroundRect.Width = maxStringFinalXPosAllRow == 0 ? 0 : maxStringFinalXPosAllRow - rowBackgroundRect.X;
            m_graphics.DrawRectangle(XPens.Black, rowBackgroundRect);

            return top;
        }


        /// <summary>
        /// 言語別の統計を描く
        /// </summary>
        /// <param name="data">統計結果データオブジェクト</param>
        /// <param name="top">出力位置のy座標</param>
        private void DrawLocalizedStats(StatsData data, double top)
        {
            // Localized block: label band, error-share label on the right of the band, two circles
            // side by side with an arrow between, bar chart on the right and the error table below
            // the first circle.
            LocalizedStatsData localizedStatsData = data as LocalizedStatsData;
            if (localizedStatsData != null)
            {
                // 言語名ラベル出力
                double startTop = top;
                // top moves down 40 past the band, while startTop keeps the band's top for the
                // share label.
                DrawStatsLabel(localizedStatsData.LanguageName, ref top);
                if (IsAborted())
                {
                    return;
                }

                // 右上のエラー率ラベル
                DrawLocLabelData(localizedStatsData, startTop);
                if (IsAborted())
                {
                    return;
                }

                // 円グラフを描く
                top = top + 10;
                // Both circles, the arrow and the bar chart share this top, 10 below the band's
                // lower margin.
                startTop = top;
                // The first circle's return value decides where the error table starts.
                top = DrawLocFirstCircle(localizedStatsData, top);
                if (IsAborted())
                {
                    return;
                }
                // The second circle is drawn at x = 280 using the same top as the first.
                DrawLocSecondCircle(localizedStatsData, startTop);
                if (IsAborted())
                {
                    return;
                }
                // 矢印はエラー率が0以外の場合のみ描く
                if (localizedStatsData.ErrorPercentagToAllLanguages != 0)
                {
                    // The arrow between the circles appears only when this language has a non-zero
                    // share of all errors.
                    DrawStatsArrow(startTop);
                }
                if (IsAborted())
                {
                    return;
                }
                // 横棒グラフとエラー詳細テーブル
                double inversFinalXAxisPos = 0;
                // The bar chart's label position is not used by this block.
                DrawStatsCrossBarChart(data, startTop, ref inversFinalXAxisPos);
                if (IsAborted())
                {
                    return;
                }
                // Table at x = 130, under the first circle and its text.
                DrawLocTable(localizedStatsData, top);
                if (IsAborted())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 矢印の画像を描く
        /// </summary>
        /// <param name="top">矢印の基準のy座標</param>
        private void DrawStatsArrow(double top)
        {
            // Filled seven-point polygon pointing right: a shaft from x 160 to 215 between y top +
            // 37 and top + 52, and a head from top + 29 to top + 60 with its tip at (240, top +
            // 44.5), the middle of the shaft.
            XSolidBrush solidBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfStatsArrowColor.ToArgb()));
            List<XPoint> points = new List<XPoint>();
            // The 15 of FONT_SIZE_SLA_DETAIL_FILE_NAME sets the shaft thickness.
            points.Add(new XPoint(160, top + FONT_SIZE_SLA_DETAIL_FILE_NAME + 37));
            points.Add(new XPoint(215, top + FONT_SIZE_SLA_DETAIL_FILE_NAME + 37));
            points.Add(new XPoint(215, top + 23 + 37));
            points.Add(new XPoint(240, top + 7.5 + 37));
            points.Add(new XPoint(215, top - 8 + 37));
            points.Add(new XPoint(215, top + 37));
            points.Add(new XPoint(160, top + 37));
            m_graphics.DrawPolygon(solidBrush, points.ToArray(), XFillMode.Alternate);
        }

        /// <summary>
        /// 全エラーに対するこの言語のエラー率のラベルを描く
        /// </summary>
        /// <param name="data">統計結果データ</param>
        /// <param name="top">出力位置のy座標</param>
        private void DrawLocLabelData(LocalizedStatsData data, double top)
        {
            // エラー率が0以外の場合は背景の長方形を描く
            if (data.ErrorPercentagToAllLanguages != 0)
            {
                // The red box behind the text appears only for a non-zero share; the text itself
                // is drawn in either case.
                m_graphics.DrawRectangle(PDF_RED, 445, top, 120, 20);
            }

            // テキスト出力
            XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_STATS_TABLE_HEADER);
            string text = data.ErrorPercentagToAllLanguages.ToString(CultureInfo.CurrentCulture) + "% of all errors";
            double allocHeight = m_graphics.MeasureString(text, font).Height;
            // White 14pt text at x = 450 inside the 120-wide box that starts at 445.
            m_graphics.DrawString(text, font, XBrushes.White, 450, top + allocHeight / 2 + 6);
        }

        /// <summary>
        /// エラーファイルの割合の円グラフを描く
        /// </summary>
        /// <param name="data">統計結果データ</param>
        /// <param name="top">出力位置のy座標</param>
        /// <returns>下端の位置</returns>
        private double DrawLocFirstCircle(LocalizedStatsData data, double top)
        {
            // エラーファイルの割合の円グラフ
            XRect circle = new XRect(30, top, 100, 100);
            // Circle of diameter 100 at x = 30 with a red sector for files with errors.
            XSolidBrush backBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfLocStatsCircleBackground.ToArgb()));
            m_graphics.DrawEllipse(backBrush, circle);
            // No sector for zero error files; otherwise the sweep is 360 * errors / files, so 3 of
            // 8 sweeps 135 degrees.
            if (data.ErrorFileNum != 0)
            {
                // Casting to double before dividing keeps the fraction from being truncated to
                // zero by integer division.
                m_graphics.DrawPie(PDF_RED, circle, STATS_PIE_CHART_START_ANGLE, 360 * ((double)data.ErrorFileNum / data.NumFiles));
            }

            // 円グラフの中心部にファイル数を出力
            XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_DETAIL_FILE_NAME);
            string text = data.NumFiles.ToString() + " files";
            XPoint circleCenter = new XPoint(circle.X + circle.Width / 2, circle.Y + circle.Height / 2);
            XSize textSize = m_graphics.MeasureString(text, font);
            m_graphics.DrawString(text, font, XBrushes.Black, circleCenter.X - textSize.Width / 2, circleCenter.Y);

            // 言語名
            text = "in " + data.LanguageName;
            font = new XFont(FONT_NAME, 9);
            textSize = m_graphics.MeasureString(text, font);
            m_graphics.DrawString(text, font, XBrushes.Black, circleCenter.X - textSize.Width / 2, circleCenter.Y + textSize.Height);

            font = new XFont(FONT_NAME, 9);
            text = data.ErrorFileNum.ToString() + " files with errors";
            double height = m_graphics.MeasureString(text, font).Height;
            // Upper text lines sit right of the circle at x = 130, starting at its top and going
            // downward.
            m_graphics.DrawString(text, font, PDF_RED, circle.Right, top + height / 2);
            top += height;

            // 比率を計算する
            double p = Math.Round((float)data.ErrorFileNum / (float)data.NumFiles * 100f, 2);

            font = new XFont(FONT_NAME, FONT_SIZE_SLA_DETAIL_FILE_NAME);
            text = p.ToString(CultureInfo.CurrentCulture) + "%";
            height = m_graphics.MeasureString(text, font).Height;
            m_graphics.DrawString(text, font, PDF_RED, circle.Right, top + height / 2);
            // Lower lines are anchored to the circle's bottom and stacked upward.
            top = circle.Bottom;

            // The share of correct files is 100 minus the rounded error share: 37.5% errors gives
            // 62.5%.
            p = 100 - p;
            text = Math.Round(p, 2).ToString(CultureInfo.CurrentCulture) + "%";
            height = m_graphics.MeasureString(text, font).Height;
            m_graphics.DrawString(text, font, XBrushes.Black, circle.Right, top - height / 2);
            top -= height;

            // エラーが起きていないファイルの数
            font = new XFont(FONT_NAME, 9);
            text = (data.NumFiles - data.ErrorFileNum).ToString() + " correct files";
            height = m_graphics.MeasureString(text, font).Height;
            m_graphics.DrawString(text, font, XBrushes.Black, circle.Right, top - height / 2);

            // Returns the circle's bottom minus one 15pt line height plus 25, which is where
            // DrawLocTable starts.
            return top + 25;
        }

        /// <summary>
        /// エラー種別の内訳の円グラフを描く
        /// </summary>
        /// <param name="data">統計結果データ</param>
        /// <param name="top">出力位置のy座標</param>
        private void DrawLocSecondCircle(LocalizedStatsData data, double top)
        {
            // Circle of diameter 100 at x = 280 showing each error type's share; nothing is drawn
            // when the source dictionary is empty.
            const int fontSize = 9;
            XFont font = null;
            XRect circle = new XRect(280, top, 100, 100);
            // Without entries no circle, sectors or labels appear at all.
            if (data.SecoundPieChartSourceDic.Count != 0)
            {
                // 円の背景を描く
                XSolidBrush backBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfLocStatsCircleBackground.ToArgb()));
                m_graphics.DrawEllipse(backBrush, circle);

                // 末尾の要素から順に扇形を重ねて描く
                double pieSum = 100;
                // Sectors are drawn from the last entry to the first, each starting at the top
                // with a sweep equal to the share still remaining, so later-drawn sectors cover
                // the start of earlier ones. For A 50, B 30, C 20: C sweeps 360, B 288, A 180,
                // leaving A 0-180, B 180-288 and C 288-360 degrees visible.
                foreach (KeyValuePair<string, float> pair in data.SecoundPieChartSourceDic.Reverse<KeyValuePair<string, float>>())
                {
                    // 扇形の角度を計算する
                    double pieSize = 360 * (pieSum / 100);
                    // 扇形を描く
                    backBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfPieChartColors[pair.Key].ToArgb()));
                    // Each entry's color comes from the shared pie-chart color table by its key.
                    m_graphics.DrawPie(backBrush, circle, STATS_PIE_CHART_START_ANGLE, pieSize);
                    // 残りの割合
                    pieSum -= pair.Value;
                }

                // 円グラフの中心位置
                XPoint circleCenter = new XPoint();
                circleCenter.X = circle.X + circle.Width / 2;
                circleCenter.Y = circle.Y + circle.Height / 2;
                // pieSum is reused as a running total for placing labels, in the original entry
                // order.
                pieSum = 0;

                // 各要素の項目名と割合を出力する
                font = new XFont(FONT_NAME, fontSize);
                AltoReportPanel.PieChartSupplementalTextManager textManager =
                    new AltoReportPanel.PieChartSupplementalTextManager(new Point((int)circleCenter.X, (int)circleCenter.Y));
                foreach (KeyValuePair<string, float> pair in data.SecoundPieChartSourceDic)
                {
                    // 割合が0の要素は出力しない
                    if (pair.Value != 0)
                    {
                        // Zero shares draw no label; the running total is the share end angle of
                        // this entry.
                        pieSum += pair.Value;

                        // 扇形の中央の角度を求める
                        double supFirstAngle = 360 * (pieSum / 100) + -90;
                        // The label angle is the middle of the sector: for A 50 the end is 360 *
                        // 0.5 - 90 = 90 degrees and half the sector is 90, so the label sits at 0
                        // degrees, the right side of the circle.
                        double supSection = 360 * (pair.Value / 2 / 100);
                        // Converts degrees to radians for Math.Cos and Math.Sin.
                        double supRadian = (supFirstAngle - supSection) * Math.PI / 180.0;
                        double textX = circleCenter.X;
                        double textY = circleCenter.Y;
                        string supName = pair.Key;
                        string supValue = Math.Round(pair.Value, 2).ToString(CultureInfo.CurrentCulture) + "%";

                        // テキストのサイズ
                        double maxLineWidth = Math.Max(m_graphics.MeasureString(supName, font).Width, m_graphics.MeasureString(supValue, font).Width);
                        double lineHeight = m_graphics.MeasureString(supName, font).Height;

                        // A single 100% entry fills the circle, so its name and value are centered
                        // on the circle in two lines.
                        if (pair.Value == 100)
                        {
                            // 中心に2行で出力
                            XRect lineRect = new XRect(textX, textY, maxLineWidth, lineHeight);
                            lineRect.Y -= lineHeight / 2;
                            double halfOfLineWidth = m_graphics.MeasureString(supName, font).Width / 2;
                            m_graphics.DrawString(supName, font, XBrushes.Black, lineRect.X - halfOfLineWidth, lineRect.Y);
                            lineRect.Y += lineHeight;
                            halfOfLineWidth = m_graphics.MeasureString(supValue, font).Width / 2;
                            m_graphics.DrawString(supValue, font, XBrushes.Black, lineRect.X - halfOfLineWidth, lineRect.Y);
                        }
                        else if (pair.Value < 6)
                        {
                            // 小さい要素は円の外側に引き出し線付きで出力する
                            supName = supName + " " + supValue;

                            // 引き出し線の始点と終点
                            Point inversOriginalPos = new Point();
                            // Shares under 6 are labelled outside: the leader line starts 45 from
                            // the center (half of 100 - 10) and the text anchor is 55 out (half of
                            // 110), both truncated to whole points.
                            inversOriginalPos.X = (int)textX + (int)((circle.Width - 10) / 2 * Math.Cos(supRadian));
                            inversOriginalPos.Y = (int)textY + (int)((circle.Height - 10) / 2 * Math.Sin(supRadian));
                            Point supPos = new Point();
                            supPos.X = (int)textX + (int)(circle.Width * 1.1 / 2 * Math.Cos(supRadian));
                            supPos.Y = (int)textY + (int)(circle.Height * 1.1 / 2 * Math.Sin(supRadian));
                            // The text manager collects these outside labels with their cumulative
                            // share and draws them all after the loop.
                            textManager.AddItem(supName, inversOriginalPos, supPos, (float)pieSum);
                        }
                        else
                        {
                            // 半径の70%の位置に出力する
                            double gapX = (circle.Width * 0.7f) / 2 * Math.Cos(supRadian);
                            // Other labels sit at 70% of the radius, 35 from the center along the
                            // sector's middle angle.
                            double gapY = (circle.Height * 0.7f) / 2 * Math.Sin(supRadian);
                            textX += (int)gapX;
                            textY += (int)gapY;

                            // 位置を中央揃えに補正
                            XRect textRect = new XRect(textX, textY, maxLineWidth, lineHeight);
                            // Shifts the box so its center is the computed point: X becomes textX
                            // - width / 2 and Y becomes textY - height / 2.
                            textRect.X += textX - (textRect.Right - textRect.Width / 2);
                            textRect.Y += textY - (textRect.Bottom - textRect.Height / 2);

                            // 出力
                            m_graphics.DrawString(supName, font, XBrushes.Black, textRect.X, textRect.Y + lineHeight / 2);
                            // The name's baseline lands on the computed point and the value goes
                            // one line lower.
                            textRect.Y += lineHeight;
                            m_graphics.DrawString(supValue, font, XBrushes.Black, textRect.X, textRect.Y + lineHeight / 2);
                        }
                    }
                }

                // 引き出し線付きのテキストを描く
                textManager.DrawSupplementalText(m_graphics);
            }
        }
        /// <summary>
        /// 言語別のエラー詳細テーブルを描く
        /// </summary>
        /// <param name="data">統計結果データ</param>
        /// <param name="top">出力位置のy座標</param>
        private void DrawLocTable(LocalizedStatsData data, double top)
        {
            // 見出しを出力
            string text = "Error details";
            XFont font = new XFont(FONT_NAME, 9);
            double textSize = m_graphics.MeasureString(text, font).Height;
            // Same layout as the error table in DrawMidArea, but fixed at x = 130.
            m_graphics.DrawString(text, font, PDF_RED, 130, top + textSize / 2);
            top += textSize;

            // テーブルの枠
            XRect rowBackgroundRect = new XRect(130, top, 0, 0);

            // テーブルの行を出力し、最大の右端位置を記録する
            font = new XFont(FONT_NAME, 8);
            double totalRowHeight = 0;
            double maxStringFinalXPosAllRow = 0;

            foreach (KeyValuePair<string, Dictionary<string, uint>> pair in data.TableData)
            {
                // Every row restarts at x = 130; the frame width is set by the longest row.
                double left = 130;

                // 項目名
                textSize = m_graphics.MeasureString(pair.Key, font).Height;
                double rowHeight = top + textSize / 2 + 2;
                m_graphics.DrawString(pair.Key, font, XBrushes.Black, left + 2, rowHeight);

                left += 30;
                m_graphics.DrawLine(XPens.Black, left, top, left, top + textSize);

                //合計値
                uint totalValue = 0;
                pair.Value.Values.ToList().ForEach(v => totalValue += v);
                m_graphics.DrawString(totalValue.ToString(), font, PDF_RED, left + 2, rowHeight);

                left += 25;
                m_graphics.DrawLine(XPens.Black, left, top, left, top + textSize);

                // データ値
                foreach (KeyValuePair<string, uint> row in pair.Value)
                {
                    m_graphics.DrawString(row.Key + ": " + row.Value.ToString(), font, XBrushes.Black, left + 2, rowHeight);
                    left += 70;
                }

                top += textSize;
                totalRowHeight += textSize;
                maxStringFinalXPosAllRow = Math.Max(maxStringFinalXPosAllRow, left);
            }

            // テーブルの枠を描く
            rowBackgroundRect.Height = totalRowHeight;
            rowBackgroundRect.Width = maxStringFinalXPosAllRow == 0 ? 0 : maxStringFinalXPosAllRow - rowBackgroundRect.X;
            m_graphics.DrawRectangle(XPens.Black, rowBackgroundRect);
        }

        /// <summary>
        /// 時間の文字列を取得する。分を含む場合は秒までにする
        /// </summary>
        /// <param name="time">秒数</param>
        /// <returns>時間の文字列</returns>
        private string GetAdjustmentTimeString(float time)
        {
            // Once the text contains "min", everything after the first "s " is cut, keeping the
            // 's' itself; if "s " is absent, IndexOf returns -1 and Remove(0) leaves an empty
            // string.
            string text = StringUtils.SecondsToString(time);
            if (text.Contains("min"))
            {
                // Remove keeps characters up to and including the index given, here the 's' before
                // the space.
                text = text.Remove(text.IndexOf("s ") + 1);
            }
            return text;
        }

        #endregion

        #region SLA（Single Language Analysis)

        #region Top Page

        /// <summary>
        /// 単一言語分析のトップページを描く
        /// </summary>
        /// <param name="report"></param>
        /// <param name="includeReports"></param>
        private void DrawSingleLanguageTopPage(SingleLanguageAnalysisReport report, List<string> includeReports)
        {
            // フォント1文字の高さを計算
            double nullFontHeight, biggerFontHeight;
            // Same line steps as DrawTopPage, but this page is never resized and gets no stamp.
            nullFontHeight = m_graphics.MeasureString(" ", m_size12pt).Height;
            biggerFontHeight = m_graphics.MeasureString(" ", m_size30pt).Height;

            // プロジェクトヘッダー(View/Detail)
            DrawImage(Properties.Resources.TopPageHeader, CONTENT_LEFT_OFFSET, CONTENT_TOP_OFFSET, TOP_PAGE_HEADER_WIDTH, TOP_PAGE_HEADER_HEIGHT);

            // The header image is drawn first so header text can follow below it.
            if (IsAborted())
            {
                return;
            }

            // ページヘッダーの情報を描く

            double y = 259;

            // Text starts at y = 259, the same as the comparative top page.
            DrawProjectNameForHeader(y);
            y += biggerFontHeight;
            if (IsAborted())
            {
                return;
            }

            DrawTextForHeader(">> Date", y, m_size20pt);
            y += nullFontHeight;
            DrawTextForHeader(DateTime.Now.ToString(CultureInfo.CurrentCulture), y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Source project", y, m_size20pt);
            y += nullFontHeight;
            DrawTextForHeader(Globals.Project.SourceProject.ProjectPath, y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Language", y, m_size20pt);
            y += nullFontHeight;
            // Shows the first configured language; First throws InvalidOperationException when the
            // list is empty.
            DrawTextForHeader(Globals.Project.SingleLanguageAnalysisSettings.Languages.First(), y, m_size12pt);
            y += biggerFontHeight;

            DrawTextForHeader(">> Analysis settings", y, m_size20pt);
            y += nullFontHeight;
            // One line per setting from the single-language filter of includeReports.
            foreach (string text in PublishingUtils.GetAnalysisSettingTextListForSingleLanguag(includeReports))
            {
                DrawTextForHeader(text, y, m_size12pt);
                y += nullFontHeight;

                if (IsAborted())
                {
                    return;
                }
            }
        }

        #endregion

        #region Detail Page

        /// <summary>
        /// Each file is a block of a 20-high name band plus one 10-high row per enabled analysis,
        /// stacked from y = 126 and moved to a new page once the running y reaches 750.
        /// </summary>
        private void DrawSingleLanguageDetailPage(Dictionary<string, FileReport> fileReports, List<string> includeReports)
        {
            // ページ下端の出力位置の上限
            double maxPageHeight = 750;

            // 1ファイル分のテーブルの高さを取得
            double oneFileTableSize = GetOneFileTableSize();

            // ファイルが見つからない場合のテーブルの高さを取得
            double fileNameTableSize = GetOneFileTableSize(true);

            // Starting at the limit forces AddPage for the first file, which also closes the
            // still-open top page.
            double prevTop = maxPageHeight;

            foreach (KeyValuePair<string, FileReport> pair in fileReports)
            {
                #region Break Page?

                if (IsAborted())
                {
                    return;
                }

                // The check runs before each block, so a block that starts below 750 is drawn
                // whole even when it runs past 750.
                if (prevTop >= maxPageHeight)
                {
                    prevTop = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;

                    AddPage();
                    DrawPageHeader();
                }

                #endregion

                // top follows the drawing down through the block, while prevTop advances by the
                // precomputed block size.
                var top = prevTop;

                #region Draw File Name

                // Draws the name band and moves top 20 down.
                DrawFileNameLabel(pair.Key, ref top);

                #endregion

                XFont font = new XFont(FONT_NAME, 9);

                #region Missing

                // A missing file gets a single "Missing" row instead of the analysis rows.
                if (pair.Value.Missing)
                {
                    DrawMissingRow(ref top, font);
                    // With all checks on, a normal block is 70 and a missing one 40: starting at
                    // 126, the ninth normal block starts at 686 and leaves prevTop at 756, so nine
                    // blocks fit on a page.
                    prevTop += fileNameTableSize;
                }
                #endregion
                #region Data
                else
                {
                    if (includeReports.Contains("Format"))
                    {
                        DrawFormatRow(pair.Value, ref top, font);
                    }
                    if (includeReports.Contains("Level"))
                    {
                        DrawLevelRow(pair.Value, ref top, font);
                    }
                    if (includeReports.Contains("Timing"))
                    {
                        DrawTimingRow(pair.Value, ref top, font);
                    }
                    if (includeReports.Contains("Spectral"))
                    {
                        DrawSpectralRow(pair.Value, ref top, font);
                    }

                    // The block size depends only on the settings, so every present file advances
                    // prevTop by the same amount.
                    prevTop += oneFileTableSize;
                }
                #endregion
            }
        }

        /// <summary>
        /// Height reserved for one file block, computed from the single-language settings alone: 20
        /// for the name band, 10 for each category with at least one check, or 10 for the missing
        /// row, plus a 10 gap.
        /// </summary>
        private double GetOneFileTableSize(bool missing = false)
        {
            FormatSettings formatSettings = Globals.Project.SingleLanguageAnalysisSettings.Format;
            LevelSettings levelSettings = Globals.Project.SingleLanguageAnalysisSettings.Level;
            TimingSettings timingSettings = Globals.Project.SingleLanguageAnalysisSettings.Timing;
            SpectralSettings spectralSetting = Globals.Project.SingleLanguageAnalysisSettings.Spectral;
            // Starts with the 20-high name band drawn by DrawFileNameLabel.
            var result = 20d; // file name

            // 有効な分析項目ごとに行の高さを加算する

            //フォーマット
            if (!missing)
            {
                if (formatSettings.CheckBitDepth || formatSettings.CheckChannels || formatSettings.CheckFileType || formatSettings.CheckSampleRate)
                {
                    result += 10; // Format title
                }
                //レベル
                if (levelSettings.CheckLKFS || levelSettings.CheckLRA || levelSettings.CheckPeak)
                {
                    result += 10; // Level title
                }
                //タイミング
                if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
                {
                    result += 10; // Timing title
                }
                //スペクトラル
                if (spectralSetting.CheckCentroid)
                {
                    result += 10; // Spectral title
                }
            }
            else
            {
                // A missing file shows only the "Missing" row, whatever the settings.
                result += 10; // Missing title
            }

            // Extra 10 that spaces one block from the next.
            result += 10; // Title row
            return result;
        }
        #endregion

        #region Organizing Cells

        /// <summary>
        /// PDF文書にファイル名のラベルを描く
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="top">ラベルのトップ位置。描画後はラベルの下端になる</param>
        private void DrawFileNameLabel(string fileName, ref double top)
        {
            // Band 20 high across the table width, with the file name in white.
            XSolidBrush brush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfLabelBackground.ToArgb()));

            XFont singleLanguageBackdataHeader = new XFont(FONT_NAME, FONT_SIZE_SLA_DETAIL_FILE_NAME);
            XSize fileNameSize = m_graphics.MeasureString(fileName, singleLanguageBackdataHeader);

            // PDF出力時にファイル名のためのフォント調整
            double fileNameWidth = fileNameSize.Width;
            double changeValue = 0.1;
            double tempFontSize = FONT_SIZE_SLA_DETAIL_FILE_NAME;
            const double baseLimitValue = 530;
            // Shrinks the font in 0.1pt steps from 15pt, re-measuring each time, until the name is
            // no wider than 530.
            while (fileNameWidth > baseLimitValue)
            {
                tempFontSize -= changeValue;
                singleLanguageBackdataHeader = new XFont(FONT_NAME, tempFontSize);
                fileNameWidth = m_graphics.MeasureString(fileName, singleLanguageBackdataHeader).Width;
            }

            // PDF出力に設定されたファイル名の表示
            const double topThrough = 20;
            // Band height comes from topThrough, not from the font.
            m_graphics.DrawRectangle(brush,
                CONTENT_LEFT_OFFSET,
                top,
                CONTENT_WIDTH,
                topThrough);
            m_graphics.DrawString(fileName, singleLanguageBackdataHeader, XBrushes.White,
                CONTENT_LEFT_OFFSET + DETAIL_TABLE_ROW_TEXT_LEFT_OFFSET + 1,
                top + fileNameSize.Height / 2 + DETAIL_TABLE_ROW_TEXT_TOP_OFFSET + 3);
            // The next row starts directly below the band.
            top += topThrough;
        }

        /// <summary>
        /// フォーマットの行を描く
        /// </summary>
        /// <param name="report">ファイルのレポート</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="font">ラベルフォント</param>
        private void DrawFormatRow(FileReport report, ref double top, XFont font)
        {
            // フォーマットの設定を確認
            FormatSettings formatSetting = Globals.Project.SingleLanguageAnalysisSettings.Format;
            // The row is drawn only when at least one format check is on, matching the 10 added in
            // GetOneFileTableSize.
            if (formatSetting.CheckBitDepth || formatSetting.CheckChannels || formatSetting.CheckFileType || formatSetting.CheckSampleRate)
            {
                // Value Cell.
                XRect rect = GetDetailTableTitleCellTextRectangle("Format", top, font);
                // The title is nudged 1.5 up and left of the rectangle returned by
                // GetDetailTableTitleCellTextRectangle, whose Y is the row's bottom edge.
                m_graphics.DrawString("Format", font, XBrushes.Black, rect.X - 1.5, rect.Y - 1.5);

                // The same 1.5 lift is applied to every value cell of the row.
                rect.Y -= 1.5;

                if (formatSetting.CheckFileType)
                {
                    rect = DrawDetailTableValueCell("File type:", Path.GetExtension(report.Path), font, rect);
                }
                if (formatSetting.CheckBitDepth)
                {
                    rect = DrawDetailTableValueCell("Bit depth:", report.BitDepth.ToFriendlyString(), font, rect);
                }
                if (formatSetting.CheckSampleRate)
                {
                    rect = DrawDetailTableValueCell("Sample rete:", report.SampleRate.ToString() + " Hz", font, rect);
                }
                if (formatSetting.CheckChannels)
                {
                    rect = DrawDetailTableValueCell("Channels:", (AltoReportPanel.GetChannelFriendlyString(report.Channels)), font, rect);
                }
                // Each category row is 10 high.
                top += DETAIL_TABLE_ROW_HEIGHT;
            }
        }

        /// <summary>
        /// レベルの行を描く
        /// </summary>
        /// <param name="report">ファイルのレポート</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="font">ラベルフォント</param>
        private void DrawLevelRow(FileReport report, ref double top, XFont font)
        {
            // レベルの設定を確認
            LevelSettings levelSettings = Globals.Project.SingleLanguageAnalysisSettings.Level;
            // Level row appears when any loudness, range or peak check is on.
            if (levelSettings.CheckLKFS || levelSettings.CheckLRA || levelSettings.CheckPeak)
            {
                XRect rect = GetDetailTableTitleCellTextRectangle("Level", top, font);
                m_graphics.DrawString("Level", font, XBrushes.Black, rect.X - 1.5, rect.Y - 1.5);

                rect.Y -= 1.5;

                if (levelSettings.CheckLKFS)
                {
                    // Values come through PublishingUtils.GetRoundedNumberTextOrNotAveilableText
                    // with one decimal and the unit appended.
                    rect = DrawDetailTableValueCell("Loudness:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelAverage, 1, " LUFS"), font, rect);
                }
                if (levelSettings.CheckPeak)
                {
                    rect = DrawDetailTableValueCell("Peak:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelPeak, 1, " dBTP"), font, rect);
                }
                if (levelSettings.CheckLRA)
                {
                    rect = DrawDetailTableValueCell("Range:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.LevelRange, 1, " LU"), font, rect);
                }
                top += DETAIL_TABLE_ROW_HEIGHT;
            }
        }

        /// <summary>
        /// タイミングの行を描く
        /// </summary>
        /// <param name="report">ファイルのレポート</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="font">ラベルフォント</param>
        private void DrawTimingRow(FileReport report, ref double top, XFont font)
        {
            // タイミングの設定を確認
            TimingSettings timingSettings = Globals.Project.SingleLanguageAnalysisSettings.Timing;
            // Timing row appears when any duration or silence check is on.
            if (timingSettings.CheckDuration || timingSettings.CheckPaddingIn || timingSettings.CheckPaddingOut)
            {
                // Value Cell.
                XRect rect = GetDetailTableTitleCellTextRectangle("Timing", top, font);
                m_graphics.DrawString("Timing", font, XBrushes.Black, rect.X - 1.5, rect.Y - 1.5);

                rect.Y -= 1.5;

                if (timingSettings.CheckDuration)
                {
                    // Times are trimmed like in the comparative table once they include minutes.
                    rect = DrawDetailTableValueCell("Duration:", GetAdjustmentTimeString(report.Duration), font, rect);
                }
                if (timingSettings.CheckPaddingIn)
                {
                    rect = DrawDetailTableValueCell("Silence in:", GetAdjustmentTimeString(report.PaddingIn), font, rect);
                }
                if (timingSettings.CheckPaddingOut)
                {
                    rect = DrawDetailTableValueCell("Silence out:", GetAdjustmentTimeString(report.PaddingOut), font, rect);
                }

                top += DETAIL_TABLE_ROW_HEIGHT;
            }
        }

        /// <summary>
        /// スペクトラルの行を描く
        /// </summary>
        /// <param name="report">ファイルのレポート</param>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="font">ラベルフォント</param>
        private void DrawSpectralRow(FileReport report, ref double top, XFont font)
        {
            // スペクトラルの設定を確認
            SpectralSettings spectralSetting = Globals.Project.SingleLanguageAnalysisSettings.Spectral;
            // Spectral row appears only when the centroid check is on and shows its value rounded
            // to whole hertz.
            if (spectralSetting.CheckCentroid)
            {
                // Value Cell.
                XRect rect = GetDetailTableTitleCellTextRectangle("Spectral", top, font);
                m_graphics.DrawString("Spectral", font, XBrushes.Black, rect.X - 1.5, rect.Y - 1.5);

                rect.Y -= 1.5;

                rect = DrawDetailTableValueCell("Pitch:", PublishingUtils.GetRoundedNumberTextOrNotAveilableText(report.Centroid, 0, " Hz"), font, rect);

                top += DETAIL_TABLE_ROW_HEIGHT;
            }
        }

        /// <summary>
        /// ファイルが見つからない場合の行を描く
        /// </summary>
        /// <param name="top">出力位置のy座標</param>
        /// <param name="font">ラベルフォント</param>
        private void DrawMissingRow(ref double top, XFont font)
        {
            // Value Cell.
            XRect rect = GetDetailTableTitleCellTextRectangle("Files", top, font);
            // Replaces the analysis rows of a file that was not found.
            m_graphics.DrawString("Files", font, XBrushes.Black, rect.X - 1.5, rect.Y - 1.5);

            rect.Y -= 1.5;
            // An empty value string; DrawDetailTableValueCell draws the name "Missing" in red.
            rect = DrawDetailTableValueCell("Missing", "", font, rect);

            top += DETAIL_TABLE_ROW_HEIGHT;
        }

        /// <summary>
        /// Draws one detail row frame and the title divider, and returns where the title text goes:
        /// right-aligned to x = 85, with Y at the row's bottom edge for use as baseline.
        /// </summary>
        private XRect GetDetailTableTitleCellTextRectangle(string text, double top, XFont font)
        {
            // タイトルの出力位置
            XRect rect = new XRect(CONTENT_LEFT_OFFSET, top + DETAIL_TABLE_ROW_HEIGHT, 0, DETAIL_TABLE_ROW_HEIGHT);
            rect.Width = m_graphics.MeasureString(text, font).Width;
            // Right-aligns the title: a title 40 wide starts at x = 45.
            rect.X = 85d - rect.Width;

            // タイトル列の区切り線
            const double midVerticalLineX = 85d;
            // The divider runs from the row's top to its bottom at x = 85.
            m_graphics.DrawLine(XPens.Black, midVerticalLineX, rect.Y - DETAIL_TABLE_ROW_HEIGHT, midVerticalLineX, rect.Y);

            // 行の枠を出力
            m_graphics.DrawRectangle(XPens.Black, CONTENT_LEFT_OFFSET, rect.Y - DETAIL_TABLE_ROW_HEIGHT, CONTENT_WIDTH, DETAIL_TABLE_ROW_HEIGHT);

            // The returned rectangle also seeds the first value cell, whose name cell begins at
            // its right edge, 85.
            return rect;
        }

        /// <summary>
        /// Draws one "name value" pair and returns the rectangle the next pair is placed from: the
        /// name is right-aligned in a 50-wide cell starting at the previous rectangle's right edge,
        /// the value follows it.
        /// </summary>
        private XRect DrawDetailTableValueCell(string name, string value, XFont font, XRect rect)
        {
            // 項目名のセル
            XRect nameCell = rect;
            nameCell.X = rect.Right;
            // First call: the name cell spans 85 to 135.
            nameCell.Width = 50;

            // 項目名を右寄せで出力
            double nameTextWidth = m_graphics.MeasureString(name, font).Width;
            // Right-aligns the name so it ends at the cell's right edge, 135 on the first call.
            nameCell.X = nameCell.Right - nameTextWidth;
            nameCell.Width = nameTextWidth;
            // Missingの場合は項目名を赤で出力する
            if (name == "Missing")
            {
                m_graphics.DrawString(name, font, XBrushes.Red, nameCell.X, nameCell.Y);
            }
            else
            {
                m_graphics.DrawString(name, font, XBrushes.Black, nameCell.X, nameCell.Y);
            }
            // 値を項目名の右に出力
            const double columnLength = 120d;
            const double nameDistanceToValue = 1;
            // The value starts 1 right of the name, in red.
            m_graphics.DrawString(value, font, XBrushes.Red, nameCell.Right + nameDistanceToValue, nameCell.Y);

            // 次のセルの位置を返す
            rect.X = rect.Right;
            // The next rectangle starts at the previous right edge with width 120: after the title
            // (right edge 85) the next pair's cell begins at 205, then 325, so pairs are 120
            // apart.
            rect.Width = columnLength;
            return rect;
        }
        #endregion
        #endregion


        #region Statistics Page

        /// <summary>
        /// Red brush taken from the pie-chart color table's "Files" entry and used for most
        /// highlighted figures; the table lookup happens when the exporter is constructed.
        /// </summary>
        private readonly XSolidBrush PDF_RED = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfPieChartColors["Files"].ToArgb()));

        /// <summary>
        /// Builds the single statistics section: total label, main pie with totals, format bar
        /// charts, then level, timing and spectral tables, each breaking to a new page when it
        /// would pass y = 750.
        /// </summary>
        private void DrawSingleLanguageStatsPage(SingleLanguageReportStatistics stats, int fileCount)
        {
            // ページ下端の出力位置の上限
            double maxPageHeight = 750;

            AddPage();

            // ページヘッダーを作る
            DrawPageHeader();

            // 現在の出力位置
            double progPos = 126;

            // ラベルを作る
            DrawStatsLabel("Total", ref progPos);
            // DrawStatsLabel moves down 40; taking back 20 puts the pie area right under the
            // 20-high band.
            progPos -= 20;

            // 全体の円グラフ
            progPos = DrawSingleLanguageStatsMainPieChart(stats, progPos, fileCount);

            // フォーマット、レベル、タイミング、スペクトラルの統計
            progPos = DrawSingleLanguageStatsFormatBarCharts(stats, progPos, fileCount - stats.MissingFiles.Count, maxPageHeight);
            DrawSingleLanguageStatsTables(stats, progPos, maxPageHeight);
        }

        #region Main Pie Chart
        /// <summary>
        /// Draws a 135-diameter circle at x = 30, 5 below top, and returns top + 140.
        /// </summary>
        private double DrawSingleLanguageStatsMainPieChart(SingleLanguageReportStatistics stats, double top, int fileCount)
        {
            top += 5;
            XRect circle = new XRect(30, top, 135, 135);
            XSolidBrush backBrush = new XSolidBrush(XColor.FromArgb(Colors.PublishingPdfTotalStatsSmallerCircleBackground.ToArgb()));
            m_graphics.DrawEllipse(backBrush, circle);
            // The red sector shows files that are present: 10 files with 2 missing sweep 360 * 0.8
            // = 288 degrees.
            m_graphics.DrawPie(XBrushes.Red, circle, STATS_PIE_CHART_START_ANGLE, 360 * (1 - (double)stats.MissingFiles.Count / (double)fileCount));

            DrawSingleLanguageStatsMainPieChartStrings(stats, circle, fileCount);
            DrawCenterArea(stats, circle);

            // Together with the 5 added above, the area is 140 high.
            top += 135;

            return top;
        }

        /// <summary>
        /// Centers three text lines on the circle: file count at the center, language and missing
        /// count below it.
        /// </summary>
        private void DrawSingleLanguageStatsMainPieChartStrings(SingleLanguageReportStatistics stats, XRect rect, int fileCount)
        {
            XPoint center = rect.TopLeft;
            center.X += rect.Width / 2;
            center.Y += rect.Height / 2;

            // ファイル数を出力
            XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_DETAIL_FILE_NAME);
            string fileCountText = fileCount.ToString() + " files";
            XSize fileCountTextSize = m_graphics.MeasureString(fileCountText, font);
            // The 15pt file count's baseline is the circle's center.
            m_graphics.DrawString(fileCountText, font, XBrushes.Black, center.X - fileCountTextSize.Width / 2, center.Y);

            // 言語名を出力
            font = new XFont(FONT_NAME, 12);
            string langText =
                "in " + Globals.Project.SingleLanguageAnalysisSettings.Languages.First();
            XSize langSize = m_graphics.MeasureString(langText, font);
            // The language line goes half its height plus 3 below the center; the missing count
            // one more line below.
            center.Y += langSize.Height / 2 + 3;
            m_graphics.DrawString(langText, font, XBrushes.Black, center.X - langSize.Width / 2, center.Y);

            // 見つからないファイル数を出力
            center.Y += langSize.Height;
            string missingText = "Missing file: " + stats.MissingFiles.Count.ToString() + " files";
            XSize missingSize = m_graphics.MeasureString(missingText, font);
            m_graphics.DrawString(missingText, font, XBrushes.Black, center.X - missingSize.Width / 2, center.Y);
        }

        /// <summary>
        /// Three label and value lines to the right of the circle; labels are right-aligned to one
        /// column edge and values follow in red.
        /// </summary>
        private void DrawCenterArea(SingleLanguageReportStatistics stats, XRect rect)
        {
            // 分析時間の文字出力
            XFont font = new XFont(FONT_NAME, 15);
            XSize analysisTextSize = m_graphics.MeasureString("Analysis duration:", font);
            XSize totalFileSizeSize = m_graphics.MeasureString("Total file size:", font);
            XSize totalAudioDurationSize = m_graphics.MeasureString("Total audio duration:", font);
            // The label column is as wide as the widest of the three labels.
            double middleCaca = Math.Max(analysisTextSize.Width, Math.Max(totalFileSizeSize.Width, totalAudioDurationSize.Width));
            // Labels end at circle right + 10 + that width.
            rect.X = rect.Right + 10;
            rect.Y += 5 + analysisTextSize.Height;
            rect.Width = middleCaca;
            m_graphics.DrawString("Analysis duration:", font, XBrushes.Black, rect.Right - analysisTextSize.Width, rect.Y);
            // Values start 2 right of the label column.
            m_graphics.DrawString(StringUtils.SecondsToString((float)stats.DurationAnalysis), font, XBrushes.Red, rect.Right + 2, rect.Y);

            // 総ファイルサイズと総再生時間を出力
            rect.Y += analysisTextSize.Height * 2;
            m_graphics.DrawString("Total file size:", font, XBrushes.Black, rect.Right - totalFileSizeSize.Width, rect.Y);
            m_graphics.DrawString(StringUtils.BytesToString((long)stats.TotalFileSize), font, XBrushes.Red, rect.Right + 2, rect.Y);

            rect.Y += totalFileSizeSize.Height;
            m_graphics.DrawString("Total audio duration:", font, XBrushes.Black, rect.Right - totalAudioDurationSize.Width, rect.Y);
            m_graphics.DrawString(StringUtils.SecondsToString((float)stats.TotalAudioDuration), font, XBrushes.Red, rect.Right + 2, rect.Y);
        }
        #endregion

        #region Format
        /// <summary>
        /// Draws a "Format" heading and then one bar chart with a count table per enabled format
        /// check, each placed under the previous one.
        /// </summary>
        private double DrawSingleLanguageStatsFormatBarCharts(SingleLanguageReportStatistics stats, double top, int fileCount, double maxPageHeight)
        {
            FormatSettings formatSetting = Globals.Project.SingleLanguageAnalysisSettings.Format;
            // Nothing is drawn when no format check is on, and top is returned unchanged.
            if (formatSetting.CheckBitDepth || formatSetting.CheckChannels || formatSetting.CheckFileType || formatSetting.CheckSampleRate)
            {
                // Moves down 15 for the heading baseline, then 8 more before the first chart.
                top += FONT_SIZE_SLA_DETAIL_FILE_NAME;
                XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_STATS_TABLE_HEADER);
                m_graphics.DrawString("Format", font, XBrushes.Red, CONTENT_LEFT_OFFSET, top);
                // fileCount here is the number of present files, so chart fractions exclude
                // missing ones.
                top += 8;

                // 項目ごとに棒グラフを作る
                if (formatSetting.CheckFileType)
                {
                    List<KeyValuePair<string, uint>> fileTypeList = stats.FileTypes.ToList();
                    // Sorts by count, highest first; the uint difference wraps when p2 < p1 and
                    // casting it to int makes it negative (3 - 5 gives -2), which orders correctly
                    // for counts under 2^31 apart.
                    fileTypeList.Sort((p1, p2) => (int)(p2.Value - p1.Value));
                    Dictionary<string, double> fileTypeBarChart = new Dictionary<string, double>();
                    Dictionary<string, string> fileTypeTable = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, uint> item in fileTypeList)
                    {
                        // Each fraction is rounded to four decimals: 7 of 10 files gives 0.7,
                        // which becomes a block 280 wide of the 400-wide bar.
                        fileTypeBarChart.Add(item.Key, Math.Round((double)item.Value / fileCount, 4));
                        fileTypeTable.Add(item.Key, item.Value.ToString());
                    }
                    // The table gets a "Total" row with the sum of all counts, summed as long.
                    fileTypeTable.Add("Total", fileTypeList.Sum(p => (long)p.Value).ToString());
                    top = DrawSingleLanguageAnalysisBarChartArea(top, "File type", fileTypeBarChart, fileTypeTable, maxPageHeight);
                }

                if (formatSetting.CheckSampleRate)
                {
                    List<KeyValuePair<float, uint>> sampleRateList = stats.SampleRates.ToList();
                    sampleRateList.Sort((p1, p2) => (int)(p2.Value - p1.Value));
                    Dictionary<string, double> sampleRateBarChart = new Dictionary<string, double>();
                    Dictionary<string, string> sampleRateTable = new Dictionary<string, string>();
                    foreach (KeyValuePair<float, uint> item in sampleRateList)
                    {
                        // Sample rates are labelled with two decimals in the current culture; Add
                        // throws if two rates round to the same label.
                        string gubun = Math.Round(item.Key, 2).ToString(CultureInfo.CurrentCulture) + " Hz";
                        sampleRateBarChart.Add(gubun, Math.Round((double)item.Value / fileCount, 4));
                        sampleRateTable.Add(gubun, item.Value.ToString());
                    }
                    sampleRateTable.Add("Total", sampleRateList.Sum(p => (long)p.Value).ToString());
                    top = DrawSingleLanguageAnalysisBarChartArea(top, "Sample rate", sampleRateBarChart, sampleRateTable, maxPageHeight);
                }

                if (formatSetting.CheckBitDepth)
                {
                    List<KeyValuePair<BitDepthType, uint>> bitDepthList = stats.BitDepths.ToList();
                    bitDepthList.Sort((p1, p2) => (int)(p2.Value - p1.Value));
                    Dictionary<string, double> bitDepthBarChart = new Dictionary<string, double>();
                    Dictionary<string, string> bitDepthTable = new Dictionary<string, string>();
                    foreach (KeyValuePair<BitDepthType, uint> item in bitDepthList)
                    {
                        string gubun = item.Key.ToFriendlyString();
                        bitDepthBarChart.Add(gubun, Math.Round((double)item.Value / fileCount, 4));
                        bitDepthTable.Add(gubun, item.Value.ToString());
                    }
                    bitDepthTable.Add("Total", bitDepthList.Sum(p => (long)p.Value).ToString());
                    top = DrawSingleLanguageAnalysisBarChartArea(top, "Bit depth", bitDepthBarChart, bitDepthTable, maxPageHeight);
                }

                if (formatSetting.CheckChannels)
                {
                    List<KeyValuePair<uint, uint>> channelsList = stats.Channels.ToList();
                    channelsList.Sort((p1, p2) => (int)(p2.Value - p1.Value));
                    Dictionary<string, double> channelsBarChart = new Dictionary<string, double>();
                    Dictionary<string, string> channelsTable = new Dictionary<string, string>();
                    foreach (KeyValuePair<uint, uint> item in channelsList)
                    {
                        string gubun = AltoReportPanel.GetChannelFriendlyString(item.Key);
                        channelsBarChart.Add(gubun, Math.Round((double)item.Value / fileCount, 4));
                        channelsTable.Add(gubun, item.Value.ToString());
                    }
                    channelsTable.Add("Total", channelsList.Sum(p => (long)p.Value).ToString());
                    top = DrawSingleLanguageAnalysisBarChartArea(top, "Channel", channelsBarChart, channelsTable, maxPageHeight);
                }
            }

            return top;
        }

        /// <summary>
        /// Lays out one chart at origin, shifts it to where it would be drawn to test whether it
        /// fits above maxPageHeight, breaks the page if not, then draws the title, the bar chart
        /// and the count table on the right.
        /// </summary>
        private double DrawSingleLanguageAnalysisBarChartArea(double top, string title, Dictionary<string, double> chartSource, Dictionary<string, string> tableSource, double maxPageHeight)
        {
            XFont font = new XFont(FONT_NAME, 10);
            XRect barChartRect = XRect.Empty;
            // Blocks are laid out across a bar 400 wide.
            Dictionary<string, XRect> barChartBlockRectDic = GetSingleAnalysisStatsBarChartRectDictionary(400, chartSource, out barChartRect);
            Dictionary<string, XRect> barChartStringRectDic = GetSingleAnalysisBarChartStringRectDictionary(barChartRect, chartSource, barChartBlockRectDic);
            // Labels that do not fit inside their block are moved above or below the bar, which
            // can push the blocks down.
            AdjustSingleAnalysisBarChartStringRectangles(ref barChartRect, ref barChartStringRectDic, ref barChartBlockRectDic);

            // タイトルとグラフの間隔
            const double titleAndBarChartInterValue = 5;
            double adjustValueForDrawing = top + titleAndBarChartInterValue;
            // Trial position: 5 below the title at x = 30, used only to measure the bottom.
            AdjustSingleAnalysisBarChartRectangles(ref barChartRect, ref barChartBlockRectDic, ref barChartStringRectDic, adjustValueForDrawing, CONTENT_LEFT_OFFSET);

            List<XRect> xRectList = barChartStringRectDic.Values.ToList();
            xRectList.Add(barChartRect);
            double barChartBottom = xRectList.Max(delegate (XRect rect)
            {
                return rect.Bottom;
            });

            Dictionary<string, Tuple<XRect, string>> tableRectDic = GetTableRectDictionary(adjustValueForDrawing, tableSource);
            double tableBottom = tableRectDic.Values.ToList().Max(t => t.Item1.Bottom );
            double maxHeight = Math.Max(barChartBottom, tableBottom);
            // When the chart or its table would reach 750, a new page is started and top restarts
            // at 126.
            if (titleAndBarChartInterValue + maxHeight >= maxPageHeight)
            {
                // 新しいページ
                AddPage();
                DrawPageHeader();

                top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
            }

            // 仮の位置を元に戻す
            AdjustSingleAnalysisBarChartRectangles(ref barChartRect, ref barChartBlockRectDic, ref barChartStringRectDic, -adjustValueForDrawing, -CONTENT_LEFT_OFFSET);

            // タイトルを描く
            m_graphics.DrawString(title, font, XBrushes.Black, CONTENT_LEFT_OFFSET, top + 2);
            // Title baseline is top + 2, and the chart begins 5 below top.
            top += titleAndBarChartInterValue;

            // 出力位置に移動する
            AdjustSingleAnalysisBarChartRectangles(ref barChartRect, ref barChartBlockRectDic, ref barChartStringRectDic, top, CONTENT_LEFT_OFFSET);
            // Shifted to the final position before drawing; the earlier trial shift was undone
            // just above.
            DrawSingleLanguageAnalysisBarChart(barChartRect, chartSource, barChartBlockRectDic, barChartStringRectDic);

            // The table is rebuilt at the final top so it lines up with the drawn chart.
            tableRectDic = GetTableRectDictionary(top, tableSource);
            DrawBarChartTable(tableRectDic);

            // Returns 10 below the lower of the chart and table bottoms measured in the trial
            // layout.
            return maxHeight + 10;
        }

        /// <summary>
        /// Returns one rectangle per entry, laid left to right across a bar at the origin:
        /// fractions 0.7 and 0.3 on width 400 give blocks from 0 to 280 and from 280 to 400.
        /// </summary>
        private Dictionary<string, XRect> GetSingleAnalysisStatsBarChartRectDictionary(int width, Dictionary<string, double> chartSource, out XRect rectBarChart)
        {
            // グラフ全体の領域
            rectBarChart = new XRect(0, 0, width, 35);

            // 項目ごとのブロックの領域
            Dictionary<string, XRect> barChartBlockRectDic = new Dictionary<string, XRect>();
            double beginningXPos = 0;
            foreach (KeyValuePair<string, double> source in chartSource)
            {
                // Block width is the bar width times the entry's fraction; the next block starts
                // at this one's right edge.
                XRect leftPosOfPieChart = new XRect(beginningXPos, rectBarChart.Y, rectBarChart.Width * source.Value, rectBarChart.Height);
                barChartBlockRectDic.Add(source.Key, leftPosOfPieChart);
                beginningXPos += leftPosOfPieChart.Width;
            }

            return barChartBlockRectDic;
        }

        /// <summary>
        /// Positions one label per block, horizontally centered on the block and with Y at the
        /// bar's vertical middle, 17.5.
        /// </summary>
        private Dictionary<string, XRect> GetSingleAnalysisBarChartStringRectDictionary(XRect rectBarChart, Dictionary<string, double> chartSource, Dictionary<string,XRect> barChartBloxkRectDic)
        {
            Dictionary<string, XRect> barChartStringRectDic = new Dictionary<string, XRect>();
            XFont font = new XFont(FONT_NAME, 9);

            // 項目名と値の文字列の初期位置
            foreach (KeyValuePair<string, XRect> blockRect in barChartBloxkRectDic)
            {
                // ブロックの中央に配置する
                XRect stringRect = new XRect(blockRect.Value.X, rectBarChart.Y + rectBarChart.Height / 2, 0, 0);
                // Label text comes from PublishingUtils.GetSingleAnalysisBarChartString for the
                // key and fraction.
                stringRect.Size = m_graphics.MeasureString(PublishingUtils.GetSingleAnalysisBarChartString(blockRect.Key, chartSource[blockRect.Key]), font);
                // Centers the label on its block's middle.
                stringRect.X = stringRect.X + (blockRect.Value.Width / 2 - stringRect.Width / 2);

                barChartStringRectDic.Add(blockRect.Key, stringRect);
            }

            return barChartStringRectDic;
        }

        /// <summary>
        /// Moves labels too wide for their block outside the bar, alternately above and below; a
        /// label above makes room by pushing earlier labels, all blocks and the bar down by its
        /// height.
        /// </summary>
        private void AdjustSingleAnalysisBarChartStringRectangles(ref XRect rectBarChart, ref Dictionary<string, XRect> barChartStringRectDic, ref Dictionary<string, XRect> barChartBlockRectDic)
        {
            int cnt = 0;
            // firstCnt is the baseline for the next label above the bar, starting 2 above its top;
            // secondCnt tracks the bar's bottom for labels below it.
            double firstCnt = rectBarChart.Y - 2.0f;
            double secondCnt = rectBarChart.Bottom;

            foreach (string barChartBlockRect in barChartStringRectDic.Keys.ToList())
            {
                XRect stringRect = barChartStringRectDic[barChartBlockRect];

                // 文字列がブロックに収まらない場合はグラフの上下に交互に配置する
                if (stringRect.Width >= barChartBlockRectDic[barChartBlockRect].Width)
                {
                    // Outside labels end 10 left of their block's center, where the leader line is
                    // drawn to.
                    stringRect.X = barChartBlockRectDic[barChartBlockRect].X;
                    stringRect.X = stringRect.X + (barChartBlockRectDic[barChartBlockRect].Width / 2.0f - stringRect.Width) - 10.0f;
                    
                    // Even-numbered outside labels go above the bar, odd-numbered ones below.
                    if (cnt % 2 == 0)
                    {
                        // Both limits move down by the label height, the same amount the bar is
                        // about to move.
                        firstCnt += stringRect.Height;
                        secondCnt += stringRect.Height;

                        // 先行する文字列を文字列の高さ分下げる
                        for (int i = 0; i < barChartStringRectDic.Count; i++)
                        {
                            // Only labels before the current one are moved down; the loop stops at
                            // the current key.
                            string key = barChartStringRectDic.Keys.ToList()[i];
                            if (barChartBlockRect == key)
                            {
                                break;
                            }
                            XRect stringRectTBD = barChartStringRectDic[key];
                            stringRectTBD.Y += stringRect.Height;
                            barChartStringRectDic[key] = stringRectTBD;
                        }

                        // すべてのブロックを文字列の高さ分下げる
                        for (int i = 0; i < barChartBlockRectDic.Count; i++)
                        {
                            // Every block moves down, and the bar follows its first block.
                            string key = barChartBlockRectDic.Keys.ToList()[i];
                            XRect blockRect = barChartBlockRectDic[key];
                            blockRect.Y += stringRect.Height;
                            barChartBlockRectDic[key] = blockRect;
                        }

                        // グラフ全体の位置もブロックに合わせる
                        rectBarChart.Y = barChartBlockRectDic.First().Value.Y;

                        // 文字列をグラフの上に配置する
                        stringRect.Y = firstCnt;
                        // The label sits just above the bar, and firstCnt moves back up so the
                        // next label above stacks over this one after everything shifts again.
                        firstCnt -= stringRect.Height;
                    }
                    else
                    {
                        // 文字列をグラフの下に配置する
                        stringRect.Y += secondCnt - stringRect.Height;
                        // The next label below the bar goes one label height lower.
                        secondCnt += stringRect.Height;
                    }
                    cnt++;
                }
                else
                {
                    // ブロック内で縦位置を調整する
                    stringRect.Y += stringRect.Height / 2;
                }

                // XRect is a struct, so the changed copy has to be written back into the
                // dictionary.
                barChartStringRectDic[barChartBlockRect] = stringRect;
            }
        }

        /// <summary>
        /// Translates every block, the bar and every label by the same x and y; calling it with
        /// negated values undoes an earlier shift.
        /// </summary>
        private void AdjustSingleAnalysisBarChartRectangles(ref XRect rectBarChart, ref Dictionary<string, XRect>  barChartBlockRectDic, ref Dictionary<string, XRect> barChartStringRectDic, double top, double xOffset)
        {
            // すべてのブロックを移動
            for (int i = 0; i < barChartBlockRectDic.Count; i++)
            {
                string key = barChartBlockRectDic.Keys.ToList()[i];
                XRect temp = barChartBlockRectDic[key];
                temp.X += xOffset;
                temp.Y += top;
                barChartBlockRectDic[key] = temp;
            }

            // グラフ全体の領域を移動
            rectBarChart.X += xOffset;
            rectBarChart.Y += top;
            
            // 文字列を移動
            for (int i = 0; i < barChartStringRectDic.Count; i++)
            {
                string key = barChartStringRectDic.Keys.ToList()[i];
                XRect temp = barChartStringRectDic[key];
                temp.X += xOffset;
                temp.Y += top;
                barChartStringRectDic[key] = temp;
            }
        }

        private void DrawSingleLanguageAnalysisBarChart(XRect rectBarChart, Dictionary<string, double> barChartSource,
            Dictionary<string, XRect> barChartBlockRectDic, Dictionary<string, XRect> barChartStringRectDic)
        {
            // ブロックの色のリストを作る

            List<XColor> colors = new List<XColor>();
            // Builds the block color palette from dark gray scaled down toward black in 0.1 steps.
            for (float i = 1f; i >= 0.0f; i -= 0.1f)
            {
                colors.Add(XColor.FromArgb(
                    (int)(Color.DarkGray.R * i),
                    (int)(Color.DarkGray.G * i),
                    (int)(Color.DarkGray.B * i)
                ));
            }

            // Blocks get palette colors in dictionary order.
            foreach (KeyValuePair<string, XRect> blockRect in barChartBlockRectDic)
            {
                // 色の数を超えた場合は先頭の色に戻る
                int colorIndex = barChartBlockRectDic.Keys.ToList().IndexOf(blockRect.Key);
                // Goes back to the start of the shade list each time its length is passed.
                if (colorIndex >= colors.Count)
                {
                    // Indexes past the palette's end wrap around modulo its length.
                    colorIndex %= colors.Count;
                }

                XSolidBrush brush = new XSolidBrush(colors[colorIndex]);
                m_graphics.DrawRectangle(brush, blockRect.Value.X, blockRect.Value.Y, blockRect.Value.Width, blockRect.Value.Height);
            }

            // 項目名と値の文字列を出力
            XFont font = new XFont(FONT_NAME, 9);
            foreach (KeyValuePair<string, XRect> stringRect in barChartStringRectDic)
            {
                XRect rect = new XRect(stringRect.Value.X, stringRect.Value.Y, stringRect.Value.Width, stringRect.Value.Height);
                // Labels are drawn with their rectangle's Y as baseline.
                m_graphics.DrawString(PublishingUtils.GetSingleAnalysisBarChartString(stringRect.Key, barChartSource[stringRect.Key]),  font, XBrushes.Black, rect.X, rect.Y);

                // グラフの外側の文字列はブロックまで線を引く
                XPoint p1 = stringRect.Value.TopRight;
                // The leader line starts 2 right of the label's top-right corner and 3 above it.
                p1.X += 2; // 文字列とのすき間

                p1.Y -= 3;  // 線の開始位置の調整値
                XRect blockRect = barChartBlockRectDic[stringRect.Key];
                XPoint p2 = new XPoint(0,0);
                // A label above the bar gets a line to the middle of its block's top edge, a label
                // below gets one to the middle of its bottom edge.
                if (p1.Y <= rectBarChart.Top)
                {
                    // 文字列がグラフの上にある場合は、ブロック上辺の中央に線を引く
                    p2 = blockRect.TopRight;
                }
                else if (p1.Y > rectBarChart.Bottom)
                {
                    // 文字列がグラフの下にある場合は、ブロック下辺の中央に線を引く
                    p2 = blockRect.BottomRight;
                }
                else
                {
                    // Labels inside their block need no leader line.
                    continue;
                }
                // Moves the end point from the block's right corner to the middle of its edge.
                p2.X -= blockRect.Width / 2;

                m_graphics.DrawLine(XPens.Black, p1, p2);
            }
        }

        /// <summary>
        /// One 125-wide row per entry at x = 440, stacked downward from top, each as tall as its
        /// key's text.
        /// </summary>
        private Dictionary<string, Tuple<XRect, string>> GetTableRectDictionary(double top, Dictionary<string, string> tableSource)
        {
            Dictionary<string, Tuple<XRect, string>> tableRectDic = new Dictionary<string, Tuple<XRect, string>>();
            XFont font = new XFont(FONT_NAME, 9);
            foreach (KeyValuePair<string, string> tableData in tableSource)
            {
                // Rows start at x = 440 and end at 565.
                XRect tableDataRect = new XRect(440, top, 125, 0);
                tableDataRect.Height = m_graphics.MeasureString(tableData.Key, font).Height;
                tableRectDic.Add(tableData.Key, new Tuple<XRect, string>(tableDataRect, tableData.Value));
                top += tableDataRect.Height;
            }
            return tableRectDic;
        }

        /// <summary>
        /// Each row gets a frame; ordinary rows get a divider at +50 with the key right-aligned to
        /// +48, while the "Total" row shows only its value.
        /// </summary>
        private void DrawBarChartTable(Dictionary<string, Tuple<XRect, string>> tableDataDic)
        {
            XFont font = new XFont(FONT_NAME, 9);
            foreach (KeyValuePair<string, Tuple<XRect, string>> tableData in tableDataDic)
            {
                XRect rect = tableData.Value.Item1;
                m_graphics.DrawRectangle(XPens.Black, rect);
                XSize textSize = m_graphics.MeasureString(tableData.Key, font);

                // The "Total" row omits the key and the divider.
                if (tableData.Key != "Total")
                {
                    m_graphics.DrawLine(XPens.Black, rect.X + 50, rect.Top, rect.X + 50, rect.Bottom);
                    m_graphics.DrawString(tableData.Key, font, XBrushes.Black, rect.X + 48 - textSize.Width, rect.Y + textSize.Height - 3);
                }

                // The value column is 37 wide, starting 50 into the row.
                rect.X += 50;
                const double columWidth = 37;
                rect.Width = columWidth;
                textSize = m_graphics.MeasureString(tableData.Value.Item2, font);
                const double subtractor = 3;
                // Centers the value on the column's right edge, x + 87.
                m_graphics.DrawString(tableData.Value.Item2, font, XBrushes.Red, rect.Right - textSize.Width /2 , rect.Y + textSize.Height  - subtractor);
            }
        }
        #endregion

        #region Level and Timing and Spectral
        /// <summary>
        /// Draws the level, timing and spectral tables in order, each starting below the previous
        /// one or on a new page.
        /// </summary>
        private void DrawSingleLanguageStatsTables(SingleLanguageReportStatistics stats, double top, double maxPageHeight)
        {
            top = DrawSingleLanguageStatsLevelTable(stats, top, maxPageHeight);
            top = DrawSingleLanguageStatsTimingTable(stats, top, maxPageHeight);
            DrawSingleLanguageStatsSpectralTable(stats, top, maxPageHeight);
        }

        /// <summary>
        /// Builds the level table as a red header row and one row per enabled check, each row
        /// stacked below the previous one, and returns 10 below the table.
        /// </summary>
        private double DrawSingleLanguageStatsLevelTable(SingleLanguageReportStatistics stats, double top, double maxPageHeight)
        {
            LevelSettings levelSetting = Globals.Project.SingleLanguageAnalysisSettings.Level;
            // With no level checks enabled nothing is drawn and top is returned unchanged.
            if (!levelSetting.CheckLKFS && !levelSetting.CheckLRA && !levelSetting.CheckPeak)
            {
                return top;
            }

            // テーブルヘッダー情報
            List<Tuple<XRect, string, Tuple<string, string, string>>> tableRowDataList = new List<Tuple<XRect, string, Tuple<string, string, string>>>();
            XFont font = new XFont(FONT_NAME,FONT_SIZE_SLA_STATS_TABLE_HEADER);
            XRect tableRowRect = new XRect(CONTENT_LEFT_OFFSET, 0, 400, 0);
            tableRowRect.Height = m_graphics.MeasureString("Level", font).Height;
            // The first entry is the header row, which DrawSingleLanguageStatsTable tells apart by
            // comparing each entry with the list's first element.
            tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Level", new Tuple<string, string, string>("Minimum","Maximum", "Average") ));

            // 各行のデータを作る
            font = new XFont(FONT_NAME, 9);
            if (levelSetting.CheckLKFS)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Loudness", font).Height;
                // Minimum, maximum and average texts come from PublishingUtils.
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Loudness", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Loudness) ));
            }
            if (levelSetting.CheckLRA)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Range", font).Height;
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>( tableRowRect, "Range", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.LoudnessRange) ));
            }
            if (levelSetting.CheckPeak)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Peak", font).Height;
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>( tableRowRect, "Peak", PublishingUtils.GetSingleAnalysisLevelTableStringTuple(stats.Peak) ));
            }
            
            // ページに収まらない場合は改ページ
            if (top + tableRowDataList.Last().Item1.Bottom >= maxPageHeight)
            {
                // If the table's bottom would reach 750, it moves to a new page at y = 126.
                AddPage();
                DrawPageHeader();
                top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
            }

            DrawSingleLanguageStatsTable(tableRowDataList, top);

            // The next table starts 10 below this one.
            return top + tableRowDataList.Last().Item1.Bottom + 10;
        }

        /// <summary>
        /// Same layout as the level table, using the duration and silence statistics.
        /// </summary>
        private double DrawSingleLanguageStatsTimingTable(SingleLanguageReportStatistics stats, double top, double maxPageHeight)
        {
            TimingSettings timingSetting = Globals.Project.SingleLanguageAnalysisSettings.Timing;
            if (!timingSetting.CheckDuration && !timingSetting.CheckPaddingIn && !timingSetting.CheckPaddingOut)
            {
                return top;
            }

            // テーブルヘッダー情報
            List<Tuple<XRect, string, Tuple<string, string, string>>> tableRowDataList = new List<Tuple<XRect, string, Tuple<string, string, string>>>();
            XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_STATS_TABLE_HEADER);
            XRect tableRowRect = new XRect(CONTENT_LEFT_OFFSET, 0, 400, 0);
            tableRowRect.Height = m_graphics.MeasureString("Timing", font).Height;
            tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Timing", new Tuple<string, string, string>("Minimum", "Maximum", "Average") ));

            // 各行のデータを作る
            font = new XFont(FONT_NAME, 9);
            if (timingSetting.CheckDuration)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Duration", font).Height;
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Duration", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.Duration)));
            }
            if (timingSetting.CheckPaddingIn)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Silence in", font).Height;
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Silence in", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceIn) ));
            }
            if (timingSetting.CheckPaddingOut)
            {
                tableRowRect.Y += tableRowRect.Height;
                tableRowRect.Height = m_graphics.MeasureString("Silence out", font).Height;
                tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>( tableRowRect, "Silence out", PublishingUtils.GetSingleAnalysisTimingTableStringTuple(stats.SilenceOut) ));
            }

            // ページに収まらない場合は改ページ
            if (top + tableRowDataList.Last().Item1.Bottom >= maxPageHeight)
            {
                AddPage();
                DrawPageHeader();
                top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
            }

            DrawSingleLanguageStatsTable(tableRowDataList, top);

            return top + tableRowDataList.Last().Item1.Bottom + 10;
        }

        /// <summary>
        /// Draws a header row and a single pitch row when the centroid check is on.
        /// </summary>
        private void DrawSingleLanguageStatsSpectralTable(SingleLanguageReportStatistics stats, double top, double maxPageHeight)
        {
            if (!Globals.Project.SingleLanguageAnalysisSettings.Spectral.CheckCentroid)
            {
                return; 
            }

            // テーブルヘッダー情報
            List<Tuple<XRect, string, Tuple<string, string, string>>> tableRowDataList = new List<Tuple<XRect, string, Tuple<string, string, string>>>();
            XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_STATS_TABLE_HEADER);
            XRect tableRowRect = new XRect(CONTENT_LEFT_OFFSET, 0, 400, 0);
            tableRowRect.Height = m_graphics.MeasureString("Spectral", font).Height;
            tableRowDataList.Add( new Tuple<XRect, string, Tuple<string, string, string>> (tableRowRect, "Spectral", new Tuple<string, string, string>("Minimum", "Maximum", "Average") ));

            // 行のデータを作る
            font = new XFont(FONT_NAME, 9);
            tableRowRect.Y += tableRowRect.Height;
            tableRowRect.Height = m_graphics.MeasureString("Pitch", font).Height;
            tableRowDataList.Add(new Tuple<XRect, string, Tuple<string, string, string>>(tableRowRect, "Pitch", PublishingUtils.GetSingleAnalysisSpectralTableStringTuple(stats.Pitch)));

            // ページに収まらない場合は改ページ
            if (top + tableRowDataList.Last().Item1.Bottom >= maxPageHeight)
            {
                AddPage();
                DrawPageHeader();
                top = PAGE_HEADER_HEIGHT + PAGE_HEADER_BOTTOM_MARGIN;
            }

            DrawSingleLanguageStatsTable(tableRowDataList, top);
        }

        /// <summary>
        /// Rows hold positions relative to 0 and are shifted by top here; the header row gets a red
        /// title and centered captions, each data row a frame, a right-aligned name and three
        /// centered values.
        /// </summary>
        private void DrawSingleLanguageStatsTable(List<Tuple<XRect, string, Tuple<string, string, string>>> tableRowDataList, double top)
        {
            const int TABLE_COLUMN_WIDTH = 115;

            foreach (Tuple<XRect, string, Tuple<string, string, string>> tableRowData in tableRowDataList)
            {
                // XRect is a struct, so shifting this copy leaves the list unchanged.
                XRect rowRect = tableRowData.Item1;
                rowRect.Y += top;

                var columndata = tableRowData.Item3;

                // The list's first entry is the header row; every other entry is a data row.
                if (!tableRowDataList.First().Equals(tableRowData))
                {
                    #region テーブルの本文を印刷
                    
                    // 行フレーム出力
                    m_graphics.DrawRectangle(XPens.Black, rowRect);

                    // カラム 0 - 最小値
                    rowRect.X += rowRect.Width - TABLE_COLUMN_WIDTH * 3;
                    // The three 115-wide columns fill the row's right side: a 400-wide row at x =
                    // 30 puts them at 85, 200 and 315.
                    rowRect.Width = TABLE_COLUMN_WIDTH;
                    m_graphics.DrawLine(XPens.Black, rowRect.TopLeft, rowRect.BottomLeft);
                    XFont headerFont = new XFont(FONT_NAME, 9);
                    // The name ends exactly at the first column's left edge.
                    double willDrawX = rowRect.X - m_graphics.MeasureString(tableRowData.Item2, headerFont).Width;
                    double willDrawY = rowRect.Bottom - 3;
                    // Integer division gives 57, so data values are centered 57 into each column,
                    // while the header uses 57.5.
                    XPoint temp = new XPoint(TABLE_COLUMN_WIDTH/2 ,0);
                    m_graphics.DrawString(tableRowData.Item2, headerFont, XBrushes.Black, willDrawX , willDrawY);
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item1, headerFont, rowRect.X + temp.X, willDrawY );

                    // カラム 1 - 最大値
                    rowRect.X += TABLE_COLUMN_WIDTH;
                    m_graphics.DrawLine(XPens.Black, rowRect.TopLeft, rowRect.BottomLeft);
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item2, headerFont, rowRect.X + temp.X , willDrawY );

                    // カラム 2 - 平均値
                    rowRect.X += TABLE_COLUMN_WIDTH;
                    m_graphics.DrawLine(XPens.Black, rowRect.TopLeft, rowRect.BottomLeft);
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item3, headerFont, rowRect.X + temp.X, willDrawY);
                    #endregion

                }
                else
                {
                    #region 表ヘッダーを描く

                    XFont font = new XFont(FONT_NAME, FONT_SIZE_SLA_STATS_TABLE_HEADER);
                    double offsetY = rowRect.Bottom - 3;
                    // Header title is left-aligned at the row's start, in red.
                    m_graphics.DrawString(tableRowData.Item2, font, XBrushes.Red, rowRect.X, offsetY);

                    rowRect.X += rowRect.Width - TABLE_COLUMN_WIDTH * 3;
                    rowRect.Width = TABLE_COLUMN_WIDTH;
                    // Captions are centered on each column's middle.
                    double offsetX = rowRect.Width / 2;

                    // カラム 0 - 最小値
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item1, font, rowRect.X + offsetX , offsetY );
                    rowRect.X += TABLE_COLUMN_WIDTH;

                    // カラム 1 - 最大値
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item2, font, rowRect.X + offsetX, offsetY );
                    rowRect.X += TABLE_COLUMN_WIDTH;

                    // カラム 2 - 平均値
                    DrawSingleLanguageAnalysisStatsTableText(columndata.Item3, font, rowRect.X + offsetX, offsetY );
                    #endregion

                }
            }
        }


        /// <summary>
        /// Centers text horizontally on x, with y as baseline.
        /// </summary>
        private void DrawSingleLanguageAnalysisStatsTableText(string text, XFont font, double x, double y )
        {
            double offsetX = m_graphics.MeasureString(text, font).Width / 2;

            m_graphics.DrawString(text, font, XBrushes.Black, x - offsetX, y);
        }
        #endregion
        #endregion

        /// <summary>
        /// 言語ごとの詳細データリストをまとめて保持する
        /// </summary>
        private class DetailTempDicItem
        {
            /// <summary>
            /// Holds the six per-language lists built in DrawDetailPages; a reference-language
            /// entry has only the files list set and the other five are null.
            /// </summary>
            private List<DetailFilesData> m_filesDataList;
            private List<DetailFormatData> m_formatDataList;
            private List<DetailLevelData> m_levelDataList;
            private List<DetailTimingData> m_timingDataList;
            private List<DetailSpectralData> m_spectralDataList;
            private List<DetailNoErrorData> m_noErrorDataList;

            public List<DetailFilesData> FilesDataList
            {
                get { return m_filesDataList; }
            }

            public List<DetailFormatData> FormatDataList
            {
                get { return m_formatDataList; }
            }

            public List<DetailLevelData> LevelDataList
            {
                get { return m_levelDataList; }
            }

            public List<DetailTimingData> TimingDataList
            {
                get { return m_timingDataList; }
            }

            public List<DetailSpectralData> SpectralDataList
            {
                get { return m_spectralDataList; }
            }

            public List<DetailNoErrorData> NoErrorDataList
            {
                get { return m_noErrorDataList; }
            }

            /// <summary>
            /// Stores the lists as given; properties give read-only access to them.
            /// </summary>
            public DetailTempDicItem(List<DetailFilesData> fileDataList, List<DetailFormatData> formatDataList, List<DetailLevelData> levelDataList,
                List<DetailTimingData> timingDataList, List<DetailSpectralData> spectralDataList, List<DetailNoErrorData> noErroDataList)
            {
                m_filesDataList = fileDataList;
                m_formatDataList = formatDataList;
                m_levelDataList = levelDataList;
                m_timingDataList = timingDataList;
                m_spectralDataList = spectralDataList;
                m_noErrorDataList = noErroDataList;
            }
        }
    }
}
