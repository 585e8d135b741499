namespace Alto.Controls {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AltoBorderingButton : Button {
        private enum ButtonState {
            Normal,
            Hot,
            Pressed
        }

        public enum Kind {
            Path,
            PresetEdit,
            PresetAdd,
            PresetRemove,
            PresetRename,
            SpeechSelectAll,
            SpeechClear,
            ExcludedFiles,
            LoudnessEqualizerFromFile,

            VelteNex_Path,
            VelteNex_Apply,
            VelteNex_New,
            VelteNex_Load,
            VelteNex_Save,
            VelteNex_EffectRemove,

            VelteNex_Envelope_Aling,
            VelteNex_Envelope_Down,
            VelteNex_Envelope_Evenly,
            VelteNex_Envelope_Left,
            VelteNex_Envelope_Random,
            VelteNex_Envelope_Right,
            VelteNex_Envelope_Up,
            VelteNex_Envelope_Remove,

            VelteNex_Play,
            VelteNex_Process,
            VelteNex_Stop,
            VelteNex_InputSettings,

            VelteNex_RackPlayback,
            VelteNex_RackStop
        }

        private struct ImageTuple {
            private Image m_disabled;

            private Image m_hot;
            private Image m_normal;
            private Image m_pressed;

            public Image Disabled {
                get { return m_disabled; }
            }

            public Image Hot {
                get { return m_hot; }
            }

            public Image Normal {
                get { return m_normal; }
            }

            public Image Pressed {
                get { return m_pressed; }
            }

            public ImageTuple(Image disabled, Image hot, Image normal, Image pressed) {
                m_disabled = disabled;
                m_hot = hot;
                m_normal = normal;
                m_pressed = pressed;
            }
        }

        private ButtonState m_state;
        private Kind m_kind;
        private IContainer components;

        public Kind ButtonKind {
            get { return m_kind; }
            set { m_kind = value; }
        }

        #region Event Handling.

        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.Clear(Parent.BackColor);

            if (Enabled) {
                DrawEnabledForeground(e.Graphics);

                if (Focused)
                    using (Pen dotPen = new Pen(Color.Black)) {
                        dotPen.Width = 1;
                        dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                        e.Graphics.DrawRectangle(dotPen, 2, 1, Width - 5, Height - 5);
                    }
            }
            else
                DrawDisabledForeground(e.Graphics);
        }

        protected override void OnMouseEnter(System.EventArgs e) {
            base.OnMouseEnter(e);
            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnMouseLeave(System.EventArgs e) {
            base.OnMouseLeave(e);
            m_state = ButtonState.Normal;
            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            m_state = ButtonState.Pressed;
            Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            m_state = ButtonState.Hot;
            Refresh();
        }

        protected override void OnGotFocus(System.EventArgs e) {
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(System.EventArgs e) {
            base.OnLostFocus(e);
        }
        #endregion

        #region Bitmap Buttons.

        private void DrawPathForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.PathButtonHover, 0, 0, Properties.Resources.PathButtonHover.Width, Properties.Resources.PathButtonHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.PathButtonNormal, 0, 0, Properties.Resources.PathButtonNormal.Width, Properties.Resources.PathButtonNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.PathButtonSelected, 0, 0, Properties.Resources.PathButtonSelected.Width, Properties.Resources.PathButtonSelected.Height);
                    break;
            }
        }
        private void DrawPresetAddForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.PresetAddHover, 0, 0, Properties.Resources.PresetAddHover.Width, Properties.Resources.PresetAddHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.PresetAddNormal, 0, 0, Properties.Resources.PresetAddNormal.Width, Properties.Resources.PresetAddNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.PresetAddSelected, 0, 0, Properties.Resources.PresetAddSelected.Width, Properties.Resources.PresetAddSelected.Height);
                    break;
            }
        }
        private void DrawPresetEditForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.PresetEditHover, 0, 0, Properties.Resources.PresetEditHover.Width, Properties.Resources.PresetEditHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.PresetEditNormal, 0, 0, Properties.Resources.PresetEditNormal.Width, Properties.Resources.PresetEditNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.PresetEditSelected, 0, 0, Properties.Resources.PresetEditSelected.Width, Properties.Resources.PresetEditSelected.Height);
                    break;
            }
        }
        private void DrawPresetRemoveForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.PresetRemoveHover, 0, 0, Properties.Resources.PresetRemoveHover.Width, Properties.Resources.PresetRemoveHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.PresetRemoveNormal, 0, 0, Properties.Resources.PresetRemoveNormal.Width, Properties.Resources.PresetRemoveNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.PresetRemoveSelected, 0, 0, Properties.Resources.PresetRemoveSelected.Width, Properties.Resources.PresetRemoveSelected.Height);
                    break;
            }
        }
        private void DrawPresetRenameForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.PresetRenameHover, 0, 0, Properties.Resources.PresetRenameHover.Width, Properties.Resources.PresetRenameHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.PresetRenameNormal, 0, 0, Properties.Resources.PresetRenameNormal.Width, Properties.Resources.PresetRenameNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.PresetRenameSelected, 0, 0, Properties.Resources.PresetRenameSelected.Width, Properties.Resources.PresetRenameSelected.Height);
                    break;
            }
        }
        private void DrawSpeechClearForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.SpeechClearHover, 0, 0, Properties.Resources.SpeechClearHover.Width, Properties.Resources.SpeechClearHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.SpeechClearNormal, 0, 0, Properties.Resources.SpeechClearNormal.Width, Properties.Resources.SpeechClearNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.SpeechClearSelected, 0, 0, Properties.Resources.SpeechClearSelected.Width, Properties.Resources.SpeechClearSelected.Height);
                    break;
            }
        }
        private void DrawSpeechSelectAllForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.SpeechSelectAllHover, 0, 0, Properties.Resources.SpeechSelectAllHover.Width, Properties.Resources.SpeechSelectAllHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.SpeechSelectAllNormal, 0, 0, Properties.Resources.SpeechSelectAllNormal.Width, Properties.Resources.SpeechSelectAllNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.SpeechSelectAllSelected, 0, 0, Properties.Resources.SpeechSelectAllSelected.Width, Properties.Resources.SpeechSelectAllSelected.Height);
                    break;
            }
        }
        private void DrawExcludedFilesForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.ExcludedHot, 0, 0, Properties.Resources.ExcludedHot.Width, Properties.Resources.ExcludedHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.ExcludedNormal, 0, 0, Properties.Resources.ExcludedNormal.Width, Properties.Resources.ExcludedNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.ExcludedPressed, 0, 0, Properties.Resources.ExcludedPressed.Width, Properties.Resources.ExcludedPressed.Height);
                    break;
            }
        }
        private void DrawLoudnessEqualizerFromFile(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.LoudnessEqualizerFromFilesHover, 0, 0, Properties.Resources.LoudnessEqualizerFromFilesHover.Width, Properties.Resources.LoudnessEqualizerFromFilesHover.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.LoudnessEqualizerFromFilesNormal, 0, 0, Properties.Resources.LoudnessEqualizerFromFilesNormal.Width, Properties.Resources.LoudnessEqualizerFromFilesNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.LoudnessEqualizerFromFilesSelected, 0, 0, Properties.Resources.LoudnessEqualizerFromFilesSelected.Width, Properties.Resources.LoudnessEqualizerFromFilesSelected.Height);
                    break;
            }
        }


        private void DrawPathVelteNexForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PathButtonHot, 0, 0, Properties.Resources.VelteNex_BTN_PathButtonHot.Width, Properties.Resources.VelteNex_BTN_PathButtonHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PathButtonNormal, 0, 0, Properties.Resources.VelteNex_BTN_PathButtonNormal.Width, Properties.Resources.VelteNex_BTN_PathButtonNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PathButtonPressed, 0, 0, Properties.Resources.VelteNex_BTN_PathButtonPressed.Width, Properties.Resources.VelteNex_BTN_PathButtonPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexApplyForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ApplyHot, 0, 0, Properties.Resources.VelteNex_BTN_ApplyHot.Width, Properties.Resources.VelteNex_BTN_ApplyHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ApplyNormal, 0, 0, Properties.Resources.VelteNex_BTN_ApplyNormal.Width, Properties.Resources.VelteNex_BTN_ApplyNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ApplyPressed, 0, 0, Properties.Resources.VelteNex_BTN_ApplyPressed.Width, Properties.Resources.VelteNex_BTN_ApplyPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexLoadForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_LoadHot, 0, 0, Properties.Resources.VelteNex_BTN_LoadHot.Width, Properties.Resources.VelteNex_BTN_LoadHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_LoadNormal, 0, 0, Properties.Resources.VelteNex_BTN_LoadNormal.Width, Properties.Resources.VelteNex_BTN_LoadNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_LoadPressed, 0, 0, Properties.Resources.VelteNex_BTN_LoadPressed.Width, Properties.Resources.VelteNex_BTN_LoadPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexSaveForeground(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_SaveHot, 0, 0, Properties.Resources.VelteNex_BTN_SaveHot.Width, Properties.Resources.VelteNex_BTN_SaveHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_SaveNormal, 0, 0, Properties.Resources.VelteNex_BTN_SaveNormal.Width, Properties.Resources.VelteNex_BTN_SaveNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_SavePressed, 0, 0, Properties.Resources.VelteNex_BTN_SavePressed.Width, Properties.Resources.VelteNex_BTN_SavePressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEffectRemove(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_EffectRemoveHot, 0, 0, Properties.Resources.VelteNex_BTN_EffectRemoveHot.Width, Properties.Resources.VelteNex_BTN_EffectRemoveHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_EffectRemoveNormal, 0, 0, Properties.Resources.VelteNex_BTN_EffectRemoveNormal.Width, Properties.Resources.VelteNex_BTN_EffectRemoveNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_EffectRemovePressed, 0, 0, Properties.Resources.VelteNex_BTN_EffectRemovePressed.Width, Properties.Resources.VelteNex_BTN_EffectRemovePressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeAlign(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Align_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Align_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Align_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Align_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Align_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Align_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Align_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Align_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Align_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeDown(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Down_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Down_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Down_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Down_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Down_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Down_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Down_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Down_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Down_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeEvenly(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Evenly_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Evenly_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Evenly_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeLeft(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Left_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Left_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Left_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Left_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Left_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Left_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Left_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Left_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Left_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeRandom(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Random_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Random_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Random_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Random_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Random_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Random_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Random_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Random_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Random_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeRight(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Right_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Right_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Right_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Right_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Right_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Right_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Right_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Right_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Right_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeUp(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Up_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Up_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Up_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Up_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Up_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Up_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Up_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Up_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Up_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexEnvelopeRemove(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Remove_Hot, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Remove_Hot.Width, Properties.Resources.VelteNex_BTN_Envelope_Remove_Hot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Remove_Normal, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Remove_Normal.Width, Properties.Resources.VelteNex_BTN_Envelope_Remove_Normal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Remove_Pressed, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Remove_Pressed.Width, Properties.Resources.VelteNex_BTN_Envelope_Remove_Pressed.Height);
                    break;
            }
        }
        private void DrawVelteNexPlay(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PlayHot, 0, 0, Properties.Resources.VelteNex_BTN_PlayHot.Width, Properties.Resources.VelteNex_BTN_PlayHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PlayNormal, 0, 0, Properties.Resources.VelteNex_BTN_PlayNormal.Width, Properties.Resources.VelteNex_BTN_PlayNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PlayPressed, 0, 0, Properties.Resources.VelteNex_BTN_PlayPressed.Width, Properties.Resources.VelteNex_BTN_PlayPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexProcess(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ProcessHot, 0, 0, Properties.Resources.VelteNex_BTN_ProcessHot.Width, Properties.Resources.VelteNex_BTN_ProcessHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ProcessNormal, 0, 0, Properties.Resources.VelteNex_BTN_ProcessNormal.Width, Properties.Resources.VelteNex_BTN_ProcessNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ProcessPressed, 0, 0, Properties.Resources.VelteNex_BTN_ProcessPressed.Width, Properties.Resources.VelteNex_BTN_ProcessPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexStop(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_StopHot, 0, 0, Properties.Resources.VelteNex_BTN_StopHot.Width, Properties.Resources.VelteNex_BTN_StopHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_StopNormal, 0, 0, Properties.Resources.VelteNex_BTN_StopNormal.Width, Properties.Resources.VelteNex_BTN_StopNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_StopPressed, 0, 0, Properties.Resources.VelteNex_BTN_StopPressed.Width, Properties.Resources.VelteNex_BTN_StopPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexInputSettings(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_InputSettingsHot, 0, 0, Properties.Resources.VelteNex_BTN_InputSettingsHot.Width, Properties.Resources.VelteNex_BTN_InputSettingsHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_InputSettingsNormal, 0, 0, Properties.Resources.VelteNex_BTN_InputSettingsNormal.Width, Properties.Resources.VelteNex_BTN_InputSettingsNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_InputSettingsPressed, 0, 0, Properties.Resources.VelteNex_BTN_InputSettingsPressed.Width, Properties.Resources.VelteNex_BTN_InputSettingsPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexNew(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_NewHot, 0, 0, Properties.Resources.VelteNex_BTN_NewHot.Width, Properties.Resources.VelteNex_BTN_NewHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_NewNormal, 0, 0, Properties.Resources.VelteNex_BTN_NewNormal.Width, Properties.Resources.VelteNex_BTN_NewNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_NewPressed, 0, 0, Properties.Resources.VelteNex_BTN_NewPressed.Width, Properties.Resources.VelteNex_BTN_NewPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexRackPlayback(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackPlaybackHot, 0, 0, Properties.Resources.VelteNex_BTN_RackPlaybackHot.Width, Properties.Resources.VelteNex_BTN_RackPlaybackHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackPlaybackNormal, 0, 0, Properties.Resources.VelteNex_BTN_RackPlaybackNormal.Width, Properties.Resources.VelteNex_BTN_RackPlaybackNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackPlaybackPressed, 0, 0, Properties.Resources.VelteNex_BTN_RackPlaybackPressed.Width, Properties.Resources.VelteNex_BTN_RackPlaybackPressed.Height);
                    break;
            }
        }
        private void DrawVelteNexRackStop(Graphics g) {
            switch (m_state) {
                case ButtonState.Hot:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackStopHot, 0, 0, Properties.Resources.VelteNex_BTN_RackStopHot.Width, Properties.Resources.VelteNex_BTN_RackStopHot.Height);
                    break;

                case ButtonState.Normal:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackStopNormal, 0, 0, Properties.Resources.VelteNex_BTN_RackStopNormal.Width, Properties.Resources.VelteNex_BTN_RackStopNormal.Height);
                    break;

                case ButtonState.Pressed:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackStopPressed, 0, 0, Properties.Resources.VelteNex_BTN_RackStopPressed.Width, Properties.Resources.VelteNex_BTN_RackStopPressed.Height);
                    break;
            }
        }
    #endregion

        private void DrawEnabledForeground(Graphics g) {
            switch (m_kind) {
                case Kind.Path:
                    DrawPathForeground(g);
                    break;

                case Kind.PresetAdd:
                    DrawPresetAddForeground(g);
                    break;

                case Kind.PresetEdit:
                    DrawPresetEditForeground(g);
                    break;

                case Kind.PresetRemove:
                    DrawPresetRemoveForeground(g);
                    break;

                case Kind.PresetRename:
                    DrawPresetRenameForeground(g);
                    break;

                case Kind.SpeechClear:
                    DrawSpeechClearForeground(g);
                    break;

                case Kind.SpeechSelectAll:
                    DrawSpeechSelectAllForeground(g);
                    break;

                case Kind.ExcludedFiles:
                    DrawExcludedFilesForeground(g);
                    break;

                case Kind.LoudnessEqualizerFromFile:
                    DrawLoudnessEqualizerFromFile(g);
                    break;

                case Kind.VelteNex_Path:
                    DrawPathVelteNexForeground(g);
                    break;
                case Kind.VelteNex_Apply:
                    DrawVelteNexApplyForeground(g);
                    break;
                case Kind.VelteNex_Load:
                    DrawVelteNexLoadForeground(g);
                    break;
                case Kind.VelteNex_Save:
                    DrawVelteNexSaveForeground(g);
                    break;
                case Kind.VelteNex_EffectRemove:
                    DrawVelteNexEffectRemove(g);
                    break;


                case Kind.VelteNex_Envelope_Aling:
                    DrawVelteNexEnvelopeAlign(g);
                    break;
                case Kind.VelteNex_Envelope_Down:
                    DrawVelteNexEnvelopeDown(g);
                    break;
                case Kind.VelteNex_Envelope_Evenly:
                    DrawVelteNexEnvelopeEvenly(g);
                    break;
                case Kind.VelteNex_Envelope_Left:
                    DrawVelteNexEnvelopeLeft(g);
                    break;
                case Kind.VelteNex_Envelope_Random:
                    DrawVelteNexEnvelopeRandom(g);
                    break;
                case Kind.VelteNex_Envelope_Right:
                    DrawVelteNexEnvelopeRight(g);
                    break;
                case Kind.VelteNex_Envelope_Up:
                    DrawVelteNexEnvelopeUp(g);
                    break;
                case Kind.VelteNex_Envelope_Remove:
                    DrawVelteNexEnvelopeRemove(g);
                    break;


                case Kind.VelteNex_Play:
                    DrawVelteNexPlay(g);
                    break;

                case Kind.VelteNex_Process:
                    DrawVelteNexProcess(g);
                    break;
                case Kind.VelteNex_Stop:
                    DrawVelteNexStop(g);
                    break;

                case Kind.VelteNex_InputSettings:
                    DrawVelteNexInputSettings(g);
                    break;

                case Kind.VelteNex_New:
                    DrawVelteNexNew(g);
                    break;

                case Kind.VelteNex_RackPlayback:
                    DrawVelteNexRackPlayback(g);
                    break;
                case Kind.VelteNex_RackStop:
                    DrawVelteNexRackStop(g);
                    break;
            }
        }
        private void DrawDisabledForeground(Graphics g) {
            switch (m_kind) {
                case Kind.Path:
                    g.DrawImage(Properties.Resources.PathButtonDisabled, 0, 0, Properties.Resources.PathButtonDisabled.Width, Properties.Resources.PathButtonDisabled.Height);
                    break;

                case Kind.PresetAdd:
                    g.DrawImage(Properties.Resources.PresetAddDisabled, 0, 0, Properties.Resources.PresetAddDisabled.Width, Properties.Resources.PresetAddDisabled.Height);
                    break;

                case Kind.PresetEdit:
                    g.DrawImage(Properties.Resources.PresetEditDisabled, 0, 0, Properties.Resources.PresetEditDisabled.Width, Properties.Resources.PresetEditDisabled.Height);
                    break;

                case Kind.PresetRemove:
                    g.DrawImage(Properties.Resources.PresetRemoveDisabled, 0, 0, Properties.Resources.PresetRemoveDisabled.Width, Properties.Resources.PresetRemoveDisabled.Height);
                    break;

                case Kind.PresetRename:
                    g.DrawImage(Properties.Resources.PresetRenameDisabled, 0, 0, Properties.Resources.PresetRenameDisabled.Width, Properties.Resources.PresetRenameDisabled.Height);
                    break;

                case Kind.SpeechClear:
                    g.DrawImage(Properties.Resources.SpeechClearDisabled, 0, 0, Properties.Resources.SpeechClearDisabled.Width, Properties.Resources.SpeechClearDisabled.Height);
                    break;

                case Kind.SpeechSelectAll:
                    g.DrawImage(Properties.Resources.SpeechSelectAllDisabled, 0, 0, Properties.Resources.SpeechSelectAllDisabled.Width, Properties.Resources.SpeechSelectAllDisabled.Height);
                    break;

                case Kind.ExcludedFiles:
                    g.DrawImage(Properties.Resources.ExcludedDisabled, 0, 0, Properties.Resources.ExcludedDisabled.Width, Properties.Resources.ExcludedDisabled.Height);
                    break;

                case Kind.LoudnessEqualizerFromFile:
                    g.DrawImage(Properties.Resources.LoudnessEqualizerFromFilesDisabaled, 0, 0, Properties.Resources.LoudnessEqualizerFromFilesDisabaled.Width, Properties.Resources.LoudnessEqualizerFromFilesDisabaled.Height);
                    break;

                case Kind.VelteNex_Path:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PathButtonDisabled, 0, 0, Properties.Resources.VelteNex_BTN_PathButtonDisabled.Width, Properties.Resources.VelteNex_BTN_PathButtonDisabled.Height);
                    break;
                case Kind.VelteNex_Apply:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ApplyDisabled, 0, 0, Properties.Resources.VelteNex_BTN_ApplyDisabled.Width, Properties.Resources.VelteNex_BTN_ApplyDisabled.Height);
                    break;
                case Kind.VelteNex_Load:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_LoadDisabled, 0, 0, Properties.Resources.VelteNex_BTN_LoadDisabled.Width, Properties.Resources.VelteNex_BTN_LoadDisabled.Height);
                    break;
                case Kind.VelteNex_Save:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_SaveDisabled, 0, 0, Properties.Resources.VelteNex_BTN_SaveDisabled.Width, Properties.Resources.VelteNex_BTN_SaveDisabled.Height);
                    break;
                case Kind.VelteNex_EffectRemove:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_EffectRemoveDisabled, 0, 0, Properties.Resources.VelteNex_BTN_EffectRemoveDisabled.Width, Properties.Resources.VelteNex_BTN_EffectRemoveDisabled.Height);
                    break;


                case Kind.VelteNex_Envelope_Aling:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Align_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Align_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Align_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Down:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Down_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Down_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Down_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Evenly:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Evenly_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Evenly_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Left:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Left_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Left_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Left_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Random:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Random_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Random_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Random_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Right:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Right_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Right_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Right_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Up:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Up_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Up_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Up_Disabled.Height);
                    break;
                case Kind.VelteNex_Envelope_Remove:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_Envelope_Remove_Disabled, 0, 0, Properties.Resources.VelteNex_BTN_Envelope_Remove_Disabled.Width, Properties.Resources.VelteNex_BTN_Envelope_Remove_Disabled.Height);
                    break;


                case Kind.VelteNex_Play:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_PlayDisabled, 0, 0, Properties.Resources.VelteNex_BTN_PlayDisabled.Width, Properties.Resources.VelteNex_BTN_PlayDisabled.Height);
                    break;

                case Kind.VelteNex_Process:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_ProcessDisabled, 0, 0, Properties.Resources.VelteNex_BTN_ProcessDisabled.Width, Properties.Resources.VelteNex_BTN_ProcessDisabled.Height);
                    break;
                case Kind.VelteNex_Stop:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_StopDisabled, 0, 0, Properties.Resources.VelteNex_BTN_StopDisabled.Width, Properties.Resources.VelteNex_BTN_StopDisabled.Height);
                    break;

                case Kind.VelteNex_InputSettings:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_InputSettingsDisabled, 0, 0, Properties.Resources.VelteNex_BTN_InputSettingsDisabled.Width, Properties.Resources.VelteNex_BTN_InputSettingsDisabled.Height);
                    break;

                case Kind.VelteNex_New:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_NewDisabled, 0, 0, Properties.Resources.VelteNex_BTN_NewDisabled.Width, Properties.Resources.VelteNex_BTN_NewDisabled.Height);
                    break;

                case Kind.VelteNex_RackPlayback:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackPlaybackDisabled, 0, 0, Properties.Resources.VelteNex_BTN_RackPlaybackDisabled.Width, Properties.Resources.VelteNex_BTN_RackPlaybackDisabled.Height);
                    break;
                case Kind.VelteNex_RackStop:
                    g.DrawImage(Properties.Resources.VelteNex_BTN_RackStopDisabled, 0, 0, Properties.Resources.VelteNex_BTN_RackStopDisabled.Width, Properties.Resources.VelteNex_BTN_RackStopDisabled.Height);
                    break;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
