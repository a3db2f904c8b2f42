namespace TordaTor.Devices.Diagnostic
{
    partial class DiagnosticDetailPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel pnlDiagnosticButtons;
        private Pridero.Windows.Controls.PrideroButton btnDia2;
        private Pridero.Windows.Controls.PrideroButton btnBluebusInput;
        private Pridero.Windows.Controls.PrideroButton btnBluebusOutput;
        private Pridero.Windows.Controls.PrideroButton btnDia1Input;
        private Pridero.Windows.Controls.PrideroButton btnDia1Output;
        private System.Windows.Forms.Panel pnlCurrentDiagnostic;
        private Pridero.Windows.Controls.Shape shape1;
        private System.Windows.Forms.PictureBox picRefresh;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticDetailPanel));
            this.pnlDiagnosticButtons = new System.Windows.Forms.TableLayoutPanel();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.btnBluebusInput = new Pridero.Windows.Controls.PrideroButton();
            this.btnBluebusOutput = new Pridero.Windows.Controls.PrideroButton();
            this.btnDia1Input = new Pridero.Windows.Controls.PrideroButton();
            this.btnDia1Output = new Pridero.Windows.Controls.PrideroButton();
            this.btnDia2 = new Pridero.Windows.Controls.PrideroButton();
            this.pnlCurrentDiagnostic = new System.Windows.Forms.Panel();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.pnlDiagnosticButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            // 
            // TitleLbl
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.shape1);
            this.MainPanel.Controls.Add(this.pnlCurrentDiagnostic);
            this.MainPanel.Controls.Add(this.pnlDiagnosticButtons);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // pnlDiagnosticButtons
            // 
            resources.ApplyResources(this.pnlDiagnosticButtons, "pnlDiagnosticButtons");
            this.pnlDiagnosticButtons.Controls.Add(this.picRefresh, 5, 0);
            this.pnlDiagnosticButtons.Controls.Add(this.btnBluebusInput, 3, 0);
            this.pnlDiagnosticButtons.Controls.Add(this.btnBluebusOutput, 4, 0);
            this.pnlDiagnosticButtons.Controls.Add(this.btnDia1Input, 0, 0);
            this.pnlDiagnosticButtons.Controls.Add(this.btnDia1Output, 1, 0);
            this.pnlDiagnosticButtons.Controls.Add(this.btnDia2, 2, 0);
            this.pnlDiagnosticButtons.Name = "pnlDiagnosticButtons";
            // 
            // picRefresh
            // 
            resources.ApplyResources(this.picRefresh, "picRefresh");
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            // 
            // btnBluebusInput
            // 
            this.btnBluebusInput.BackColor = System.Drawing.Color.Black;
            this.btnBluebusInput.BorderColor = System.Drawing.Color.Black;
            this.btnBluebusInput.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBluebusInput.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnBluebusInput, "btnBluebusInput");
            this.btnBluebusInput.ExtraData = null;
            this.btnBluebusInput.Focusable = true;
            this.btnBluebusInput.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnBluebusInput.ForeColor = System.Drawing.Color.Gray;
            this.btnBluebusInput.GlassEffect = true;
            this.btnBluebusInput.ImageIndex = 0;
            this.btnBluebusInput.ImageList = null;
            this.btnBluebusInput.IsDefault = false;
            this.btnBluebusInput.IsTabButton = true;
            this.btnBluebusInput.KeyCode = System.Windows.Forms.Keys.None;
            this.btnBluebusInput.Name = "btnBluebusInput";
            this.btnBluebusInput.RoundFactor = 0;
            this.btnBluebusInput.ShadowColor = System.Drawing.Color.Black;
            this.btnBluebusInput.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnBluebusInput.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnBluebusInput.TextColor = System.Drawing.Color.White;
            this.btnBluebusInput.ToggleButton = false;
            this.btnBluebusInput.UseStyle = true;
            this.btnBluebusInput.Click += new System.EventHandler(this.btnBluebusInput_Click);
            // 
            // btnBluebusOutput
            // 
            this.btnBluebusOutput.BackColor = System.Drawing.Color.Black;
            this.btnBluebusOutput.BorderColor = System.Drawing.Color.Black;
            this.btnBluebusOutput.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBluebusOutput.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnBluebusOutput, "btnBluebusOutput");
            this.btnBluebusOutput.ExtraData = null;
            this.btnBluebusOutput.Focusable = true;
            this.btnBluebusOutput.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnBluebusOutput.ForeColor = System.Drawing.Color.Gray;
            this.btnBluebusOutput.GlassEffect = true;
            this.btnBluebusOutput.ImageIndex = 0;
            this.btnBluebusOutput.ImageList = null;
            this.btnBluebusOutput.IsDefault = false;
            this.btnBluebusOutput.IsTabButton = true;
            this.btnBluebusOutput.KeyCode = System.Windows.Forms.Keys.None;
            this.btnBluebusOutput.Name = "btnBluebusOutput";
            this.btnBluebusOutput.RoundFactor = 0;
            this.btnBluebusOutput.ShadowColor = System.Drawing.Color.Black;
            this.btnBluebusOutput.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnBluebusOutput.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnBluebusOutput.TextColor = System.Drawing.Color.White;
            this.btnBluebusOutput.ToggleButton = false;
            this.btnBluebusOutput.UseStyle = true;
            this.btnBluebusOutput.Click += new System.EventHandler(this.btnBluebusOutput_Click);
            // 
            // btnDia1Input
            // 
            this.btnDia1Input.BackColor = System.Drawing.Color.Black;
            this.btnDia1Input.BorderColor = System.Drawing.Color.Black;
            this.btnDia1Input.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDia1Input.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnDia1Input, "btnDia1Input");
            this.btnDia1Input.ExtraData = null;
            this.btnDia1Input.Focusable = true;
            this.btnDia1Input.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDia1Input.ForeColor = System.Drawing.Color.Gray;
            this.btnDia1Input.GlassEffect = true;
            this.btnDia1Input.ImageIndex = 0;
            this.btnDia1Input.ImageList = null;
            this.btnDia1Input.IsDefault = false;
            this.btnDia1Input.IsTabButton = true;
            this.btnDia1Input.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDia1Input.Name = "btnDia1Input";
            this.btnDia1Input.RoundFactor = 0;
            this.btnDia1Input.ShadowColor = System.Drawing.Color.Black;
            this.btnDia1Input.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnDia1Input.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDia1Input.TextColor = System.Drawing.Color.White;
            this.btnDia1Input.ToggleButton = false;
            this.btnDia1Input.UseStyle = true;
            this.btnDia1Input.Click += new System.EventHandler(this.btnDia1Input_Click);
            // 
            // btnDia1Output
            // 
            this.btnDia1Output.BackColor = System.Drawing.Color.Black;
            this.btnDia1Output.BorderColor = System.Drawing.Color.Black;
            this.btnDia1Output.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDia1Output.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnDia1Output, "btnDia1Output");
            this.btnDia1Output.ExtraData = null;
            this.btnDia1Output.Focusable = true;
            this.btnDia1Output.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDia1Output.ForeColor = System.Drawing.Color.Gray;
            this.btnDia1Output.GlassEffect = true;
            this.btnDia1Output.ImageIndex = 0;
            this.btnDia1Output.ImageList = null;
            this.btnDia1Output.IsDefault = false;
            this.btnDia1Output.IsTabButton = true;
            this.btnDia1Output.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDia1Output.Name = "btnDia1Output";
            this.btnDia1Output.RoundFactor = 0;
            this.btnDia1Output.ShadowColor = System.Drawing.Color.Black;
            this.btnDia1Output.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnDia1Output.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDia1Output.TextColor = System.Drawing.Color.White;
            this.btnDia1Output.ToggleButton = false;
            this.btnDia1Output.UseStyle = true;
            this.btnDia1Output.Click += new System.EventHandler(this.btnDia1Output_Click);
            // 
            // btnDia2
            // 
            this.btnDia2.BackColor = System.Drawing.Color.Black;
            this.btnDia2.BorderColor = System.Drawing.Color.Black;
            this.btnDia2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDia2.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnDia2, "btnDia2");
            this.btnDia2.ExtraData = null;
            this.btnDia2.Focusable = true;
            this.btnDia2.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDia2.ForeColor = System.Drawing.Color.Gray;
            this.btnDia2.GlassEffect = true;
            this.btnDia2.ImageIndex = 0;
            this.btnDia2.ImageList = null;
            this.btnDia2.IsDefault = false;
            this.btnDia2.IsTabButton = true;
            this.btnDia2.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDia2.Name = "btnDia2";
            this.btnDia2.RoundFactor = 0;
            this.btnDia2.ShadowColor = System.Drawing.Color.Black;
            this.btnDia2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnDia2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDia2.TextColor = System.Drawing.Color.White;
            this.btnDia2.ToggleButton = false;
            this.btnDia2.UseStyle = true;
            this.btnDia2.Click += new System.EventHandler(this.btnDia2_Click);
            // 
            // pnlCurrentDiagnostic
            // 
            resources.ApplyResources(this.pnlCurrentDiagnostic, "pnlCurrentDiagnostic");
            this.pnlCurrentDiagnostic.Name = "pnlCurrentDiagnostic";
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.Color.DimGray;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.HorizontalLine;
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // DiagnosticDetailPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticDetailPanel";
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.pnlDiagnosticButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
