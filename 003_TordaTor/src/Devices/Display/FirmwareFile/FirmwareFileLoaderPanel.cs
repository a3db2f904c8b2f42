/*
 * Lets the user pick a .hex file and hands its path to a FirmwareFileLoaderController, which does
 * the load and reports progress through its UpgradeProgress event to drive the progress bar. The
 * Cancel button either flags a running load to stop or closes the panel through the controller.
 * The result label and the button captions then show whether the load succeeded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TordaTor;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Display.FirmwareFile
{
	public class FirmwareFileLoaderPanel : BasePanel
	{
		private FirmwareFileLoaderController controller;

		public FirmwareFileLoaderPanel()
		{
			InitializeComponent();
			controller = new FirmwareFileLoaderController(this);
			controller.UpgradeProgress += new FirmwareFileLoaderController.UpgradeProgressHandler(controller_UpgradeProgress);
		}

		/// <summary>
		/// Copies the controller's reported range and position straight onto the bar, replacing the
		/// designer's 0 to 100 range.
		/// </summary>
		void controller_UpgradeProgress(int max, int value)
		{
			prgProgress.Maximum = max;
			prgProgress.Value = value;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// During a load this only sets a flag, so stopping depends on the controller checking
			// FlagCancel; when no load is running, the same button closes the panel.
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
			// The path box is read-only, so it can only be filled by btnSelectFile_Click.
			if (String.IsNullOrEmpty(txtFilePath.Text))
			{
				GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OK, Resources.FIRMWAREFILE_select_file);
				return;
			}
			// Refresh repaints the buttons at once, because LoadFirmwareFile runs inside this
			// handler and returns its result only when the load has ended.
			btnCancel.Enabled = true;
			btnCancel.Refresh();
			btnLoad.Enabled = false;
			btnLoad.Refresh();			
			// On success Load stays disabled and Cancel becomes Close; on failure Load is
			// re-enabled as a reload so the same file can be tried again.
			if (controller.LoadFirmwareFile(txtFilePath.Text))
			{
				lblResult.Text = Resources.FIRMWAREFILE_completed;
				btnCancel.Text = Resources.FIRMWAREFILE_close;
				btnCancel.Enabled = true;
				btnLoad.Enabled = false;
			}
			else
			{
				lblResult.Text = Resources.FIRMWAREFILE_error;
				btnCancel.Text = Resources.FIRMWAREFILE_cancel;
				btnCancel.Enabled = true;
				btnLoad.Text = Resources.FIRMWAREFILE_reload;
				btnLoad.Enabled = true;
			}
		}

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			var diag = new OpenFileDialog();
			diag.Filter = "HEX File|*.hex";
			diag.DefaultExt = "*.hex";
			if (diag.ShowDialog(this) == DialogResult.OK)
			{
				txtFilePath.Text = diag.FileName;
				btnLoad.Enabled = true;
			}
			else
			{
				// A cancelled dialog disables Load but leaves any earlier path in the box.
				btnLoad.Enabled = false;
			}
		}

		#region Container pattern or Visual Designer working

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private PrideroButton btnCancel;
		private PrideroButton btnLoad;
		private Label lblFilePath;
		private TextBox txtFilePath;
		private PrideroButton btnSelectFile;
		private Label lblResult;
		private Pridero.Windows.Controls.PrideroProgressBar prgProgress;
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareFileLoaderPanel));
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
			this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
			this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rev;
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
			this.btnLoad.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
			this.btnLoad.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rev;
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
			this.btnSelectFile.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
			this.btnSelectFile.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rev;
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
			// FirmwareFileLoaderPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "FirmwareFileLoaderPanel";
			this.FooterPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.Header.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion	
	}
}
