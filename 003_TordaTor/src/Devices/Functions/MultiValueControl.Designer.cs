using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
    partial class MultiValueControl
    {
        private IContainer components;
        private PrideroMultiStateButton btnMultiValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiValueControl));
            this.btnMultiValue = new Pridero.Windows.Controls.PrideroMultiStateButton();
            this.SuspendLayout();
            // 
            // btnMultiValue
            // 
            resources.ApplyResources(this.btnMultiValue, "btnMultiValue");
            this.btnMultiValue.BackColor = System.Drawing.Color.Black;
            this.btnMultiValue.BorderColor = System.Drawing.Color.Black;
            this.btnMultiValue.Colors = new System.Drawing.Color[0];
            this.btnMultiValue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMultiValue.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnMultiValue.ExtraData = null;
            this.btnMultiValue.Focusable = true;
            this.btnMultiValue.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnMultiValue.ForeColor = System.Drawing.Color.Gray;
            this.btnMultiValue.GlassEffect = true;
            this.btnMultiValue.ImageIndex = 0;
            this.btnMultiValue.ImageList = null;
            this.btnMultiValue.IsDefault = false;
            this.btnMultiValue.IsTabButton = false;
            this.btnMultiValue.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMultiValue.Labels = new string[0];
            this.btnMultiValue.Name = "btnMultiValue";
            this.btnMultiValue.RoundFactor = 0;
            this.btnMultiValue.SelectedIndex = 0;
            this.btnMultiValue.ShadowColor = System.Drawing.Color.Black;
            this.btnMultiValue.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnMultiValue.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMultiValue.TextColor = System.Drawing.Color.White;
            this.btnMultiValue.ToggleButton = false;
            this.btnMultiValue.UseDisabledImage = false;
            this.btnMultiValue.UseStyle = true;
            this.btnMultiValue.Click += new System.EventHandler(this.btnMultiValue_Click);
            // 
            // MultiValueControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnMultiValue);
            this.Name = "MultiValueControl";
            this.Controls.SetChildIndex(this.btnMultiValue, 0);
            this.ResumeLayout(false);

        }
    }
}
