/*
 * Supplies the rack panel for the Droid effect, linked to that data type by the attribute below.
 * The base class asks it for an icon and for its own controls, which are three random-range
 * sliders in one row with a voice-type combo box beneath them.
 */
using Alto.Properties;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(VelteNex.Data.Droid))]
    public class VelteNexDoroidPanel : VelteNexEffectPanelBase
    {
        //Constructor
        public VelteNexDoroidPanel(VelteNex.Data.RackInstance rackInstance)
            : base(rackInstance)
        {
            this.InitializeComponent();
        }

        protected override Image GetIcon() { return Resources.VelteNex_Rack_Icon_Droid; }

        protected override Control[] GetSpecificContentControls()
        {
            AltoVelteNexSliderPanel variation = this.GetRandomRangeSlider("Variation");
            variation.Location = this.TitleLabelLeftBottom;

            AltoVelteNexSliderPanel smoothness = this.GetRandomRangeSlider("Smoothness");
            smoothness.Top = variation.Top;
            // Each slider is placed from the previous one's Right edge, so they must be positioned
            // in this order, with 6-pixel gaps.
            smoothness.Left = variation.Right + 6;

            AltoVelteNexSliderPanel tuning = this.GetRandomRangeSlider("Tuning");
            tuning.Top = smoothness.Top;
            tuning.Left = smoothness.Right + 6;

            VelteNexComboBoxPanel type = this.GetComboBoxPanel("Voice Type", 200);
            type.Left = variation.Left;
            type.Top = variation.Bottom + 6;
            // Adds 2 pixels to the existing bottom margin and leaves the other sides as they were.
            type.Margin += new System.Windows.Forms.Padding(0, 0, 0, 2);

            return new List<Control>(new Control[] { variation, smoothness, tuning, type }).ToArray();
        }

        //Form overide dispose method
        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal and only when a container exists; nothing here
            // assigns one, so it stays null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VelteNexDoroidPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexDoroidPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
