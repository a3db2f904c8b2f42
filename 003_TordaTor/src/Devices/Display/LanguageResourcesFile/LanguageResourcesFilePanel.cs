/*
 * Lets the user pick a .hex file and load it through a LanguageResourcesFileController, showing
 * the load's progress and result. The constructor builds the controls before creating the
 * controller, then subscribes to its UpgradeProgress event, whose handler moves the progress bar.
 * Load hands the path to the controller and sets the buttons and result label from the bool it
 * returns. Cancel either asks a running load to stop or closes the panel through the controller.
 */
namespace TordaTor.Devices.Display.LanguageResourcesFile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Pridero.Windows.Controls;
    using Pridero.Windows.Forms;

    using TordaTor.Common;
    using TordaTor.Properties;

    public class LanguageResourcesFilePanel : BasePanel
    {
        private LanguageResourcesFileController controller;

        public LanguageResourcesFilePanel()
        {
            InitializeComponent();

            this.controller = new LanguageResourcesFileController(this);
            controller.UpgradeProgress += new LanguageResourcesFileController.UpgradeProgressHandler(controller_UpgradeProgress);
        }

        /// <summary>
        /// Raised by the controller during a load; max and value are copied straight onto the bar,
        /// which shows them as a percentage.
        /// </summary>
        private void controller_UpgradeProgress(int max, int value)
        {
            prgProgress.Maximum = max;
            prgProgress.Value = value;
        }

        #region Events

        /// <summary>
        /// While a load is running this only sets FlagCancel and leaves the stopping to the
        /// controller; once no load is running, the same button closes the panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (controller.IsLoading)
            {
                controller.FlagCancel = true;
            }
            else
            {
                controller.Close();
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // txtFilePath is read-only, so its text can only come from btnSelectFile_Click.
            if (string.IsNullOrEmpty(txtFilePath.Text))
            {
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.LANGUAGERESOURCESFILE_select_file);
                return;
            }

            // Refresh repaints the buttons at once, since the load below runs on the UI thread and
            // would otherwise leave them drawn in their old state.
            btnCancel.Enabled = true;
            btnCancel.Refresh();

            btnLoad.Enabled = false;
            btnLoad.Refresh();

            lblResult.Text = "";

            // On success Cancel turns into Close and Load stays disabled, so closing is the only
            // action left; on failure Load comes back labelled for a retry.
            if (controller.LoadLanguageResourcesFile(txtFilePath.Text)) //Sucesss
            {
                lblResult.Text = Resources.LANGUAGERESOURCESFILE_completed;
                btnCancel.Text = Resources.LANGUAGERESOURCESFILE_close;
                btnCancel.Enabled = true;
                btnLoad.Enabled = false;
            }
            else //Error
            {
                lblResult.Text = Resources.LANGUAGERESOURCESFILE_error;
                btnCancel.Text = Resources.LANGUAGERESOURCESFILE_cancel;
                btnCancel.Enabled = true;
                btnLoad.Text = Resources.LANGUAGERESOURCESFILE_reload;
                btnLoad.Enabled = true;
            }
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "HEX File|*.hex";
            fileDialog.DefaultExt = "*.hex";
            
            DialogResult result = fileDialog.ShowDialog(this);

            // Cancelling the dialog disables Load but keeps any earlier path in the box.
            if (result == DialogResult.OK)
            {
                txtFilePath.Text = fileDialog.FileName;
                btnLoad.Enabled = true;
            }
            else
            {
                btnLoad.Enabled = false;
            }
        }

        #endregion


        #region Component Designer

        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageResourcesFilePanel));
            this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
            this.btnLoad = new Pridero.Windows.Controls.PrideroButton();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new Pridero.Windows.Controls.PrideroButton();
            this.lblResult = new System.Windows.Forms.Label();
            this.prgProgress = new Pridero.Windows.Controls.PrideroProgressBar();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.btnLoad);
            this.FooterPanel.Controls.Add(this.btnCancel);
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
            this.MainPanel.Controls.Add(this.lblResult);
            this.MainPanel.Controls.Add(this.prgProgress);
            this.MainPanel.Controls.Add(this.btnSelectFile);
            this.MainPanel.Controls.Add(this.txtFilePath);
            this.MainPanel.Controls.Add(this.lblFilePath);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.Gray;
            this.btnCancel.GlassEffect = true;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 0;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Black;
            this.btnLoad.BorderColor = System.Drawing.Color.Black;
            this.btnLoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoad.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.ExtraData = null;
            this.btnLoad.Focusable = true;
            this.btnLoad.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnLoad.ForeColor = System.Drawing.Color.Gray;
            this.btnLoad.GlassEffect = true;
            this.btnLoad.ImageIndex = 0;
            this.btnLoad.ImageList = null;
            this.btnLoad.IsDefault = false;
            this.btnLoad.IsTabButton = false;
            this.btnLoad.KeyCode = System.Windows.Forms.Keys.None;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.RoundFactor = 0;
            this.btnLoad.ShadowColor = System.Drawing.Color.Black;
            this.btnLoad.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnLoad.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnLoad.TextColor = System.Drawing.Color.White;
            this.btnLoad.ToggleButton = false;
            this.btnLoad.UseDisabledImage = false;
            this.btnLoad.UseStyle = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblFilePath
            // 
            resources.ApplyResources(this.lblFilePath, "lblFilePath");
            this.lblFilePath.ForeColor = System.Drawing.Color.White;
            this.lblFilePath.Name = "lblFilePath";
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.BackColor = System.Drawing.Color.DimGray;
            this.txtFilePath.ForeColor = System.Drawing.Color.White;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            // 
            // btnSelectFile
            // 
            resources.ApplyResources(this.btnSelectFile, "btnSelectFile");
            this.btnSelectFile.BackColor = System.Drawing.Color.Black;
            this.btnSelectFile.BorderColor = System.Drawing.Color.Black;
            this.btnSelectFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectFile.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSelectFile.ExtraData = null;
            this.btnSelectFile.Focusable = true;
            this.btnSelectFile.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSelectFile.ForeColor = System.Drawing.Color.Gray;
            this.btnSelectFile.GlassEffect = true;
            this.btnSelectFile.ImageIndex = 0;
            this.btnSelectFile.ImageList = null;
            this.btnSelectFile.IsDefault = false;
            this.btnSelectFile.IsTabButton = false;
            this.btnSelectFile.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.RoundFactor = 0;
            this.btnSelectFile.ShadowColor = System.Drawing.Color.Black;
            this.btnSelectFile.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnSelectFile.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSelectFile.TextColor = System.Drawing.Color.White;
            this.btnSelectFile.ToggleButton = false;
            this.btnSelectFile.UseDisabledImage = false;
            this.btnSelectFile.UseStyle = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblResult
            // 
            resources.ApplyResources(this.lblResult, "lblResult");
            this.lblResult.BackColor = System.Drawing.Color.Black;
            this.lblResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Name = "lblResult";
            // 
            // prgProgress
            // 
            resources.ApplyResources(this.prgProgress, "prgProgress");
            this.prgProgress.BackColor = System.Drawing.Color.Black;
            this.prgProgress.BorderColor = System.Drawing.Color.DimGray;
            this.prgProgress.Maximum = 100F;
            this.prgProgress.Minimum = 0F;
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.ProgressBarColor = System.Drawing.Color.Blue;
            this.prgProgress.ProgressBarColor2 = System.Drawing.Color.LightGray;
            this.prgProgress.ProgressBarColor3 = System.Drawing.Color.Empty;
            this.prgProgress.ProgressBarColor4 = System.Drawing.Color.Empty;
            this.prgProgress.ShowPercent = true;
            this.prgProgress.ShowText = false;
            this.prgProgress.ShowValue = false;
            this.prgProgress.ShowVerticalBars = false;
            this.prgProgress.Value = 0F;
            // 
            // LanguageResourcesFilePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LanguageResourcesFilePanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Pridero.Windows.Controls.PrideroButton btnCancel;
        private Pridero.Windows.Controls.PrideroButton btnLoad;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private Pridero.Windows.Controls.PrideroButton btnSelectFile;
        private System.Windows.Forms.Label lblResult;
        private Pridero.Windows.Controls.PrideroProgressBar prgProgress;

        #endregion
    }
}
