using TordaTor.Common;
namespace TordaTor.Devices.Functions {
    partial class RangeValueControl {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeValueControl));
            this.txtValue = new TordaTor.Common.BaseNumericTextBox();
            this.btnScrollUp = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollDown = new Pridero.Windows.Controls.PrideroButton();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.AllowDecimal = false;
            this.txtValue.AllowSpace = false;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BackColor = System.Drawing.Color.DimGray;
            this.txtValue.DoubleValue = 0;
            this.txtValue.ForeColor = System.Drawing.Color.White;
            this.txtValue.IntValue = 0;
            this.txtValue.LongValue = 0;
            this.txtValue.MaxValue = 100;
            this.txtValue.MinValue = 0;
            this.txtValue.Name = "txtValue";
            this.txtValue.UIntValue = ((uint)(0u));
            this.txtValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.GotFocus += new System.EventHandler(this.txtValue_GotFocus);
            // 
            // btnScrollUp
            // 
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.BackColor = System.Drawing.Color.Black;
            this.btnScrollUp.BorderColor = System.Drawing.Color.Black;
            this.btnScrollUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollUp.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnScrollUp.ExtraData = null;
            this.btnScrollUp.Focusable = true;
            this.btnScrollUp.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollUp.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollUp.GlassEffect = true;
            this.btnScrollUp.ImageIndex = 0;
            this.btnScrollUp.ImageList = null;
            this.btnScrollUp.IsDefault = false;
            this.btnScrollUp.IsTabButton = false;
            this.btnScrollUp.KeyCode = System.Windows.Forms.Keys.None;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.RoundFactor = 0;
            this.btnScrollUp.ShadowColor = System.Drawing.Color.Black;
            this.btnScrollUp.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.UpArrow;
            this.btnScrollUp.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollUp.TextColor = System.Drawing.Color.White;
            this.btnScrollUp.ToggleButton = false;
            this.btnScrollUp.UseDisabledImage = false;
            this.btnScrollUp.UseStyle = true;
            this.btnScrollUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollUp_MouseDown);
            // 
            // btnScrollDown
            // 
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.BackColor = System.Drawing.Color.Black;
            this.btnScrollDown.BorderColor = System.Drawing.Color.Black;
            this.btnScrollDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollDown.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnScrollDown.ExtraData = null;
            this.btnScrollDown.Focusable = true;
            this.btnScrollDown.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollDown.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollDown.GlassEffect = true;
            this.btnScrollDown.ImageIndex = 0;
            this.btnScrollDown.ImageList = null;
            this.btnScrollDown.IsDefault = false;
            this.btnScrollDown.IsTabButton = false;
            this.btnScrollDown.KeyCode = System.Windows.Forms.Keys.None;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.RoundFactor = 0;
            this.btnScrollDown.ShadowColor = System.Drawing.Color.Black;
            this.btnScrollDown.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.DownArrow;
            this.btnScrollDown.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollDown.TextColor = System.Drawing.Color.White;
            this.btnScrollDown.ToggleButton = false;
            this.btnScrollDown.UseDisabledImage = false;
            this.btnScrollDown.UseStyle = true;
            this.btnScrollDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollDown_MouseDown);
            // 
            // RangeValueControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnScrollUp);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.txtValue);
            this.Name = "RangeValueControl";
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.Controls.SetChildIndex(this.btnScrollDown, 0);
            this.Controls.SetChildIndex(this.btnScrollUp, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BaseNumericTextBox txtValue;
        private Pridero.Windows.Controls.PrideroButton btnScrollUp;
        private Pridero.Windows.Controls.PrideroButton btnScrollDown;
    }
}
