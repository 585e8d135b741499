using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Alto.Properties;

using VelteNex;
using VelteNex.Data;

namespace Alto.Controls.VelteNexControls
{
	/*! 
	 * \brief 
	 * Vocoder 파라메터에 대한 UI 제어 패널입니다.
	 */ 
	[VelteNexEffectPanel(typeof(Vocoder))]
	public partial class VelteNexVocoderPanel : VelteNexEffectPanelBase
	{
		#region 상수 : BAND_LEVELS // 매개변수 Band Levels 이름

		private const string BAND_LEVELS = "Band Levels";

		#endregion
		
		#region 상수 : COLOR_OF_ACTIVE_BAND, COLOR_OF_ACTIVE_BAND_DARK, COLOR_OF_BAND
		
		private static readonly Color COLOR_OF_ACTIVE_BAND		 = Color.FromArgb(255,11,11); // 포커스가 있는 밴드의 컬러
		private static readonly Color COLOR_OF_ACTIVE_BAND_DARK  = Color.FromArgb(165, 7, 7); // 포커스가 없는 밴드의 컬러
		private static readonly Color COLOR_OF_BAND				 = Color.FromArgb(128,6,6); // 밴드의 기본 컬러

		#endregion
		
		#region 멤버 변수 : m_sliderBandsCount, m_paramBands, m_pnlBands, m_numberOfBands, m_idxActiveBand
		
		private AltoVelteNexSliderPanel	m_sliderBandsCount	= null;				// 밴드 갯수 슬라이더
		private AltoDoubleBufferedPanel m_pnlBands			= null;				// 밴드 출력 패널
		private static string m_s_folderLocation = string.Empty;
		private static uint m_s_count = 0;

		/*! 
		 * \brief 
		 * Band 리스트 참조 매개변수 파라메터
		 */ 
		private NumberListParameter		m_paramBands		= null;

		// 현재 밴드의 갯수
		private int						m_numberOfBands		= 0;				
		
		// 현재 포커스가 있는 밴드
		// -1은 없음을 의미
		private int						m_idxActiveBand		= -1;				
		
		#endregion

		#region VelteNexVocoderPanel() 정적 생성자 : 기본 오디오 폴더 위치 설정
		static VelteNexVocoderPanel()
		{
			// Runs once per process before the first panel is created, so later changes to the
			// settings value are not picked up here.
			m_s_folderLocation = Globals.Settings.AudioFiles;
		}
		#endregion

		#region 멤버 변수 : m_lblFileName, m_pnlWaveform, m_btnPlayback
		private Label m_lblFileName = null;
		private VelteNexWaveformPanel m_pnlWaveform = null;
		private AltoBorderingButton m_btnPlayback = null;
		/*! 
		 * \brief 
		 * 사용자가 선택한 파일 경로
		 */ 
		public string FileName
		{
			set 
			{
				// A missing or empty path clears both the label and the "Sample" parameter, so the
				// playback button below becomes disabled.
				if (File.Exists(value))
				{
					m_lblFileName.Text = GetCompactPathText(value, m_lblFileName);
					if (RackInstance.Rack.Parameters.ContainsKey("Sample")) { RackInstance.Rack.Parameters["Sample"].Value = value; }
				}
				else
				{
					m_lblFileName.Text = string.Empty;

					if (RackInstance.Rack.Parameters.ContainsKey("Sample")) { RackInstance.Rack.Parameters["Sample"].Value = string.Empty; }
				}
				VelteNex.VelteNex.IsModified = true;
				
				// The waveform panel gets the raw value even when the file does not exist, so it
				// must cope with an empty or invalid path.
				m_pnlWaveform.FileName = value;
				AudioFile sampleFile = (RackInstance.Rack as Vocoder).GetAudioFile(value);
				m_pnlWaveform.RefreshWaveForm(sampleFile);

				// playback button
				m_btnPlayback.Enabled = (RackInstance.Rack.Parameters["Sample"].Value.ToString() != string.Empty);

				// 제어 패널에서 사용자가 sample파일 path를 선택했을 시, 이를 표시해주도록 이벤트 발생
				RaiseFilePathChanged();
			}
		}
		#endregion
		#region 멤버 변수 : m_id
		/* 구분용 id */
		private readonly uint m_id; 
		#endregion

		#region VelteNexVocoderPanel(rack) 생성자 : RackInstacne만 입력받는 생성자 함수
		/*! 
		 * \brief 
		 * 초기화해주는 역할을 하는 생성자
		 * 
		 * \param rackInstance 
		 * rackInstance는 null이 아니어야 합니다.(중복유효성검사)
		 * 
		 * \warning rackInstance 매개변수는 nulld이 아니어야 합니다.
		 */
		public VelteNexVocoderPanel(RackInstance rackInstance)
			: base(rackInstance)
		{
			InitializeComponent();
			// Post-increment gives each panel a distinct id (0, 1, 2, ...), used to tag playback
			// so the panel can tell whether it started the current playback.
			m_id = m_s_count++;
		}
		#endregion

		#region GetIcon() : 랙 아이콘 이미지 반환 ,[★ Override]
		protected override Image GetIcon()
		{
			return Resources.VelteNex_Rack_Icon_Vocoder;
		}
		#endregion
		
		#region GetSpecificContentControls() : 각 파라메터에 본 패널의 컨트롤 추가 ,[★ Override]

		/// <summary>
		/// VelteNex RackInstance의 정보를 분석하여 UI를 구성하기 위한 Control들을 생성/반환한다.
		/// 이것은 명백히 VelteNex Rack의 UI를 제어하는 Controls를 추가할 생성하여 반환하는 함수이다.
		/// </summary>
		/// <returns>A set of RackControls</returns>
		protected override Control[] GetSpecificContentControls()
		{
			// 버튼 컨트롤 연결된 매개변수 : Bands
			AltoVelteNexSliderPanel sliderBands = GetRandomRangeSlider("Bands");
			// TitleLabelLeftBottom is the anchor for the whole layout; the other controls are
			// positioned from this slider's bounds.
			sliderBands.Location = TitleLabelLeftBottom;
			sliderBands.ValueChanged += new AltoVelteNexSliderPanel.AltoVelteNexSliderPanelValueChangeEventHandler(sliderBands_ValueChanged);
			m_sliderBandsCount = sliderBands;

			// 밴드들에 대한 값 표시 컨트롤 추가
			InitializeBandsPanel(new Point(sliderBands.Left, sliderBands.Bottom + 6), sliderBands.Width, sliderBands.Height);

			///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
			// 재생 버튼 컨트롤
			m_btnPlayback = new AltoBorderingButton() { ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback, Size = new Size(19, 19), Enabled = false };
			m_btnPlayback.Top = sliderBands.Bottom - m_btnPlayback.Height;
			m_btnPlayback.Left = ContentsPanelWidth - (m_btnPlayback.Width + 3);
			m_btnPlayback.Click += new EventHandler(m_btnPlayback_Click);

			AltoBorderingButton btnPath = new AltoBorderingButton() { ButtonKind = AltoBorderingButton.Kind.VelteNex_Path, Size = new Size(19, 19) };
			btnPath.Top = sliderBands.Bottom - btnPath.Height;
			btnPath.Left = m_btnPlayback.Left - 6 - btnPath.Width;
			btnPath.Click += new EventHandler(btnPath_Click);

			// 텍스트 라벨 컨트롤
			m_lblFileName = new Label()
			{
				Font = this.Font,
				AutoSize = false,
				Top = btnPath.Top,
				Left = sliderBands.Right + 6,
				Height = btnPath.Height,
				Width = btnPath.Left - 6 - (sliderBands.Right + 6),
				TextAlign = ContentAlignment.MiddleLeft,
				BackColor = BACKGROUND_DARK,
				BorderStyle = BorderStyle.FixedSingle
			};

			// 파형 컨트롤
			m_pnlWaveform = new VelteNexWaveformPanel()
			{
				Top = m_pnlBands.Top,
				Left = m_pnlBands.Right + 6,
				AllowDrop = true,
				BackColor = BACKGROUND_DARK,
				Size = m_pnlBands.Size,
				TypeOfRackPanel = this.GetType()
			};
			m_pnlWaveform.DragEnter += new DragEventHandler(m_pnlWaveform_DragEnter);
			m_pnlWaveform.DragDrop += new DragEventHandler(m_pnlWaveform_DragDrop);
			m_pnlWaveform.Paint += new PaintEventHandler(m_pnlWaveform_Paint);


			// 패널내 슬라이더 배치
			AltoVelteNexSliderPanel extCarrierLevel = GetRandomRangeSlider("External Carrier Level");
			extCarrierLevel.Location = new Point(m_pnlWaveform.Right + 6, m_pnlBands.Top);

			AltoVelteNexSliderPanel noiseLevel = GetRandomRangeSlider("Noise Level");
			noiseLevel.Location = new Point(extCarrierLevel.Left, extCarrierLevel.Bottom + 6);

			// 밴드 패널 높이를 내부 슬라이더에 맞게 설정
			m_pnlBands.Height = m_pnlWaveform.Height = noiseLevel.Bottom - extCarrierLevel.Top;

			AltoVelteNexSliderPanel synthLevel = GetRandomRangeSlider("Synth Level");
			synthLevel.Location = new Point(m_pnlBands.Left, m_pnlBands.Bottom + 6);

			AltoVelteNexSliderPanel synthDetune = GetRandomRangeSlider("Synth Detune");
			synthDetune.Location = new Point(synthLevel.Right + 6, synthLevel.Top);

			AltoVelteNexSliderPanel resonance = GetRandomRangeSlider("Resonance");
			resonance.Location = new Point(synthDetune.Right + 6, synthDetune.Top);

			// Raised once here so m_numberOfBands matches the stored "Bands" value before the band
			// panel is first drawn.
			sliderBands.RaiseValueChanged();

			// Runs after m_lblFileName, m_pnlWaveform and m_btnPlayback exist, because the
			// FileName setter uses all three.
			FileName = RackInstance.Rack.Parameters["Sample"].Value.ToString();

			///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
			// 본 컨트롤들을 반환해준다.
			return new List<Control>()
			{
				sliderBands, m_pnlBands,
				m_lblFileName, btnPath, m_btnPlayback,
				m_pnlWaveform, 
				extCarrierLevel, noiseLevel, synthLevel, synthDetune, resonance
			}.ToArray();
		}

		/// <summary>
		///	패널의 Label들을 설정한 후 기본 Load 처리를 진행한다.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// Labels are set up before base.OnLoad so the base load logic sees the configured
			// labels.
			GUIUtils.SetupLabels(Controls);
			base.OnLoad(e);
		}


		#endregion
		#region InitializeBandsPanel(location, sliderWidth, sliderHeight) : Bands 프리셋을 구성할 수 있는 조작판 패널을 초기화 해준다.
		/*! 
		 * \brief 
		 * Bands 프리셋을 구성할 수 있는 조작판 패널을 초기화 해준다.
		 * 
		 * \param location 
		 * 초기화할 위치(Location)를 제공
		 * 
		 * \param sliderWidth 
		 * 초기화할 슬라이더의 기본 가로 크기
		 * 
		 * \param sliderHeight 
		 * 초기화할 슬라이더의 기본 세로 크기
		 * 
		 * \returns 
		 * void
		 */
		private void InitializeBandsPanel(Point location, int sliderWidth, int sliderHeight)
		{
			m_pnlBands = new AltoDoubleBufferedPanel()
			{
				Location		= location,
				BackColor		= VelteNexEffectPanelBase.BACKGROUND_DARK,
				Width			= sliderWidth,
				Height			= sliderHeight * 2+12,	
				BorderStyle		= BorderStyle.None
			};

			// A plain panel does not take focus; without this, GotFocus/LostFocus and keyboard
			// handling on the band panel never fire.
			m_pnlBands.BeSelectable(); // 포커스 이벤트의 활성화를 위해 설정

			m_pnlBands.ContextMenuStrip = GetBandsPresetsContextMenu(); // 우클릭시 나오는 프리셋 메뉴
			m_pnlBands.Paint += new PaintEventHandler(m_pnlBands_Paint);
			m_pnlBands.MouseDown += new MouseEventHandler(m_pnlBands_MouseDown);
			m_pnlBands.MouseMove += new MouseEventHandler(m_pnlBands_MouseMove);
			m_pnlBands.MouseUp += new MouseEventHandler(m_pnlBands_MouseUp);
			m_pnlBands.MouseClick += new MouseEventHandler(m_pnlBands_MouseClick);
			m_pnlBands.GotFocus += new EventHandler(m_pnlBands_GotFocus);
			m_pnlBands.LostFocus += new EventHandler(m_pnlBands_LostFocus);
			m_pnlBands.PreviewKeyDown += new PreviewKeyDownEventHandler(m_pnlBands_PreviewKeyDown);
			// The cast yields null if "Band Levels" is not a NumberListParameter, and later band
			// access would then throw.
			m_paramBands = RackInstance.Rack.Parameters[BAND_LEVELS] as NumberListParameter;
		}
		#endregion
		#region GetBandsPresetsContextMenu() : Bands 패널에 Preset 메뉴의 ContextMenu를 생성하여 반환
		/*! 
		 * \brief 
		 * Bands 패널에 Preset 메뉴의 ContextMenu를 생성하여 반환
		 * 
		 * \returns 
		 * ContextMenuStrip
		 */
		private ContextMenuStrip GetBandsPresetsContextMenu()
		{
			// 우클릭시 나오는 프리셋 메뉴
			ContextMenuStrip cms = new ContextMenuStrip();

			cms.ForeColor			= this.ForeColor;								// 색상 그대로 사용
			cms.BackColor			= m_pnlBands.BackColor;							// 배경색은 밴드 패널과 같게 설정
			cms.ShowImageMargin		= false;
			cms.ShowItemToolTips	= false;
			cms.Font				= this.Font;
			cms.Padding				= new Padding(0, 2, 0, 2);
			cms.Renderer			= new VelteNexToolStripRenderer();

			// 프리셋 항목 추가
			List<ToolStripMenuItem> list = new List<ToolStripMenuItem>();
			foreach (string presetName in VocoderBandsGenerator.PresetNames)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(presetName);
				item.Click += new EventHandler(tsmiBandsPreset_Click);
				list.Add(item);
			}

			cms.Items.AddRange(list.ToArray());
			return cms;
		}

		#endregion

		#region GetBandRectangles() : 밴드를 표현하는 모든 그림을 그릴 좌표
		/*! 
		 * \brief 
		 * 밴드를 표현하는 모든 그림을 그릴 좌표
		 * 
		 * \param linkValue 
		 * true이면 각 조각의 높이를 밴드 값으로 표시하고,
		 * false이면 각 조각의 높이를 패널의 전체 높이로 한다.
		 * 
		 * \returns 
		 * RectangleF[]
		 */
		private RectangleF[] GetBandRectangles(bool linkValue) 
		{
			RectangleF[] info = null;
			// Bands share the panel width equally; e.g. a 320 px panel with 16 bands gives 20 px
			// per band.
			float width = (float)m_pnlBands.Width / (float)m_numberOfBands;

			info = new RectangleF[m_numberOfBands];

			// Reads the first m_numberOfBands entries of the list, so the list must hold at least
			// that many values.
			for (int i = 1; i <= m_numberOfBands; ++i)
			{
				// 밴드 값으로 높이를 표시할 경우
				float height = m_pnlBands.Height * m_paramBands.List[i - 1];
				float y = m_pnlBands.Height - height;

				// 전체 높이로 표시할 경우
				if (linkValue == false)
				{
					y = 0;
					height = m_pnlBands.Height;
				}

				info[i - 1] = new RectangleF(width * (i - 1), y, width, height);
			}

			return info;
		}
		#endregion
		#region GetBandValueByMouse(mouseY) : 값 변경 표시 막대의 높이값을 마우스 위치로 얻어와 정규화하여 가두어줌

		/*! 
		 * \brief 
		 * 값 변경 표시 막대의 높이값을 마우스 위치로 얻어와 정규화하여 가두어줌
		 * 
		 * \param mouseY 
		 * 마우스로 부터 얻어온 정규화하여 가두어줄 밴드의 높이 값
		 * \returns 
		 * float형 단일 실수
		 */
		private float GetBandValueByMouse(int mouseY)
		{
			// Y is flipped so the top edge is 1 and the bottom is 0; e.g. y=30 on a 120 px panel
			// gives 0.75, and drags outside are clamped to 0..1.
			float value = 1 - (float)mouseY / (float)m_pnlBands.Height;

			return Math.Max(0, Math.Min(1, value));
		}
		#endregion
		#region UpdateBandValue(e) : 밴드 패널 MouseEventArgs 이벤트에 대한 핸들러 함수
		/*! 
		 * \brief 
		 *밴드 패널 MouseEventArgs 이벤트에 대한 핸들러 함수
		 * 
		 * \param e 
		 * 
		 * \returns 
		 * void
		 */
		private void UpdateBandValue(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The active band is reset first, so a press that hits no band, such as one
				// exactly on a boundary, leaves no band selected.
				m_idxActiveBand = -1;
				RectangleF[] info = GetBandRectangles(false);
				
				if (info != null)
				{
					for (int i = 0; i < info.Length; ++i)
					{
						// Strict comparisons mean a pixel exactly on a band edge matches neither
						// neighbour.
						if (e.X > info[i].Left && e.X < info[i].Right) 
						{
							m_paramBands.List[i] = GetBandValueByMouse(e.Y);
							m_idxActiveBand = i;
							VelteNex.VelteNex.IsModified = true;
							break;
						}
					}
				}

				m_pnlBands.Refresh();
			}
		}
		#endregion
		#region UpdateBandValue(addValue) : 키보드에 의해서 증감 처리가 되었음을 알리는 함수
		/*! 
		 * \brief 
		 * 키보드에 의해서 증감 처리가 되었음을 알리는 함수
		 * 
		 * \param addValue 
		 * addValue로 넘어온 값만큼 증감
		 * 
		 * \returns 
		 * void
		 */
		private void UpdateBandValue(float addValue) 
		{
			// 포커스가 잡힌 밴드가 없을 경우
			if (m_idxActiveBand == -1) m_idxActiveBand = 0;

			float value = m_paramBands.List[m_idxActiveBand] + addValue;
			// Home/End pass ±2, which the clamp turns into jumping straight to 1 or 0.
			value = Math.Max(0, Math.Min(1, value));

			m_paramBands.List[m_idxActiveBand] = value;
			VelteNex.VelteNex.IsModified = true;
			this.Refresh();	// this is executed because PreviewKeyDown event calls parent panel's refresh method only.
		}

		#endregion
		#region UpdateBandIndexByKey(positve) : 키보드에 의해서 밴드 패널의 포커스가 잡힌 밴드의 위치 변경 처리함
		/*! 
		 * \brief 
		 * 키보드에 의해서 밴드 패널의 포커스가 잡힌 밴드의 위치 변경 처리함
		 * 
		 * \param positive 
		 * true = 오른쪽으로 한칸 false = 왼쪽으로 한칸
		 * 
		 * \returns 
		 * void
		 */
		private void UpdateBandIndexByKey(bool positive)
		{
			RectangleF[] info = GetBandRectangles(false);
			if (info != null)
			{
				// With no active band, Right selects the first band and Left the last.
				if (m_idxActiveBand == -1) m_idxActiveBand = positive ? 0 : info.Length - 1;
				else
				{
					m_idxActiveBand += positive ? 1 : -1;
					// Moving past either end wraps around to the other end.
					if (m_idxActiveBand < 0) m_idxActiveBand = info.Length - 1;
					else if (m_idxActiveBand >= info.Length) m_idxActiveBand = 0;
				}
			}
			m_pnlBands.Refresh();
		}

		#endregion

		#region sliderBands_ValueChanged(sender, value, randomMin, randomMax) : 버튼 컨트롤 ValueChanged 이벤트 핸들러 ★ 대역통과필터 갯수 적용 이벤트 핸들러
		/*! 
		 * \brief 
		 * 버튼 컨트롤 ValueChanged 이벤트 핸들러 ★ 대역통과필터 갯수 적용 이벤트 핸들러
		 * 
		 * \param sender 
		 * 이벤트를 발생시킨 아날로그 제어 컨트롤
		 *  
		 * \param value 
		 * 선택된 값
		 * 
		 * \param randomMin 
		 * random 기능 사용시 선택된 값
		 * 
		 * \param randomMax 
		 *  random 기능 사용시 선택된 값
		 *
		 * \returns 
		 * void
		 */
		private void sliderBands_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
		{
			// 컨트롤의 매개변수 이름으로 매개 변수에 대한 참조를 하도록 처리
			if (RackInstance != null && RackInstance.Rack.Parameters.ContainsKey(sender.ParameterName))
			{
				NumberParameter param = RackInstance.Rack.Parameters[sender.ParameterName] as NumberParameter;
				if (param != null)
				{
					// Compares against the event value but stores param.Value; the two are assumed
					// to match once the slider has committed the change.
					if (m_numberOfBands != (int)value) // 이전 값과 다른 값이 들어오는 경우 다시 그리기.
					{
						m_numberOfBands = param.GetInt();
						m_pnlBands.Refresh();
					}
				}
			}
		}
		#endregion
		
		#region m_pnlBands_Paint(sender, e) : 밴드 패널 포커스, 블러 변경 및 그라디언트 칠하기
		/*! 
		 * \brief 
		 * 밴드 패널의 밴드 막대와 포커스 표시를 그린다.
		 * 
		 * \param sender 
		 * 이벤트를 발생시킨 밴드 패널 인스턴스
		 * 
		 * \param e 
		 * \returns 
		 * void
		 */
		private void m_pnlBands_Paint(object sender, PaintEventArgs e)
		{
			RectangleF[] info = GetBandRectangles(true);
			if (info != null)
			{
				// 밴드 막대 칠하기
				using (SolidBrush brush = new SolidBrush(COLOR_OF_BAND))
				{
					for (int i = 0; i < info.Length; ++i)
					{
						if (i == m_idxActiveBand)
						{
							// The focused active band gets a full-height highlight behind its bar;
							// unfocused, only the bar colour is darkened.
							if (m_pnlBands.Focused) // 포커스가 있거나 잡혔다면 백그라운드 패딩 색상 부여
							{
								brush.Color = VelteNexEffectPanelBase.BACKGROUND_LIGHT;
								e.Graphics.FillRectangle(brush, info[i].Left, 0, info[i].Width, m_pnlBands.Height);
								brush.Color = COLOR_OF_ACTIVE_BAND;
							}
							else // 포커스가 없으면 half-darking
							{
								brush.Color = COLOR_OF_ACTIVE_BAND_DARK;
							}
						}
						e.Graphics.FillRectangle(brush, info[i]);
						// The brush is reset after each band so the active colours never carry
						// over to the next bar.
						brush.Color = COLOR_OF_BAND;
					}
				}

				// 막대들 옆에 1Pixel 실선 그리기
				using (Pen pen = new Pen(VelteNexEffectPanelBase.BACKGROUND_DARK_DARK, 1.0f))
				{
					foreach (RectangleF rect in info)
						e.Graphics.DrawLine(pen, rect.Right, 0, rect.Right, m_pnlBands.Height);
				}
			}
			// The border is drawn after the bars and grid lines so it stays on top.
			DrawCurveGraphBorder(m_pnlBands, e);

			// 포커스가 있을 경우 ( 패널의 포커스 잡혔을때에만 추가 포커스 그림이 적용된다.)
			if (m_pnlBands.Focused)
			{
				using (Pen pen = new Pen(Color.FromArgb(128, Color.White), 1.0f))
				{
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, 0, 0, m_pnlBands.Width - 1, m_pnlBands.Height - 1);
				}
			}
			// Drawn last so the disabled tint covers everything else, including the focus
			// rectangle.
			DrawCurveGraphDisabled(m_pnlBands, e);
		}
		#endregion

		#region m_pnlBands_MouseDown(sender, e) : ★ Event Handler :: MouseDown
		private void m_pnlBands_MouseDown(object sender, MouseEventArgs e)
		{
			// Focus is taken first so the repaint inside UpdateBandValue already shows the focused
			// style.
			m_pnlBands.Focus();
			UpdateBandValue(e);
		}
		#endregion
		#region m_pnlBands_MouseMove(sender, e) : ★ Event Handler :: MouseMove
		private void m_pnlBands_MouseMove(object sender, MouseEventArgs e)
		{
			UpdateBandValue(e);
		}

		#endregion

		#region m_pnlBands_MouseUp(sender, e) : ★ Event Handler :: MouseUp
		private void m_pnlBands_MouseUp(object sender, MouseEventArgs e)
		{
			UpdateBandValue(e);
		}

		#endregion

		#region m_pnlBands_MouseClick(sender, e) : ★ Event Handler :: MouseClick
		private void m_pnlBands_MouseClick(object sender, MouseEventArgs e)
		{
			UpdateBandValue(e);
		}

		#endregion

		#region m_pnlBands_GotFocus(sender, e) : ★ Event Handler :: 밴드 패널 포커스가 잡힐때 이벤트 핸들러
		private void m_pnlBands_GotFocus(object sender, EventArgs e)
		{
			m_pnlBands.Refresh();
		}

		#endregion

		#region m_pnlBands_LostFocus(sender, e) : ★ Event Handler :: 밴드 패널 포커스가 사라질때 이벤트 핸들러
		private void m_pnlBands_LostFocus(object sender, EventArgs e)
		{
			m_pnlBands.Refresh();
		}

		#endregion

		#region m_pnlBands_PrviewKeyDown(sender, e) : ★ Event Handler :: 키보드로 전달된 키코드별 처리 방식(변경/위치 이동/초기화 등) 제어 
		private void m_pnlBands_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Marks the arrow, Home and End keys as input keys, so they reach this panel instead
			// of moving focus between controls; other keys keep their normal handling.
			e.IsInputKey = true;
			switch (e.KeyCode)
			{
				case Keys.Left : UpdateBandIndexByKey(false); break;
				case Keys.Right: UpdateBandIndexByKey(true) ; break;
				case Keys.Up   : UpdateBandValue(+(float)0.01); break;
				case Keys.Down : UpdateBandValue(-(float)0.01); break;
				case Keys.Home : UpdateBandValue(+(float)2.00); break;
				case Keys.End  : UpdateBandValue(-(float)2.00); break;
				default: e.IsInputKey = false; break;
			}
		}

		#endregion
		
		#region btnPath_Click(sender, e) : Path 버튼의 Click 이벤트 처리 핸들러
		/*! 
		 * \brief 
		 * Path 버튼의 Click 이벤트 처리 핸들러
		 * 
		 * \param sender 
		 * 이벤트를 발생시킨 버튼 인스턴스
		 * 
		 * \param e
		 *
		 * \returns 
		 * void
		 */
		private void btnPath_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "All supported file types(*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav)|*.aif;*.aiff;*.flac;*.mp3;*.ogg;*.wav" +
							 "|AIFF file(*.aif;*.aiff)|*.aif;*.aiff" +
							 "|FLAC file(*.flac)|*.flac" +
							 "|MP3 file(*.mp3)|*.mp3" +
							 "|OGG Vorbis file(*.ogg)|*.ogg" +
							 "|WAVE file(*.wav)|*.wav";
				ofd.Multiselect = true;
				ofd.InitialDirectory = (Globals.LastAudioFilePath != string.Empty ? Globals.LastAudioFilePath : Globals.Settings.AudioFiles);
				// The later assignment wins, so the dialog allows only one file; FileNames.First()
				// below is therefore the chosen file.
				ofd.Multiselect = false;
				ofd.Title = "Select a audio file";
				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					// 파일 헤더를 체크하여 올바르지 않을 경우 메시지 표시
					FileName = CheckAudioHeader(ofd.FileName);
					Globals.LastAudioFilePath = Path.GetDirectoryName(ofd.FileNames.First());
				}
			}
		}

		#endregion

		#region m_btnPlayback_Click(sender, e) : PlayBack 버튼의 클릭 이벤트 핸들러
		/// <summary>
		/// PlayBack 버튼의 클릭 이벤트 핸들러
		/// </summary>
		/// <param name="sender">이벤트 발생시킨 버튼</param>
		/// <param name="e">이벤트 정보</param>
		private void m_btnPlayback_Click(object sender, EventArgs e)
		{
			string tagId = "fromVelteNexVocoder_" + m_id.ToString();
			// Playback이 재생중인데 재생중인 사용처가 이 자신이 아니라면, 콜백을 호출 시키고 기존의 재생중인 Playback을 종료 명령을 해준다.
			if (Globals.Playback.EngineMode!= Playback.Mode.None && Globals.Playback.UserData.ToString() != tagId)
			{
				// The callback runs before the stop so the other owner's button state is restored.
				Globals.Playback.InvokePlaybackFinishedCallback();
				Globals.Playback.StopSignal();
			}
			// Playback이 Stop인 상태라면... Preview를 요청하고 버튼의 상태를 바꿔주며 콜백을 재정의해준다.
			if (Globals.Playback.EngineMode== Playback.Mode.None)
			{
				Vocoder vocoder = RackInstance.Rack as Vocoder;
				if (vocoder != null)
				{
					m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackStop;
					m_btnPlayback.Refresh();
					AudioFile audioFile = vocoder.GetAudioFile(RackInstance.Rack.Parameters["Sample"].Value.ToString());
					Globals.Playback.PlaySignal
					(
						audioFile, 
						null, 
						delegate
						{
							// Uses Invalidate rather than Refresh because this completion callback
							// may not run on the UI thread.
							m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
							m_btnPlayback.Invalidate();
						},
						tagId
					);
				}
			}
			else
			{
				Globals.Playback.StopSignal();

				m_btnPlayback.ButtonKind = AltoBorderingButton.Kind.VelteNex_RackPlayback;
				m_btnPlayback.Refresh();
			}
		}
		#endregion

		#region m_pnlWaveform_DragEnter(sender, e) 
		/// <summary>
		/// 파형 컨트롤로 파일 드래그 전에, 파일 확장자를 검사한다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_pnlWaveform_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				string[] allowedExt = { ".aif", ".aiff", ".flac", ".mp3", ".ogg", ".wav" };    // 허용된 확장자

				// Only a single file with a supported extension is accepted; the extension check
				// is case-insensitive.
				if (files.Length == 1 && allowedExt.Contains(Path.GetExtension(files[0]).ToLower()))
				{
					// Only Move is offered; DragDrop accepts the drop only when the effect is
					// Move, so a source that disallows Move is refused.
					e.Effect = e.AllowedEffect & DragDropEffects.Move;
				}
			}
		}
		#endregion
		
		#region m_pnlWaveform_DragDrop(sender, e)
		/// <summary>
		/// 파형 컨트롤에 파일 드래그시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_pnlWaveform_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Effect == DragDropEffects.Move)
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files.Length == 1)
				{
					// 파일 헤더를 체크하여 올바르지 않을 경우 메시지 표시
					FileName = CheckAudioHeader(files[0]);
				}
			}
		}
		#endregion

		#region m_pnlWaveform_Paint(sender, e)
	
		/// <summary>
		/// 모드에 따라 비활성화 틴트적용
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">이벤트 정보</param>
		private void m_pnlWaveform_Paint(object sender, PaintEventArgs e)
		{ 
			DrawCurveGraphDisabled(m_pnlWaveform, e);
		}
		#endregion

		#region tsmiBandsPreset_Click(sender, e)
		private void tsmiBandsPreset_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			if (tsmi != null)
			{
				float[] bandsData = VocoderBandsGenerator.GetBandsData(tsmi.Text);
				if (bandsData != null)
				{
					// The band count is clamped to 8..32; e.g. a 32-value preset sets 32 bands.
					m_sliderBandsCount.SetRealValue(Math.Max(8, Math.Min(bandsData.Length, 32)));
					// Writes stop at the shorter of the preset and the parameter list, so neither
					// index can go out of range.
					for (int i = 0; i < bandsData.Length && i < m_paramBands.List.Count; ++i)
					{
						m_paramBands.List[i] = Math.Min(1.0f, Math.Max(0.0f, bandsData[i]));
					}
					VelteNex.VelteNex.IsModified = true;
					m_pnlBands.Refresh();
				}
			}
		}

		#endregion

		#region CheckAudioHeader(path) : 오디오 파일 헤더 체크
		/// <summary>
		///  오디오 파일의 헤더를 검사하여, 올바르지 않으면 메시지를 표시하고 빈 경로를 반환한다.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private string CheckAudioHeader(string path)
		{
			string message = null;
			// Here a true result is handled as the failure case: the message is shown and an empty
			// path is returned, which FileName treats as clearing the sample.
			if (AudioManager.CheckAudioHeader(path, out message))
			{
				AltoMessageBox.ShowVelteNexColor(message, this, AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
				return string.Empty;
			}

			return path;
		}
		#endregion

	}
}
