/*
 * Builds a modal settings dialog for an importer plug-in and returns the project it loads. The
 * constructor reads the importer's public properties through reflection and turns each one that
 * carries a parameter attribute into an edit part. It groups these parts into titled section
 * panels and stacks them under a name header, a path box, a language list and a reference-language
 * combo box. It works out the form's width from the section panels and header text, and its height
 * as each block is added. Picking a file loads a PluginProject and fills the language controls. OK
 * writes the control values back to the importer and asks it to validate them.
 */
using Alto.Controls;
using Alto.Data;
using Alto.Utils;
using AltoPlugIns;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Alto
{
	/// <summary>
	/// プラグイン用プロジェクト設定画面
	/// </summary>
	public class PluginProjectSettingForm : AltoFormBase, INewProjectSettingsForm
	{
		#region Fields

		/// <summary>使用するフォント名</summary>
		private const string FONT_NAME = "Calibri";
		/// <summary>コントロールに使用するフォント サイズ</summary>
		private const int FONT_SIZE_CONTROL = 9;
		/// <summary>セクション名に使用するフォント サイズ</summary>
		private const int FONT_SIZE_SECTION_HEADER_LABEL = 12;
		/// <summary>インポートプラグイン名に使用するフォント サイズ</summary>
		private const int FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_NAME = 25;
		/// <summary>インポートプラグインのバージョンに使用するフォント サイズ</summary>
		private const int FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_VERSION = 12;
		/// <summary>フォーム幅の既定値</summary>
		private const int WIDTH_FORM_DEFAULT = 400;
		/// <summary>数値インプットボックスの幅</summary>
		private const int WIDTH_NUMERIC_UP_DOWN = 80;
		/// <summary>テキストボックスの幅</summary>
		private const int WIDTH_TEXT_BOX = 200;
		/// <summary>コンボボックスの幅</summary>
		private const int WIDTH_COMBO_BOX = 150;
		/// <summary>利用可能な言語用パネルの幅</summary>
		private const int WIDTH_AVAILABLE_LANGUAGES_PANEL = 240;
		/// <summary>セクション名を表示するコントロールの高さ</summary>
		private const int HEIGHT_HEADER_LABEL = 20;
		/// <summary>インポートプラグインの名前を表示するコントロールの高さ</summary>
		private const int HEIGHT_IMPORTER_NAME_HEADER_LABEL = 50;
		/// <summary>利用可能な言語用パネルの高さ</summary>
		private const int HEIGHT_AVAILABLE_LANGUAGES_PANEL = 150;
		/// <summary>コントロール間の余白</summary>
		private const int MARGIN_CONTROL = 6;
		/// <summary>インポートプラグインの名前を表示するコントロールの下余白</summary>
		private const int MARGIN_IMPORTER_NAME_LABEL_BOTTOM = 30;
		/// <summary>パス用テキストボックスの下余白</summary>
		private const int MARGIN_PATH_TEXT_BOX_BOTTOM = 15;
		/// <summary>セクション間の余白</summary>
		private const int MARGIN_SECTION = 20;
		/// <summary>インポートプラグインの名前以外の背景色</summary>
		private readonly System.Drawing.Color HEADER_LABEL_BACK_COLOR = Color.FromArgb(77, 91, 108);

		/// <summary>インポートプラグインの名前</summary>
		private string m_importerPlugInName = string.Empty;
		/// <summary>インポートプラグインのバージョン</summary>
		private string m_importerPlugInVersion = string.Empty;

		/// <summary>セクション パネルに含まれるコントロール一覧辞書</summary>
		private Dictionary<string, List<AltoDoubleBufferedPanel>> m_sectionDictionary = new Dictionary<string, List<AltoDoubleBufferedPanel>>();

		/// <summary>パス用テキストボックス</summary>
		private AltoTextBox m_textPath;
		/// <summary>利用可能な言語用外側パネル</summary>
		private AltoPanel m_pnlOuterAvailableLanguages;
		/// <summary>利用可能な言語用内側パネル</summary>
		private AltoDoubleBufferedPanel m_pnlInnerAvailableLanguages;
		/// <summary>リファレンス言語用コンボボックス</summary>
		private AltoComboBox m_cmbReferenceLanguage;
		/// <summary>OK用ボタン</summary>
		private AltoButton m_btnOk;

		/// <summary>インポートプラグインから読み取った設定値コントロール一覧</summary>
		private List<Control> m_fromToolPlugInControlList = new List<Control>();
		
		/// <summary>プロジェクトパスを取得</summary>
		public string SpecificPath { get { return this.m_textPath.Text; } }
		/// <summary>読み込んだプロジェクト</summary>
		private Alto.Data.PluginProject m_sourcePorject;
		/// <summary>インポートプラグイン</summary>
		private IImporterPlugIn m_importer;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="importer">インポートプラグイン</param>
		public PluginProjectSettingForm(IImporterPlugIn importer)
		{
			// The designer setup runs first so the padding, back color and scaling it sets are in
			// place before any position below is computed from them.
			InitializeComponent();

			this.m_importer = importer;

			// The name and version strings are stored before any layout call because SetWidth
			// measures them and CreateImporterNameHeaderImage draws them.
			this.m_importerPlugInName = this.m_importer.Name;
			// The version is prefixed with "ver. ", so the measured and drawn text includes that
			// prefix.
			this.m_importerPlugInVersion = "ver. " + this.m_importer.Version.ToString();

			// インポートプラグインの設定値設定用プロパティからコントロールを追加していく
			AddControlsFromToolPlugIn(importer);

			// セクション パネルを取得して、設置する
			List<AltoDoubleBufferedPanel> sectionPanels = GetSectionPanels();
			// フォームの幅を決める
			int wholeWidth = SetWidth(sectionPanels);
			// フォーム大きさに干渉する分を取る
			int nextTop = this.Padding.Top;
			// height starts at the top padding and each Add step below adds its block's height and
			// margin, so the final sum is the full form height.
			int height = this.Padding.Top;

			// SetWidth has already set this.Width by now, and AddPathTextBox and
			// AddOkAndCancelButton right-align their buttons against it, so this order must hold.
			AddImporterNameHeader(wholeWidth, ref nextTop, ref height);
			AddPathTextBox(wholeWidth, ref nextTop, ref height);
			AddAvailableLanguagesPanel(ref nextTop, ref height);
			AddReferenceLanguageComboBox(ref nextTop, ref height);
			// Sections go below the reference-language row, in the order the dictionary gives
			// them.
			AddSectionPanelesToForm(sectionPanels, ref nextTop, ref height);
			// nextTop is passed by value here because nothing is placed after the buttons; only
			// height still needs to grow.
			AddOkAndCancelButton(nextTop, ref height);

			// 高さを決めて、画面を更新する
			this.Height = height;
			// The form height is the sum of the block heights worked out above.
			this.Refresh();
		}

		#endregion Constructors

		#region Control Events

		/// <summary>
		/// フォームの読み込み
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The icon image is set after the base load has run.
			base.OnLoad(e);

			IconImage = Properties.Resources.PluginSelected;
		}

		#endregion Control Events

		#region Public Methods

		/// <summary>
		/// 読み込んだプロジェクトを取得する
		/// </summary>
		/// <returns>読み込んだプロジェクトを返す</returns>
		public Alto.Data.SourceProject GetSourceProject()
		{
			// The field holds a PluginProject, which is returned as its SourceProject base type;
			// it stays null until a valid file has been chosen with the path button.
			return this.m_sourcePorject;
		}
		/// <summary>
		/// ドラッグ＆ドロップからプロジェクトパスを設定する
		/// </summary>
		public void SetProjectPathFromDragDrop()
		{
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// インポートプラグインのプロパティからコントロールへの変換
		/// </summary>
		/// <param name="importer">インポートプラグイン</param>
		private void AddControlsFromToolPlugIn(IImporterPlugIn importer)
		{
			// プロパティを取得しループを回す
			foreach (PropertyInfo pi in importer.GetType().GetProperties())
			{
				// 設定値設定用プロパティでリフレクションを行う
				object[] parameterAttrs = pi.GetCustomAttributes(typeof(PlugInParameterAttribute), true);
				// Properties without exactly one parameter attribute are skipped, so plain
				// importer properties get no control.
				if (parameterAttrs.Length != 1)
					continue;
				if (!(parameterAttrs[0] is PlugInParameterAttribute))
					continue;

				// セクションがないならセクションを作成する
				PlugInParameterAttribute pia = parameterAttrs[0] as PlugInParameterAttribute;
				// The group's list must exist before the edit part is added to it through the
				// dictionary indexer below.
				CheckNewSection(pia.m_group);

				// 編集状態
				AltoDoubleBufferedPanel editPart = null;
				// The attribute subclass decides the control type; each helper receives the
				// property and importer, which it can use to read the current value.
				if (pia is PlugInStringParameter)
				{
					// テキストボックス (パスも含む)
					editPart = PlugInFormUtils.GetTextBoxPart(pia as PlugInStringParameter, pi, this.m_importer, false, this.BackColor);
				}
				else if (pia is PlugInNumberParameter)
				{
					// 数値インプットボックス
					editPart = PlugInFormUtils.GetNumberPart(pia as PlugInNumberParameter, pi, this.m_importer, false);
				}
				else if (pia is PlugInEnumParameter)
				{
					// 選択肢用コンボボックス
					editPart = PlugInFormUtils.GetEnumPart(pia as PlugInEnumParameter, pi, this.m_importer, false);
				}
				else if (pia is PlugInBooleanParameter)
				{
					// チェックボックス
					editPart = PlugInFormUtils.GetBooleanPart(pia as PlugInBooleanParameter, pi, this.m_importer, false);
				}

				// ディクショナリに格納する
				m_sectionDictionary[pia.m_group].Add(editPart);
				// PlugIn用コントロールを格納する
				this.m_fromToolPlugInControlList.Add(PlugInFormUtils.GetMainControl(pia, editPart));
			}
		}
		/// <summary>
		/// セクションがなければ新規に追加する
		/// </summary>
		/// <param name="group">セクション名</param>
		private void CheckNewSection(string group)
		{
			// 辞書になければ追加する
			if (!m_sectionDictionary.ContainsKey(group))
				m_sectionDictionary.Add(group, new List<AltoDoubleBufferedPanel>());
		}
		/// <summary>
		/// 指定したテキストのラベルを取得する
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <returns>取得したラベルを返す</returns>
		private AltoLabel GetAltoLabel(string text)
		{
			// Labels start at (0, 0) and take their preferred width; callers then move them and
			// may stretch their height to match the control beside them.
			AltoLabel label = new AltoLabel();
			label.Font = new Font(FONT_NAME, FONT_SIZE_CONTROL);
			label.ForeColor = Color.White;
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Location = new Point(0, 0);
			label.Width = label.PreferredWidth;

			return label;
		}
		/// <summary>
		/// プラグインが設定できるセクション設定値を格納するパネル一覧を取得する
		/// </summary>
		/// <returns>セクション パネルの一覧を返す</returns>
		private List<AltoDoubleBufferedPanel> GetSectionPanels()
		{
			// セクションパネルの一覧用
			List<AltoDoubleBufferedPanel> sectionPanels = new List<AltoDoubleBufferedPanel>();

			// セクション名ラベル関連
			List<AltoPictureBox> headerLabelPictures = new List<AltoPictureBox>();
			// One header font is shared by every section header; its widest group name sets a
			// common width for all header backgrounds.
			Font headerFont = new Font(FONT_NAME, FONT_SIZE_SECTION_HEADER_LABEL);
			// With no groups this returns int.MinValue, but the value is only used inside the
			// block that runs when at least one section exists.
			int labelWidth = GetMaximumMeasureStringWidth(headerFont);

			// ディクショナリを回す
			foreach (KeyValuePair<string, List<AltoDoubleBufferedPanel>> pair in m_sectionDictionary)
			{
				// セクション名ラベルとセクション用パネルを作成する
				AltoDoubleBufferedPanel pnl = new AltoDoubleBufferedPanel();
				// AutoSize with GrowAndShrink lets the panel take its size from its children while
				// they are placed; it is turned off again once layout is done.
				pnl.AutoSize = true;
				pnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;

				AltoPictureBox picLabel = new AltoPictureBox();
				// The header picture starts at the panel's current width; its Left and Right
				// anchors make it stretch when the panel is given its final width later.
				picLabel.Width = pnl.Width;
				picLabel.Height = HEIGHT_HEADER_LABEL;
				picLabel.Location = new Point(0, 0);
				picLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// The group name is kept in the Tag so the header image can be drawn after the
				// final widths are known.
				picLabel.Tag = pair.Key;

				pnl.Controls.Add(picLabel);
				headerLabelPictures.Add(picLabel);

				// ディクショナリのバリューを取得する (Hashset)
				List<ushort> uniqueLine = pair.Value.Select(p => (ushort)p.Tag).Distinct().ToList();
				// The widest name label among the first part of each row becomes the common label
				// width, so row labels line up in one column.
				int maxLabelWidth = 0;
				// ディクショナリのバリューの行数を取得する (ushort)
				foreach (ushort line in uniqueLine)
				{
					// ディクショナリのバリューの行 (+ プロパティのタグ名)を1つパネルに作成し、パネルをセクションパネルに置く
					AltoDoubleBufferedPanel lineHavePnl = pair.Value.First(v => (ushort)v.Tag == line);
					// Only the first part of each row is measured, because only first parts are
					// aligned to this width below.
					maxLabelWidth = Math.Max(maxLabelWidth, GetLabelWidth(lineHavePnl));
				}

				// ディクショナリのバリューのアイテムを3列ずつ置いている
				int nextTop = picLabel.Bottom + MARGIN_CONTROL;
				// Rows are laid out in the order their numbers first appear in the list. For
				// example, parts tagged 1, 1, 2 give a row of two parts followed by a row of one.
				foreach (ushort line in uniqueLine)
				{
					// ある行に属しているパネルのリスト
					List<AltoDoubleBufferedPanel> sameLinePnl = pair.Value.Where(v => (ushort)v.Tag == line).ToList();

					// ある行に属しているパネルの上記した行のパネルを、セクションに最左列からnextTopに設定する
					int nextLeft = 0;
					// Parts in a row run left to right with a 6-pixel gap between them.
					for (int i = 0; i < sameLinePnl.Count; i++)
					{
						// The first part of each row starts at the section's left edge.
						sameLinePnl[i].Location = new Point(nextLeft, nextTop);
						// ある行に属しているパネルの一番最初のリストの時は
						if (i == 0)
							AlignmentFirstItemEachLine(sameLinePnl[i], maxLabelWidth);

						pnl.Controls.Add(sameLinePnl[i]);
						nextLeft = sameLinePnl[i].Right + 6;

						// After the last part of a row, the next row starts 6 pixels below that
						// part's bottom edge.
						if (i == sameLinePnl.Count - 1)
							nextTop = sameLinePnl[i].Bottom + 6;
					}
				}

				// 横幅を調節して、セクションをリストに順番に保存する
				pnl.AutoSize = false;
				// Turning AutoSize off keeps the explicit size set below from being recalculated
				// away.
				sectionPanels.Add(pnl);
			}

			#region セクションの横幅を調節して、次へ

			// This block only runs when at least one section exists, which keeps the header images
			// and width matching off an empty list.
			if (sectionPanels.Count != 0)
			{
				// セクション同士横幅をそろえる
				int maxWidth = sectionPanels.Max(pnl => pnl.PreferredSize.Width);
				foreach (AltoDoubleBufferedPanel pnl in sectionPanels)
				{
					pnl.Size = new Size(maxWidth, pnl.PreferredSize.Height);
				}

				// ヘッダラベル画像をセットする
				foreach (AltoPictureBox pb in headerLabelPictures)
				{
					// Images are drawn only now because the anchored header boxes have only just
					// reached their final width.
					pb.Image = CreateHeaderLabelImage(headerFont, labelWidth, pb.Size, pb.Tag.ToString());
				}
			}

			#endregion 横幅を調節して、次へ

			// The header font can be released here because the text is already drawn into the
			// bitmaps.
			headerFont.Dispose();
			return sectionPanels;
		}
		/// <summary>
		/// 設定項目のあるラベルの横幅を取得する
		/// </summary>
		/// <param name="pnl">設定項目を持つパネル</param>
		/// <returns>取得した設定項目のあるラベルの横幅を返す</returns>
		private int GetLabelWidth(AltoDoubleBufferedPanel pnl)
		{
			// Stays 0 when the panel has no label at the origin, so that panel does not widen the
			// shared label width.
			int namelabel_width = 0;
			foreach(Control ctrl in pnl.Controls)
			{
				// 名前のAltoLabelを取得する
				AltoLabel lbl = ctrl as AltoLabel;
				if (lbl == null)
					continue;

				// Locationが(0,0)またはパネルの最初に置いてるAltoLabelが名前のAltoLabelだと思うのだが
				// いつの間にか変わっても使いたいので、Width!=0の条件を無視して(0,0)にしている
				if(lbl.Location == Point.Empty)
				{
					// 名前のAltoLabelの横幅を取得する
					namelabel_width = lbl.Width;
				}
			}

			// If several labels were at the origin, the last one in the Controls order would give
			// the width.
			return namelabel_width;
		}
		/// <summary>
		/// 設定項目名ラベルと横幅を統一する
		/// </summary>
		/// <param name="pnl">設定項目を持つパネル</param>
		/// <param name="lblWidth">幅の基準</param>
		private void AlignmentFirstItemEachLine(AltoDoubleBufferedPanel pnl, int lblWidth)
		{
			// previousRight tracks the right edge of the last control placed, so the controls are
			// laid out one after another in Controls order.
			int previousRight = 0;
			foreach (Control ctrl in pnl.Controls)
			{
				// AltoLabelか
				AltoLabel lbl = ctrl as AltoLabel;

				// AltoLabelならば、Width及びTextAlignを挿げ替え、RightをpreviousRightに代入する
				if (lbl != null && lbl.Location == Point.Empty)
				{
					// The name label is widened to the shared width and right-aligned, so its text
					// sits next to its edit control whatever the text length.
					lbl.Width = lblWidth;
					lbl.TextAlign = ContentAlignment.MiddleRight;
					previousRight = lbl.Right;
				}
				else
				{
					// それ以外ならば、LeftをpreviousRight+6にし、Right(パネルに置いてある全てのコントロールのRightの最大値)をpreviousRightにする
					Control editPart = ctrl as Control;
					if (editPart != null)
					{
						// Bordering buttons such as path buttons get a 6-pixel gap; other controls
						// are placed directly against the previous control's right edge.
						if (editPart is AltoBorderingButton)
							editPart.Left = previousRight + 6;
						else
							editPart.Left = previousRight;

						// Each placed control moves the running edge, so the next control starts
						// after it.
						previousRight = editPart.Right;
					}
				}
			}
		}
		/// <summary>
		/// 文字列が描写される幅を計算する
		/// </summary>
		/// <param name="font">幅を計算する文字列のフォント</param>
		/// <returns>文字列が占める幅を返す</returns>
		private int GetMaximumMeasureStringWidth(Font font)
		{
			// Starting at int.MinValue lets the first measured key always win the Math.Max
			// comparison.
			int max = int.MinValue;
			foreach (string key in m_sectionDictionary.Keys.ToList())
			{
				// Widths come from TextRenderer, the same renderer that later draws the header
				// text, so the measured and drawn sizes use one text engine.
				max = Math.Max(max, TextRenderer.MeasureText(key, font).Width);
			}

			return max;
		}
		/// <summary>
		/// セクション名の画像を作成する
		/// </summary>
		/// <param name="font">表示に使用するフォント</param>
		/// <param name="strWidth">文字の描写で使用する幅</param>
		/// <param name="size">セクション名の画像のサイズ</param>
		/// <param name="text">セクション名</param>
		/// <returns>作成したセクション名の画像を返す</returns>
		private Image CreateHeaderLabelImage(Font font, int strWidth, Size size, string text)
		{
			// The bitmap matches the header box size, so the image fills the box without scaling.
			Bitmap image = new Bitmap(size.Width, size.Height);

			using (Graphics g = Graphics.FromImage(image))
			{
				// 綺麗に描写するために設定しておく
				g.SmoothingMode = SmoothingMode.HighQuality;

				// 一度透過色で塗っておく
				g.Clear(Color.Transparent);

				// 下線と背景を設定
				using (SolidBrush b = new SolidBrush(HEADER_LABEL_BACK_COLOR))
				{
					// 下線
					g.FillRectangle(b, 0, size.Height - 3, size.Width, 3);
					// 背景
					g.FillRectangle(b, 0, 0, strWidth + 10, size.Height);
				}

				// 文字
				TextRenderer.DrawText(g, text, font,
					new Rectangle(0, 0, strWidth, size.Height), Color.White, HEADER_LABEL_BACK_COLOR, TextFormatFlags.VerticalCenter);
			}

			return image;
		}
		/// <summary>
		/// フォームの幅を設定する
		/// </summary>
		/// <param name="sectionPanels">セクション一覧</param>
		/// <returns>一番大きい幅を返す</returns>
		private int SetWidth(List<AltoDoubleBufferedPanel> sectionPanels)
		{
			// セクション一覧がない時は
			int width = 0;

			// セクション一覧があるとき
			if (sectionPanels.Count != 0)
			{
				// セクションパネルの中で一番大きさを持つ幅を取る
				width = sectionPanels.Max(pnl => pnl.PreferredSize.Width);
			}

			// 最小幅400px
			if (width < WIDTH_FORM_DEFAULT)
				width = WIDTH_FORM_DEFAULT;

			// Header width is the name width at size 25, plus the version width at size 12, plus
			// 30 pixels of space between them.
			int headerWidth = 0;
			using (Font fnt = new Font(FONT_NAME, FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_NAME))
			{
				headerWidth = TextRenderer.MeasureText(this.m_importerPlugInName, fnt).Width;
			}
			using (Font fnt = new Font(FONT_NAME, FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_VERSION))
			{
				headerWidth += TextRenderer.MeasureText(this.m_importerPlugInVersion, fnt).Width;
			}
			headerWidth += MARGIN_IMPORTER_NAME_LABEL_BOTTOM;

			// The form is never narrower than 400 pixels or than the header text. For example,
			// sections at 350 pixels and a header at 270 pixels give 400; a header at 450 pixels
			// gives 450.
			if (width < headerWidth)
				width = headerWidth;

			// The returned width is the content width; the form itself adds the left and right
			// padding.
			this.Width = this.Padding.Left + width + this.Padding.Right;

			// The returned content width is then passed to the header and path box so they fit
			// between the paddings.
			return width;
		}
		/// <summary>
		/// インポートプラグイン名を描画するコントロールの追加
		/// </summary>
		/// <param name="width">箇所移動の横幅</param>
		/// <param name="nextTop">次の表示開始位置(箇所)</param>
		/// <param name="height">箇所移動の高さ</param>
		private void AddImporterNameHeader(int width, ref int nextTop, ref int height)
		{
			// The header picture spans the content width at a fixed 50-pixel height.
			AltoPictureBox pb = new AltoPictureBox();
			pb.Width = width;
			pb.Height = HEIGHT_IMPORTER_NAME_HEADER_LABEL;
			pb.Location = new Point(this.Padding.Left, nextTop);
			pb.Image = CreateImporterNameHeaderImage(pb.Size);

			// The 30-pixel gap below the header is added to both the next position and the running
			// height so the two stay in step.
			nextTop = pb.Bottom + MARGIN_IMPORTER_NAME_LABEL_BOTTOM;
			height += pb.Height + MARGIN_IMPORTER_NAME_LABEL_BOTTOM;

			this.Controls.Add(pb);
		}
		/// <summary>
		/// インポートプラグイン名を描写する文字列を作成する
		/// </summary>
		/// <param name="size">画像サイズ</param>
		/// <returns>作成したインポートプラグイン名を表す画像を返す</returns>
		private Image CreateImporterNameHeaderImage(Size size)
		{
			// The image is drawn once at the header's size; later size changes do not redraw it.
			Bitmap image = new Bitmap(size.Width, size.Height);

			using (Graphics g = Graphics.FromImage(image))
			{
				// The background is cleared to the form color so the header looks drawn directly
				// on the form.
				g.SmoothingMode = SmoothingMode.HighQuality;

				// 背景をフォームの背景色で染め上げる
				g.Clear(this.BackColor);

				Color font_color;

				// 下帯の色
				using (HatchBrush b = new HatchBrush(HatchStyle.LightDownwardDiagonal,
					Color.FromArgb(97, 111, 128), this.BackColor))
				{
					// A 4-pixel hatched band is drawn along the bottom edge, and both text
					// rectangles stop above it.
					g.FillRectangle(b, 0, size.Height - 4, size.Width, 4);
				}

				// プラグインの名前とバージョンの白い色
				font_color = Color.FromArgb(177, 191, 207);
				using (Font fnt = new Font(FONT_NAME, FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_NAME))
				{
					// The name is anchored bottom-left and the version bottom-right in the same
					// rectangle, so both sit on the band.
					TextRenderer.DrawText(g, m_importerPlugInName, fnt,
						new Rectangle(0, 0, size.Width, size.Height - 4), font_color, this.BackColor, TextFormatFlags.Bottom);
				}
				using (Font fnt = new Font(FONT_NAME, FONT_SIZE_IMPORTER_NAME_HEADER_LABEL_VERSION))
				{
					// Right alignment puts the version at the far right; the 30 pixels counted in
					// SetWidth keep it from overlapping the name.
					TextRenderer.DrawText(g, m_importerPlugInVersion, fnt,
						new Rectangle(0, 0, size.Width, size.Height - 4), font_color, this.BackColor, TextFormatFlags.Bottom | TextFormatFlags.Right);
				}
			}

			return image;
		}
		/// <summary>
		/// パス用コントロールの追加
		/// </summary>
		/// <param name="width">ラベルとテキストボックス合計の横幅</param>
		/// <param name="nextTop">次の設置場所</param>
		/// <param name="height">箇所移動の高さ</param>
		private void AddPathTextBox(int width, ref int nextTop, ref int height)
		{
			// The label text is shown as is.
			string pathString = "Path";
			int editRightMargin = 6;

			// The label's width comes from its preferred size, and the text box starts right at
			// its right edge.
			AltoLabel lbl = GetAltoLabel(pathString);
			lbl.Location = new Point(this.Padding.Left, nextTop);

			m_textPath = new AltoTextBox();
			this.m_textPath.Font = new Font(FONT_NAME, FONT_SIZE_CONTROL);
			this.m_textPath.ForeColor = Color.White;
			this.m_textPath.BackColor = this.BackColor;
			this.m_textPath.TextAlign = HorizontalAlignment.Left;
			this.m_textPath.Location = new Point(lbl.Right, nextTop);

			// The label takes the text box height so the text centers vertically beside the box.
			lbl.Height = this.m_textPath.Height;

			AltoBorderingButton btnPath = new AltoBorderingButton();
			btnPath.Width = Properties.Resources.PathButtonNormal.Width;
			btnPath.Height = this.m_textPath.Height;
			// The browse button is placed flush with the form's right padding, which depends on
			// this.Width set earlier by SetWidth.
			btnPath.Left = this.Width - this.Padding.Right - btnPath.Width;
			btnPath.Top = nextTop;
			btnPath.ButtonKind = AltoBorderingButton.Kind.Path;
			// The button's Tag carries the text box so btnPath_Click can write the chosen file
			// name into it without reaching the field directly.
			btnPath.Tag = this.m_textPath;
			btnPath.Click += new EventHandler(btnPath_Click);

			// The text box fills what is left of the content width after the label, the button and
			// a 6-pixel gap. For example, 400 − (30 + 24 + 6) leaves 340 pixels.
			this.m_textPath.Width = width - (lbl.Width + btnPath.Width + editRightMargin);

			this.Controls.Add(lbl);
			this.Controls.Add(this.m_textPath);
			this.Controls.Add(btnPath);

			// The path row reserves a 15-pixel gap below it.
			nextTop = lbl.Bottom + MARGIN_PATH_TEXT_BOX_BOTTOM;
			height += lbl.Height + MARGIN_PATH_TEXT_BOX_BOTTOM;
		}
		/// <summary>
		/// 利用可能な言語用外側パネルと内側パネルの作成
		/// </summary>
		/// <param name="nextTop">次の追加箇所</param>
		/// <param name="height">フォームの高さ</param>
		private void AddAvailableLanguagesPanel(ref int nextTop, ref int height)
		{
			#region 外側・内側パネルの作成

			// The caption label auto-sizes and has no gap before the list under it.
			AltoLabel lblAvailableLanguages = GetAltoLabel("Available Languages");
			lblAvailableLanguages.AutoSize = true;
			lblAvailableLanguages.Location = new Point(this.Padding.Left, nextTop);
			this.Controls.Add(lblAvailableLanguages);

			nextTop = lblAvailableLanguages.Bottom;
			height += lblAvailableLanguages.Height;

			m_pnlOuterAvailableLanguages = new AltoPanel();
			m_pnlOuterAvailableLanguages.Location = new Point(this.Padding.Left, nextTop);
			m_pnlOuterAvailableLanguages.Size = new Size(WIDTH_AVAILABLE_LANGUAGES_PANEL, HEIGHT_AVAILABLE_LANGUAGES_PANEL);
			// The scroll mode for the disabled state shows only the vertical bar.
			m_pnlOuterAvailableLanguages.WhenDisabledScrollBarVisibleMode = AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;

			m_pnlInnerAvailableLanguages = new AltoDoubleBufferedPanel();
			// The inner panel starts tiny and empty; RefreshAvaibaleLanguages fills it and lets it
			// grow once a project is loaded.
			m_pnlInnerAvailableLanguages.Size = new Size(10, 10);

			m_pnlOuterAvailableLanguages.AddContent(m_pnlInnerAvailableLanguages);
			// The outer panel stays disabled until a project file has been loaded.
			m_pnlOuterAvailableLanguages.Enabled = false;

			this.Controls.Add(m_pnlOuterAvailableLanguages);

			nextTop = m_pnlOuterAvailableLanguages.Bottom + MARGIN_CONTROL;
			height += m_pnlOuterAvailableLanguages.Height + MARGIN_CONTROL;

			#endregion 外側・内側パネルの作成
		}
		/// <summary>
		/// 内側パネルの言語選択コントロールの追加と設定
		/// </summary>
		private void RefreshAvaibaleLanguages()
		{
			// 内側パネルを削除しておく
			m_pnlOuterAvailableLanguages.RemoveContent(m_pnlInnerAvailableLanguages);
			// The inner panel is detached first and its old check boxes cleared, so loading
			// another file does not keep the previous project's languages.
			m_pnlInnerAvailableLanguages.Controls.Clear();
			#region 要素が内側パネルに収まらない場合、より大きく作成
			// AutoSize lets the inner panel grow to fit all check boxes, so the outer panel can
			// scroll over them.
			m_pnlInnerAvailableLanguages.AutoSize = true;
			m_pnlInnerAvailableLanguages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			#endregion 要素が内側パネルに収まらない場合、より大きく作成

			int count = 0;
			// One check box per project language, in the order the project lists them.
			foreach (string locale in m_sourcePorject.Languages)
			{
				AltoCheckBox chk = new AltoCheckBox();
				chk.CheckAlign = ContentAlignment.MiddleLeft;
				chk.Font = new Font(FONT_NAME, FONT_SIZE_CONTROL);
				chk.ForeColor = Color.Gray;
				// Boxes are stacked 22 pixels apart with a height of 23. For example, the third
				// box (count 2) is placed at y = 3 + 44 = 47.
				chk.Location = new Point(3, 3 + 22 * count);
				chk.Size = new Size(180, 23);
				chk.Text = locale;
				chk.TextAlign = ContentAlignment.MiddleLeft;
				// Every box reports changes to acb_CheckedChanged, which keeps the
				// reference-language list in step with the checked boxes.
				chk.CheckedChanged += new EventHandler(this.acb_CheckedChanged);

				m_pnlInnerAvailableLanguages.Controls.Add(chk);
				count++;
			}

			// 内側パネルをAdd直して有効にしておく
			m_pnlOuterAvailableLanguages.AddContent(m_pnlInnerAvailableLanguages);
			m_pnlOuterAvailableLanguages.Enabled = true;
		}
		/// <summary>
		/// リファレンス言語用コンボボックスの追加
		/// </summary>
		/// <param name="nextTop">次の追加箇所</param>
		/// <param name="height">フォームの高さ</param>
		private void AddReferenceLanguageComboBox(ref int nextTop, ref int height)
		{
			// Despite its name, this value is the gap below the reference-language row.
			int comboBoxRightMargin = 20;
			AltoLabel lblReferenceLanguage = GetAltoLabel("Reference Language");
			lblReferenceLanguage.Location = new Point(this.Padding.Left, nextTop);

			m_cmbReferenceLanguage = new AltoComboBox();
			m_cmbReferenceLanguage.Font = new Font(FONT_NAME, FONT_SIZE_CONTROL);
			m_cmbReferenceLanguage.ForeColor = Color.White;
			m_cmbReferenceLanguage.Location = new Point(lblReferenceLanguage.Right, nextTop);
			// The combo box has a fixed 120-pixel width, independent of the width constants
			// declared above.
			m_cmbReferenceLanguage.Width = 120;
			m_cmbReferenceLanguage.TextAlign = ContentAlignment.MiddleLeft;
			// The combo box starts disabled with no selection; it is enabled once a language is
			// checked.
			m_cmbReferenceLanguage.Enabled = false;

			m_cmbReferenceLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
			m_cmbReferenceLanguage.IndexChanged += new IndexChangeEventHandler(m_cmbReferenceLanguage_IndexChanged);

			lblReferenceLanguage.Height = m_cmbReferenceLanguage.Height;

			this.Controls.Add(lblReferenceLanguage);
			this.Controls.Add(m_cmbReferenceLanguage);

			nextTop = lblReferenceLanguage.Bottom + comboBoxRightMargin;
			height += lblReferenceLanguage.Height + comboBoxRightMargin;
		}
		/// <summary>
		/// リファレンス言語用コンボボックスのリフレッシュ
		/// </summary>
		private void RefreshReferenceLanguageComboBox()
		{
			// The list is emptied and disabled before the languages are checked again, so the
			// checked-box handlers rebuild it from an empty state.
			m_cmbReferenceLanguage.Items.ClearForAltoComboBox(m_cmbReferenceLanguage);
			m_cmbReferenceLanguage.Enabled = false;
			m_cmbReferenceLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
		}
		/// <summary>
		/// 現在の言語設定をすべて有効にする
		/// </summary>
		private void CheckedAllLanguages()
		{
			// Setting Checked on each box raises acb_CheckedChanged when its state changes, which
			// adds that language to the reference combo box.
			foreach (Control ctrl in m_pnlInnerAvailableLanguages.Controls)
			{
				AltoCheckBox acb = ctrl as AltoCheckBox;
				if (acb == null)
					continue;

				acb.Checked = true;
			}
		}
		/// <summary>
		/// セクションの設定パネルをフォームに追加する
		/// </summary>
		/// <param name="sectionPanels">パネルの一覧キャッシュ</param>
		/// <param name="nextTop">次の追加箇所</param>
		/// <param name="height">フォームの高さ</param>
		private void AddSectionPanelesToForm(List<AltoDoubleBufferedPanel> sectionPanels, ref int nextTop, ref int height)
		{
			foreach (AltoDoubleBufferedPanel pnl in sectionPanels)
			{
				// Each section is placed at the left padding, with a 20-pixel gap after it.
				pnl.Location = new Point(this.Padding.Left, nextTop);
				this.Controls.Add(pnl);

				nextTop = pnl.Bottom + MARGIN_SECTION;
				height += pnl.Height + MARGIN_SECTION;
			}
		}
		/// <summary>
		/// OKボタンとキャンセボタンの追加
		/// </summary>
		/// <param name="nextTop">次の追加箇所</param>
		/// <param name="height">フォームの高さ</param>
		private void AddOkAndCancelButton(int nextTop, ref int height)
		{
			// A 10-pixel gap separates the last section from the buttons.
			nextTop += 10;
			height += 10;

			AltoButton savePluginProject = new AltoButton();
			savePluginProject.Kind = AltoButton.ButtonKind.OK;

			AltoButton closePluginProject = new AltoButton();
			closePluginProject.Kind = AltoButton.ButtonKind.Cancel;
			// Cancel closes the dialog with a Cancel result directly, with no handler.
			closePluginProject.DialogResult = DialogResult.Cancel;
			// Cancel sits at the right padding and OK 6 pixels to its left, both based on
			// this.Width.
			closePluginProject.Left = this.Width - this.Padding.Right - closePluginProject.Width;
			closePluginProject.Top = nextTop;

			savePluginProject.Left = closePluginProject.Left - 6 - savePluginProject.Width;
			savePluginProject.Top = nextTop;
			// OK has no DialogResult of its own; btnOk_Click sets it only after validation passes.
			savePluginProject.Click += new EventHandler(this.btnOk_Click);

			this.Controls.Add(savePluginProject);
			this.Controls.Add(closePluginProject);

			// The button height and bottom padding finish the total form height.
			height += closePluginProject.Height + this.Padding.Bottom;

			this.m_btnOk = savePluginProject;
			// OK stays disabled until a valid project file has been loaded.
			this.m_btnOk.Enabled = false;
		}

		#endregion Private Methods

		#region Button Events
		/// <summary>
		/// パスを指定するボタン用のクリックイベント用のメソッド
		/// </summary>
		/// <param name="sender">イベント送信元のコントロール(ボタン)</param>
		/// <param name="e">イベント送信元の引数</param>
		private void btnPath_Click(object sender, EventArgs e)
		{
			// The dialog is disposed when the block ends, whatever the outcome.
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				// ファイルの初期値指定
				string initialDirectory = string.Empty;

				// ファイル選択の条件を指定する
				ofd.Filter = m_importer.ProjectFilterString;
				// 複数ファイルの選択
				ofd.Multiselect = false;

				// 表示する最初のディレクトリ
				ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

				// ダイアログを表示する
				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					// The importer checks the file first; an invalid file shows a message and
					// leaves the current project and controls as they were.
					try
					{
						if (!this.m_importer.IsValidProjectFile(ofd.FileName))
						{
							AltoMessageBox.Show(Path.GetFileName(ofd.FileName) + " is invalid",
												   AltoMessageBox.AltoMessageBoxButtons.OK,
												   AltoMessageBox.AltoMessageBoxIcon.Cross);
							return;
						}
					}
					catch (IOException e11)
					{
						// CSVImporter.IsValidProjectFile で、ファイルが他のプロセスで使用中のため
						// System.IO.IOException が発生した場合の回避
						if (this.m_importer.GetType().Name.Contains("CSVImporter"))
						{
							// The message is shown only for that importer type when the exception
							// text names both methods; any other IOException returns without a
							// message.
							if (e11.ToString().Contains("IsValidProjectFile") && e11.ToString().Contains("StreamReader..ctor"))
							{
								string msg = "Unable to import.";
								msg += Environment.NewLine + "The file " + Path.GetFileName(ofd.FileName) + " is already open in another application.";
								msg += Environment.NewLine + "Please close the file and try again.";

								Alto.AltoMessageBox.Show(msg, this, Alto.AltoMessageBox.AltoMessageBoxButtons.OK, Alto.AltoMessageBox.AltoMessageBoxIcon.Message);
							}
						}

						// After an IOException no project is built and the earlier state stays.
						return;
					}

					// The project is built only after the file check passed, and it replaces any
					// project loaded earlier.
					this.m_sourcePorject = new PluginProject(ofd.FileName, this.m_importer);

					Control ctrl = sender as Control;
					if (ctrl != null)
					{
						// The text box is found through the button's Tag set in AddPathTextBox.
						AltoTextBox textBox = ctrl.Tag as AltoTextBox;
						if (textBox != null)
						{
							textBox.Text = ofd.FileName;
						}
					}

					// Rebuild the check boxes, then clear the combo box, then check every box.
					// This order lets the checked-box handlers refill the empty combo box with
					// exactly the new languages.
					RefreshAvaibaleLanguages();
					RefreshReferenceLanguageComboBox();
					CheckedAllLanguages();
					// 初期表示用のリファレンス言語が利用可能な言語に含まれているかどうか
					// 含まれていたら、リファレンス言語コンボボックスに初期リファレンス言語を設定する
					if (m_cmbReferenceLanguage.Items.Contains(this.m_importer.GetReferenceLanguage()))
					{
						// updated in v.4.0.7 同名のファイル 用
						m_cmbReferenceLanguage.SelectedIndex = m_cmbReferenceLanguage.Items.IndexOf(this.m_importer.GetReferenceLanguage());
					}
					else
					{
						m_cmbReferenceLanguage.SelectedIndex = 0;
					}

					// A project now exists, so OK becomes available.
					this.m_btnOk.Enabled = true;

					this.Refresh();
				}
			}
		}
		/// <summary>
		/// OKボタン用のクリックイベント用のメソッド
		/// </summary>
		/// <param name="sender">イベント送信元のコントロール(ボタン)</param>
		/// <param name="e">イベント送信元の引数</param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			#region 設定値取得
			// Each control's value is copied back into the importer, with the helper picked by
			// control type.
			foreach (Control control in this.m_fromToolPlugInControlList)
			{
				if (control is AltoNumericUpDown)
				{
					// updated Ver.3.2.0
					// 値を指定範囲内に抑えるように修正し、値取得
					PlugInFormUtils.SetValueToNumberParameter(this.m_importer, (AltoNumericUpDown)control);
				}
				else if (control is AltoCheckBox)
				{
					// Checked-box values are written back to the importer's boolean parameter.
					PlugInFormUtils.SetValueToBooleanParameter(this.m_importer, (AltoCheckBox)control);
				}
				else if (control is AltoComboBox)
				{
					// Combo-box selections are written back to the importer's choice parameter.
					PlugInFormUtils.SetValueToEnumParameter(this.m_importer, (AltoComboBox)control);
				}
				else if (control is AltoTextBox)
				{
					// Text-box contents, including paths, are written back to the importer's
					// string parameter.
					PlugInFormUtils.SetValueToStringParameter(this.m_importer, (AltoTextBox)control);
				}
			}
			#endregion 設定値取得

			#region 設定値チェック
			string notification = "";
			// The importer judges the values; on failure its message is shown and the form stays
			// open so the user can correct them.
			if (!this.m_importer.ValidateParameters(out notification))
			{
				AltoMessageBox.Show(notification,
									AltoMessageBox.AltoMessageBoxButtons.OK,
									AltoMessageBox.AltoMessageBoxIcon.Cross);
				return;
			}
			#endregion

			// OKダイアログを返す
			this.DialogResult = DialogResult.OK;
		}
		#endregion Button Events

		#region Combo Box Events

		/// <summary>
		/// Keeps the reference combo box in step with the checked languages and colors checked
		/// boxes white and unchecked ones gray.
		/// </summary>
		private void acb_CheckedChanged(object sender, EventArgs e)
		{
			AltoCheckBox acb = sender as AltoCheckBox;

			if (acb != null)
			{
				if (acb.Checked)
				{
					// A checked language is added to the list; if the combo box was disabled, its
					// first entry is selected and it is enabled.
					this.m_cmbReferenceLanguage.Items.AddForAltoComboBox(acb.Text, this.m_cmbReferenceLanguage);
					acb.ForeColor = Color.White;

					if (!this.m_cmbReferenceLanguage.Enabled && this.m_cmbReferenceLanguage.Items.Count >= 1)
					{
						this.m_cmbReferenceLanguage.SelectedIndex = 0;
						this.m_cmbReferenceLanguage.Enabled = true;
					}
				}
				else
				{
					// The selected text is saved before removal so the same language can be
					// selected again afterward.
					string refLng = this.m_cmbReferenceLanguage.SelectedText;
					this.m_cmbReferenceLanguage.Items.RemoveForAltoComboBox(acb.Text, this.m_cmbReferenceLanguage);

					if (this.m_cmbReferenceLanguage.Items.Count >= 1)
					{
						// If the removed language was the selection, the selection is cleared
						// rather than moved to another language.
						if (refLng == acb.Text)
						{
							this.m_cmbReferenceLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						}
						else if (refLng != string.Empty)
						{
							// Otherwise the saved language is found again by text, since removal
							// can shift indices. For example, with [en, fr, de] and de selected,
							// unchecking fr leaves [en, de] and de is reselected at index 1.
							this.m_cmbReferenceLanguage.SelectedIndex = this.m_cmbReferenceLanguage.Items.IndexOf(refLng);
						}
					}
					else if (this.m_cmbReferenceLanguage.Items.Count == 0)
					{
						// With no languages left, the combo box is cleared and disabled until a
						// box is checked again.
						this.m_cmbReferenceLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						this.m_cmbReferenceLanguage.Enabled = false;
					}

					acb.ForeColor = Color.Gray;
				}
			}
		}
		/// <summary>
		/// インデックス変更イベント用のメソッド
		/// </summary>
		/// <param name="index">インデックス</param>
		private void m_cmbReferenceLanguage_IndexChanged(int index)
		{
		}
		#endregion Combo Box Events

		#region デザイナで自動生成
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form then releases its own resources.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginProjectSettingForm));
			this.SuspendLayout();
			// 
			// PluginProjectSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(610, 262);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PluginProjectSettingForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PluginProjectSettingForm";
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
