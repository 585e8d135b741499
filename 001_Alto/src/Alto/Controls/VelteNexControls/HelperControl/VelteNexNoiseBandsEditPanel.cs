/*
 * Wraps a single VelteNexSpectralPanel, passes its peak array, peak limit and peak color through
 * as properties, and turns the panel's add, remove, move and angle-change events into one
 * UpdatePeaks event. SetupSpectralPanel runs when the control loads. It sets the grid, the peak
 * limit and the peak radius, then subscribes the forwarding handler, so UpdatePeaks fires only
 * after load. The Button*Click methods pick their targets the same way: in Selected
 * multi-selection mode they act on the selected index list; in None mode they act on the single
 * SelectedPeakIndex, where UInt32.MaxValue means no peak is selected. ButtonPlusClick and
 * ButtonMinusClick are the exceptions and use SelectedPeakIndex in every mode other than Selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VelteNex;
using VelteNex.Controls;

namespace Alto.Controls.VelteNexControls.HelperControl
{
    internal partial class VelteNexNoiseBandsEditPanel : UserControl
    {
        #region Constants

        /// <summary>
        /// Step passed to the four shift handlers, in the panel's own position units; it is ten
        /// times the 0.001 ShiftX/YPositionValue the designer gives the panel.
        /// </summary>
        private const float SHIFT_MOVE_VALUE = 0.01f;

        #endregion

        #region Members

        /// <summary>
        /// Only the FixedPeakColor setter copies this value into the panel's PeakColor, so the Cyan
        /// default reaches the panel only once that setter has run.
        /// </summary>
        private System.Drawing.Color m_fixedPeakColor = System.Drawing.Color.Cyan;

        #endregion

        #region Events

        /// <summary>
        /// Raised with this control and the panel's current peak array after each add, remove, move
        /// or angle change, once SetupSpectralPanel has subscribed at load.
        /// </summary>
        public event Action<VelteNexNoiseBandsEditPanel, PeakData[]> UpdatePeaks = null;

        #endregion

        #region Propeties

        /// <summary>
        /// Reads and writes the inner panel's array directly; the designer starts it as an empty
        /// array.
        /// </summary>
        public PeakData[] Peaks
        {
            get
            {
                return m_spectralPanel.Peaks;
            }
            set
            {
                m_spectralPanel.Peaks = value;
            }
        }

        /// <summary>
        /// Passes through to the panel, but SetupSpectralPanel sets the limit to 10 at load, so a
        /// value assigned before OnLoad is replaced.
        /// </summary>
        public UInt32 MaximumPeakcount
        {
            get
            {
                return m_spectralPanel.MaximumPeakCount;
            }
            set
            {
                m_spectralPanel.MaximumPeakCount = value;
            }
        }

        /// <summary>
        /// Gives callers direct access to the inner panel for settings this control does not wrap.
        /// </summary>
        public VelteNexSpectralPanel SpectralPanel
        {
            get
            {
                return m_spectralPanel;
            }
        }

        public System.Drawing.Color FixedPeakColor
        {
            get
            {
                return m_fixedPeakColor;
            }
            set
            {
                m_fixedPeakColor = value;
                // Writing both the field and the panel keeps m_spectralPanel_GetPeakColor and the
                // panel's own color in step.
                m_spectralPanel.PeakColor = m_fixedPeakColor;
            }
        }

        public bool HidePlayButton { get; set; } = false;

        #endregion

        #region Constructor

        public VelteNexNoiseBandsEditPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// The panel is configured before base.OnLoad, so Load subscribers already see the grid,
        /// the limit and the handlers in place.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetupSpectralPanel();
            
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the spectral panel filling the whole control at each resize.
            m_spectralPanel.Size = this.Size;
            
            base.OnResize(e);
        }

        #endregion

        #region Privates

        /// <summary>
        /// Sets a 3 by 9 grid, raises the designer's limit of 8 peaks to 10 and the radius from 1
        /// to 5. PeakVisual is read, changed and assigned back so the panel receives the new radius
        /// through its setter.
        /// </summary>
        private void SetupSpectralPanel()
        {
            m_spectralPanel.GridHorizontalLineCount = 3;
            m_spectralPanel.GridVerticalLineCount = 9;

            m_spectralPanel.MaximumPeakCount = 10;
            VelteNexSpectralPanel.PeakVisualSettings peakVisual = m_spectralPanel.PeakVisual;
            peakVisual.Radius = 5.0f;
            m_spectralPanel.PeakVisual = peakVisual;

            // All four edit events share one handler, so listeners get the whole peak array and
            // never a description of the single change.
            m_spectralPanel.PeakAdded += new SpectralPanelEventHandler(m_spectralPanel_UpdatePeaks);
            m_spectralPanel.PeakRemoved += new SpectralPanelEventHandler(m_spectralPanel_UpdatePeaks);
            m_spectralPanel.PeakPositionMoved += new SpectralPanelEventHandler(m_spectralPanel_UpdatePeaks);
            m_spectralPanel.PeakAngleChanged += new SpectralPanelEventHandler(m_spectralPanel_UpdatePeaks);
        }

        private void m_spectralPanel_UpdatePeaks(PeakData[] peakDataArray)
        {
            // Skipped when nothing has subscribed to UpdatePeaks.
            if (UpdatePeaks != null) UpdatePeaks(this, peakDataArray);
        }

        private System.Drawing.Color m_spectralPanel_GetPeakColor(VelteNexSpectralPanel sender)
        {
            // Ignores sender and always returns the fixed color.
            return m_fixedPeakColor;
        }

        /// <summary>
        /// Randomizes the multi-selected peaks, else the single selected peak, else all peaks. When
        /// there are no peaks at all, it creates random ones instead.
        /// </summary>
        private void ButtonRandomClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.RandomPeaks(m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                // UInt32.MaxValue marks that no single peak is selected; the designer sets
                // SelectedPeakIndex to that same 4294967295.
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.RandomPeaks(new List<UInt32>() {m_spectralPanel.SelectedPeakIndex});
                }
                else
                {
                    // With no peaks, randomizing all of them would change nothing, so new random
                    // peaks are created instead.
                    if (m_spectralPanel.Peaks.Length != 0)
                    {
                        m_spectralPanel.RandomAllPeaks();
                    }
                    else
                    {
                        m_spectralPanel.CreateRandomPeaks();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the multi-selected peaks, else the single selected peak. With nothing selected
        /// in None mode, it clears every peak.
        /// </summary>
        private void ButtonClearClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.RemovePeaks(m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.RemovePeaks(new List<UInt32>() { m_spectralPanel.SelectedPeakIndex });
                }
                else
                {
                    m_spectralPanel.RemoveAllPeaks();
                }
            }
        }

        /// <summary>
        /// Moves the targeted peaks by SHIFT_MOVE_VALUE. Unlike random and clear, doing this with
        /// nothing selected does nothing.
        /// </summary>
        private void ButtonUpClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ShiftUpPeaks(SHIFT_MOVE_VALUE, m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.ShiftUpPeaks(SHIFT_MOVE_VALUE, new List<UInt32>() { m_spectralPanel.SelectedPeakIndex });
                }
            }
        }

        /// <summary>
        /// Same targeting as ButtonUpClick, moving the peaks down.
        /// </summary>
        private void ButtonDownClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ShiftDownPeaks(SHIFT_MOVE_VALUE, m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.ShiftDownPeaks(SHIFT_MOVE_VALUE, new List<UInt32>() { m_spectralPanel.SelectedPeakIndex });
                }
            }
        }

        /// <summary>
        /// Same targeting as ButtonUpClick, moving the peaks left.
        /// </summary>
        private void ButtonLeftClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ShiftLeftPeaks(SHIFT_MOVE_VALUE, m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.ShiftLeftPeaks(SHIFT_MOVE_VALUE, new List<UInt32>() { m_spectralPanel.SelectedPeakIndex });
                }
            }
        }

        /// <summary>
        /// Same targeting as ButtonUpClick, moving the peaks right.
        /// </summary>
        private void ButtonRightClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ShiftRightPeaks(SHIFT_MOVE_VALUE, m_spectralPanel.MultiSelection.SelectedIndexList);
            }
            else if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.None)
            {
                if (m_spectralPanel.SelectedPeakIndex != UInt32.MaxValue)
                {
                    m_spectralPanel.ShiftRightPeaks(SHIFT_MOVE_VALUE, new List<UInt32>() { m_spectralPanel.SelectedPeakIndex });
                }
            }
        }

        /// <summary>
        /// Passes no index list, so it acts on the panel's peaks whatever the selection.
        /// </summary>
        private void ButtonBandClick()
        {
            m_spectralPanel.EvenlyPeaks();
        }

        /// <summary>
        /// Passes no index list, so it acts on the panel's peaks whatever the selection.
        /// </summary>
        private void ButtonAlignClick()
        {
            m_spectralPanel.AlignmentPeakHeight();
        }

        /// <summary>
        /// Widens the targeted peaks (true). In any mode other than Selected, the single
        /// SelectedPeakIndex is sent as is, even when it equals UInt32.MaxValue.
        /// </summary>
        public void ButtonPlusClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ExpendPeakWidth(m_spectralPanel.MultiSelection.SelectedIndexList, true);
            }
            else
            {
                m_spectralPanel.ExpendPeakWidth(new List<UInt32>() { m_spectralPanel.SelectedPeakIndex }, true);
            }
        }

        /// <summary>
        /// Same targeting as ButtonPlusClick, but false narrows the peaks.
        /// </summary>
        public void ButtonMinusClick()
        {
            if (m_spectralPanel.MultiSelection.Mode == VelteNexSpectralPanel.MultiSelectionMode.Selected)
            {
                m_spectralPanel.ExpendPeakWidth(m_spectralPanel.MultiSelection.SelectedIndexList, false);
            }
            else
            {
                m_spectralPanel.ExpendPeakWidth(new List<UInt32>() { m_spectralPanel.SelectedPeakIndex }, false);
            }
        }

        #endregion
    }
}
